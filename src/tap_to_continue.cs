/*
 * Draws a full-screen prompt and loads scene 1 on any key, with the audio component enabled only
 * when the MusicOn pref equals "True".
 */
using UnityEngine;

public class tap_to_continue : MonoBehaviour {

	public Texture tap_to_cont;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetString("MusicOn") != "True")
		{
			audio.enabled = false;
		}
		
		else
		{
			audio.enabled = true;
		}
		
	}	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{

      GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, 
		Screen.width, Screen.height), tap_to_cont);
		
		if (Input.anyKey) {   
	     Application.LoadLevel( 1 );
		 Load ();
		
      }
	 
	}
	
	void Load()
	{
		
	}
}
