using UnityEngine;

public class duck_falingg : MonoBehaviour {

	// Use this for initialization
	void Start () {

	InvokeRepeating("rotating", 0f, 0.1f);

	}
	
	/// <summary>
	/// Empty; rotation is done per frame in Update.
	/// </summary>
	void rotating(){}
	// Update is called once per frame
	void Update () {

		// 70 degrees per second about z, independent of frame rate.
		gameObject.transform.Rotate (0f, 0f, 70f * Time.deltaTime);
	}
}
