using UnityEngine;

public class animm : MonoBehaviour {
public GUISkin guiSkin;
	// Use this for initialization
	void Start () {
	// Loads scene 2 after 15 seconds unless the button loads scene 3 first.
	Invoke("endCutscene",15);
	}
	
	// Update is called once per frame
	void Update () {}
	void endCutscene(){
	Application.LoadLevel(2);
	}
void OnGUI(){
	// Button covers 20% by 10% of the screen at 70% across and down; style index 45 must exist in
	// the skin.
	if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [45])){
		Application.LoadLevel(3);
		}
	}	
}
