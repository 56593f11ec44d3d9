/*
 * Keeps player health in the static hp, seeded from starthealth in Awake, and copies it to
 * healthbar.fillAmount every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class health : MonoBehaviour {

	public static float hp;
	public float starthealth; 
	
	public Image healthbar;



	void Awake () {
	
		hp =starthealth;
		
		healthbar.fillAmount = hp;
	
	}
	
	void Start () {

		healthbar.fillAmount = hp;
	
	}
	
	void Update () {


		healthbar.fillAmount = hp;

	}
}
