/*
 * Walks toward target until within 30 units, then plays a timed attack of clips, fire, player
 * damage and cleanup. attackk and count are static, so every dragonattack instance shares them.
 */
using UnityEngine;

public class dragonattack : MonoBehaviour {
	public static bool attackk=true;
	public AnimationClip[] patrolAttackAnimationList;
	public GameObject target;
	public GameObject dragon1;
	public float playerdemage;
	public  static int count;
	public static bool healthbool;
	private float dist;
	public int attackrandom;
	public float value;
	public GameObject fire;
	public float speed;

void Start () {
	attackk=true;
	fire.SetActive(false);	
	count=0;	
	}
	
	void Update () {
dist = Vector3.Distance(this.transform.position, target.transform.position);

			// Inside 30 units the attack runs once a pass: attackk stays false until
			// PatrolBehavior.fun re-arms it after the fire goes out.
			if(dist<30)
			{	
				if(attackk==true)
				{
					animation.CrossFade(patrolAttackAnimationList[0].name, 0.2f, PlayMode.StopAll);
					
				attackk=false;
				
				// This class sets count back to 0 only in Start; once it is 1, later passes play
				// only the first attack clip.
				if(count==0)
				{
				count=1;
				
				// Fire and the second clip start now, damage lands at 1.5 s, fire goes off at 5 s,
				// and falsecount follows 2 s after that.
				PlayRandomAttackAnimation();
				Invoke("attackdemage",1.5f);
				Invoke("firefalse",5);
						
				}
				}
				
			}
			else{
				
				move();

			}
		
		}

void PlayRandomAttackAnimation ()  
	{
		fire.SetActive(true);	
		animation.CrossFade(patrolAttackAnimationList[1].name, 0.2f, PlayMode.StopAll);		
		}

void move()
{
transform.LookAt (target.transform.position);
transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed*Time.deltaTime);
			
}

void attackdemage()
{
		health.hp -= playerdemage;
}
void firefalse(){

	switchdragon.switch1 =true;
		fire.SetActive(false);
		Invoke("falsecount",2);
}


void falsecount(){
		fire.SetActive(false);
		PatrolBehavior.fun();		
		}	
}
