/*
 * Keeps the dragon on its idle clip until shared static flags show it on the ground and firing
 * with count at 1, then crossfades to fly and enables the ground object's PatrolBehavior.
 */
using UnityEngine;
public class patrol22 : MonoBehaviour {
	private PatrolBehavior pb1;
	public static bool idle = true;
	public static bool onground;
	public static bool firee;
	public GameObject dragonground11;
	public AnimationClip walk;
	public AnimationClip fly;
	public AnimationClip idle1;
    public static int count;
	void Start()
	{
		count=0;
		animation.CrossFade(idle1.name, 0.2f, PlayMode.StopAll);
	}
	void Update () {
		pb1 = dragonground11.GetComponent<PatrolBehavior>();
		if(!onground && idle && !firee)
		{
				animation.CrossFade(idle1.name, 0.2f, PlayMode.StopAll);
		}
		
		if(onground && firee && count == 1)
		{
			animation.CrossFade(fly.name, 0.2f, PlayMode.StopAll);
			// Clearing idle keeps the idle branch above from running again even if onground later
			// turns false.
			idle = false;
			pb1.enabled = true;
		}
	}
}
