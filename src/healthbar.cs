using UnityEngine;
using UnityEngine.UI;

public class healthbar : MonoBehaviour {
	public float dghealth;
	public int dragonHP;
	public GameObject dragona;
	public Image bar;
	// Use this for initialization
	void Start () {
		dghealth=1;

	}
	
	// Update is called once per frame
	void Update () {
	// Reflects the shared player hp, not dragonHP or dragona.
	dghealth = health.hp;
		bar.fillAmount = dghealth;
	}
}
