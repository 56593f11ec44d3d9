/*
 * Walks through dragons in order: when dragons[i] reads as null, i advances and that next dragon
 * is switched from PatrolBehavior to dragonattack; while it exists, the other live dragons patrol
 * and switchdragon.switch1 is cleared.
 */
using UnityEngine;

public class enemydragon : MonoBehaviour {



public GameObject[] dragons;
int i;


	void Start () {

	switchdragon.switch1=true;

	}
	
	void Update () {

if(i >= dragons.Length) return;

if(dragons[i] == null)
{
i = i +1 ;
if(i >= 0 && i < dragons.Length){

dragons[i].GetComponent<PatrolBehavior>().enabled = false ;
dragons[i].GetComponent<dragonattack>().enabled = true ;
}

}

		
		 else 
		 {

		for (int n = 0; n < dragons.Length; ++n)
		 {
		 	if (n==i)
		 	{
		 		switchdragon.switch1 = false;
		 	}
			else if (dragons[n] != null)
			{ 
			
				dragons[n].GetComponent<PatrolBehavior>().enabled = true ;
				dragons[n].GetComponent<dragonattack>().enabled = false ;

		    }
		 }
		 }
}		
	}
