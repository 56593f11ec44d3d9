using UnityEngine;

public class switchdragon : MonoBehaviour {
	public static PatrolBehavior pb1;
	public static dragonattack da1;
	public GameObject dragon1;
		public static bool switch1 = true; 

		public int countvar3;
		public int i;
	void Start()
	{
		pb1 = dragon1.GetComponent<PatrolBehavior>();
		da1 = dragon1.GetComponent<dragonattack>();
	}
	void Update()
	{
		if(dragon1!=null)
		{
			pb1 = dragon1.GetComponent<PatrolBehavior>();
			da1 = dragon1.GetComponent<dragonattack>();
			if(switch1== true)
			{    
				CancelInvoke("attack");
				back();
			} 
			else if (switch1== false)
			{
				// While switch1 is false, a new delayed attack call is queued every frame, each
				// running countvar3 seconds later unless switch1 is set first.
				Invoke("attack", countvar3);
			}
		}
	}
	void back()
	{
		// Both components must exist, or neither is toggled.
		if(pb1!= null && da1!= null)
		{
		dragon1.GetComponent<Animation>().Play("fly");
			pb1.enabled=true;
			da1.enabled=false;
		}
			
	}
	void attack()
	{
		if(pb1!= null && da1!= null)
		{
			pb1.enabled=false;
			da1.enabled=true;
		}		
	}
}
