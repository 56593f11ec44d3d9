/*
 * Walks toward target with the fire hidden while it is 30 units or more away; inside that range it
 * attacks with the first clip, turns the fire on and takes demage from health.hp, and falsecount 5
 * s later hides the fire and re-arms attack.
 */
using UnityEngine;

public class dragonsattackmore : MonoBehaviour {
	public GameObject target;
	public int speed;
	public float demage;
	public float dist;
	public AnimationClip[] patrolAttackAnimationList;
	public GameObject fire;
	public bool attack =true;


	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {

	dist = Vector3.Distance(this.transform.position, target.transform.position);

			if(dist<30)
			{	
				if(attack==true)
				{
				animation.CrossFade(patrolAttackAnimationList[0].name, 0.2f, PlayMode.StopAll);		
					
				// With attack false, staying in range deals damage again only after falsecount, so
				// once every 5 s.
				attack=false;
				
				fire.SetActive(true);

				health.hp -= demage;

				Invoke("falsecount",5);		

				}
				
			}
			else{
				move();
			}


		
		}

	void move()
	{	
	fire.SetActive(false);	
	transform.LookAt (target.transform.position);
	transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed*Time.deltaTime);
	}

	void falsecount(){
	fire.SetActive(false);	
	attack=true;
	}	

}
