/*
 * Plays idle1 until the static flags onground and firee are true with count 1, then crossfades to
 * fly, clears idle so the idle branch stops, and enables dragonsattackmore on dragonground11,
 * which is fetched again every Update.
 */
using UnityEngine;

public class dragonground1 : MonoBehaviour {

public static bool onground;
public static bool firee ;
public GameObject dragonground11;
public static bool idle= true;
public AnimationClip walk;
public AnimationClip fly;
public AnimationClip idle1;
public static int count;

private dragonsattackmore da1;

	void Start () {
	count=0;
	animation.CrossFade(idle1.name, 0.2f,PlayMode.StopAll);
	}
	
	void Update () {
	
da1= dragonground11.GetComponent<dragonsattackmore>();

	if(onground==false && idle==true&& firee==false)
		{
	
		animation.CrossFade(idle1.name, 0.2f,PlayMode.StopAll);
			
		}	

	if( onground==true && firee==true && count==1)
		{	

		animation.CrossFade(fly.name, 0.2f,PlayMode.StopAll);

		idle=false;

		da1.enabled = true;




		}	
	}
}
