using UnityEngine;

public class takeScreenshot : MonoBehaviour {
	private int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.F))
		{
			i++;
			// Saves once per press of F; factor 2 doubles the resolution.
			Application.CaptureScreenshot("Screenshot" + i + ".png", 2);
			print("Screen = " + i);
		}
	}
}
