using UnityEngine;

public class enemyheadshot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	/// <summary>
	/// No collision reaction is defined.
	/// </summary>
	void OnCollisionEnter(Collision coll) {

}
}
