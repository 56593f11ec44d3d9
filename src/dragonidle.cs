/*
 * Crossfades the first clip in patrolIdleAnimationList every frame, holding the object in idle.
 */
using UnityEngine;

public class dragonidle : MonoBehaviour {
	public AnimationClip[] patrolIdleAnimationList;
	
void Start () {
	
	
	}
	
	void Update () {

		idle();

		
	}

	void idle ()  
	{
				animation.CrossFade(patrolIdleAnimationList[0].name, 0.2f, PlayMode.StopAll);
	}
	
}
