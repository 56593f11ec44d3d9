/*
 * Hands dragonground1 between patrol and attack, starting with both its dragonattack and
 * PatrolBehavior disabled. When the static flags onground and firee are true and count is 1, walk1
 * enables patrol, and 1.5 s later attaack enables dragonattack instead and plays fly.
 */
using UnityEngine;

public class dragonground : MonoBehaviour {

public static bool onground;
public static bool firee ;
public GameObject dragonground1;
public static bool idle= true;
public AnimationClip walk;
public AnimationClip fly;
public AnimationClip idle1;
public static int count;

private dragonattack da1;
private PatrolBehavior pb1;	


	void Start () {
	count=0;
	da1= dragonground1.GetComponent<dragonattack>();
	pb1= dragonground1.GetComponent<PatrolBehavior>();
	da1.enabled = false;
	pb1.enabled = false;
	animation.CrossFade(walk.name, 0.2f,PlayMode.StopAll);		
	}
	
	void Update () {


	if(onground==false && idle==true&& firee==false)
		{
	
		animation.CrossFade(idle1.name, 0.2f,PlayMode.StopAll);
			
		}	

	if(onground==true && firee==true && count==1)
		{	
		idle=false;
		animation.CrossFade(walk.name, 0.2f,PlayMode.StopAll);
		walk1();

		}
	}
	public void walk1(){
		// Clearing firee first stops Update from calling walk1 again on each frame before attaack
		// runs.
		firee =false;
		da1.enabled = false;
		pb1.enabled = true;
		Invoke("attaack",1.5f);
		       }

	public void attaack(){
		da1.enabled = true;
		pb1.enabled = false;
		animation.CrossFade(fly.name, 0.2f,PlayMode.StopAll);
		}	
}
