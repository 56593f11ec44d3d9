using UnityEngine;

public class takeScreenshot : MonoBehaviour {
	private int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.F))
		{
			i++;
			// Saves every frame F is held; factor 2 doubles the resolution.
			Application.CaptureScreenshot("Screenshot" + i + ".png", 2);
			print("Screen = " + i);
		}
	}
}
