/*
 * Moves the object along two legs: toward target while playing deathAnim, then toward target2
 * while playing fly, then plays idle and, one second later, deathAnim again. The private counter
 * holds the stage, 1 to 4, and Update checks it every frame to pick the branch.
 */
using UnityEngine;

public class animationScript : MonoBehaviour {

	public Transform target;
	public Transform target2;

	private Transform _me;
	public float localSpeed=4;
	public float speed;

	public Transform model;
	public AnimationClip deathAnim;

	public AnimationClip fly;

	public AnimationClip idle;

	private int counter=1;

	void Start()
	{
			if (!_me)
			{
				_me = transform;
			}
	}

	void Update () 
	{
	
	if(counter==1){
	
	animation.Play(deathAnim.name, PlayMode.StopAll);

	float step=speed * Time.deltaTime;

	transform.position = Vector3.MoveTowards(transform.position, target.position, step);
	}

	if(this.transform.position == target.transform.position)
	{
	animation.Stop(deathAnim.name);


	animation.Play(fly.name, PlayMode.StopAll);

	counter=2;
	}

	if(counter==2){
		
		animation.Play(fly.name, PlayMode.StopAll);

		float step=speed * Time.deltaTime;
		
		transform.position = Vector3.MoveTowards(transform.position, target2.position, step);	
		
		}

		// Setting counter to 3 here stops this block from running again, so delay is scheduled
		// once and fires one second later.
		if(counter==2 && this.transform.position == target2.transform.position)
		{
		
		animation.Stop(fly.name);

		counter=3;
		
		if(counter==3){
		
		animation.Play(idle.name, PlayMode.StopAll);

		Invoke("delay",1);
		
		}

		}
	}

	void delay()
	{

	counter=4;

	CancelInvoke("delay");
	
	
	if(counter==4){


		animation.Stop(fly.name);


		animation.Play(deathAnim.name, PlayMode.StopAll);

		}


	}
}
