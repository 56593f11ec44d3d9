using UnityEngine;
using System.Collections;

public class hunt_choice : MonoBehaviour {

	public Texture back;
	public Texture next;
	public Texture choice;
	public GUISkin guiSkin;
	public int counter;
	public bool fox;
	public bool stag;
	public bool wolf;
	public bool boar;
	public bool rhino;
	public bool hippo;
	public Texture selection_screen;

	[HideInInspector] public int Fox2; 
	[HideInInspector] public int fox3; 
	[HideInInspector] public int fox4; 
	[HideInInspector] public int stag2;
	[HideInInspector] public int stag3;
	[HideInInspector] public int stag4;
	[HideInInspector] public int wolf2;
	[HideInInspector] public int wolf3;
	[HideInInspector] public int wolf4;
	[HideInInspector] public int boar2;
	[HideInInspector] public int boar3;
	[HideInInspector] public int boar4;
	[HideInInspector] public int rhino2;
	[HideInInspector] public int rhino3;
	[HideInInspector] public int rhino4;
	[HideInInspector] public int hipo2;
	[HideInInspector] public int hipo3;
	[HideInInspector] public int hipo4;
	
	
	
	
	
	// Use this for initialization
	void Start () 
	{
		counter = 0;
		Fox2 = PlayerPrefs.GetInt("Fox2");
		fox3 = PlayerPrefs.GetInt("Fox3");
		fox4 = PlayerPrefs.GetInt("Fox4");
		
		stag2 = PlayerPrefs.GetInt("Stag2");
		stag3 = PlayerPrefs.GetInt("Stag3");
		stag4 = PlayerPrefs.GetInt("Stag4");
		
		wolf2 = PlayerPrefs.GetInt("Wolf2");
		wolf3 = PlayerPrefs.GetInt("Wolf3");
		wolf4 = PlayerPrefs.GetInt("Wolf4");
		
		boar2 = PlayerPrefs.GetInt("Boar2");
		boar3 = PlayerPrefs.GetInt("Boar3");
		boar4 = PlayerPrefs.GetInt("Boar4");
		
		rhino2 = PlayerPrefs.GetInt("Rhino2");
		rhino3 = PlayerPrefs.GetInt("Rhino3");
		rhino4 = PlayerPrefs.GetInt("Rhino4");
		
		hipo2 = PlayerPrefs.GetInt("Hippo2");
		hipo3 = PlayerPrefs.GetInt("Hippo3");
		hipo4 = PlayerPrefs.GetInt("Hippo4");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	
	void OnGUI()
	  {

	GUI.Label(new Rect(Screen.width * 0f, Screen.height * 0.175f, 
		Screen.width * 0.5f, Screen.height * 0.2f), "", guiSkin.customStyles[0]);

      if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.4f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[0])) 
		{   
	    Application.LoadLevel(Application.loadedLevel - 1);
      }
      
      if (Application.loadedLevel != 6)
      {
      if (GUI.Button(new Rect(Screen.width * 0.825f, Screen.height * 0.4f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[1])) 
		{   
	     Application.LoadLevel( Application.loadedLevel + 1 );
      }
      }
      
	if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.75f, 
		Screen.width * 0.2f, Screen.height * 0.15f), "", guiSkin.customStyles[6])) 
		{       
	    if (Application.loadedLevel == 1) {fox = true;} 
	    if (Application.loadedLevel == 2) {stag = true;}
	    if (Application.loadedLevel == 3) {wolf = true;}
      if (Application.loadedLevel == 4) {boar = true;}
      if (Application.loadedLevel == 5) {rhino = true;}
      if (Application.loadedLevel == 6) {hippo = true;}  
      }
      
	  if (fox == true) {
	  
	GUI.DrawTexture(new Rect(0, 0, 
	    Screen.width, Screen.height), selection_screen);
	GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.8f, 
		Screen.width * 0.4f, Screen.height * 0.175f), "", guiSkin.customStyles[9]);
		
	if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.8f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[0])) 
		{       
	    fox = false;  
      }
	    
      
      
      
      
      if (GUI.Button(new Rect(Screen.width * 0.175f, Screen.height * 0.25f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[2])) 
		{       
	    Load();
	    Application.LoadLevel(7);
      }  
            
      if (Fox2 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.64f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[3])) 
		{       
	    Load();
	    Application.LoadLevel(8);
      } 
      }
      
      else 
      {GUI.Button(new Rect(Screen.width * 0.285f, Screen.height * 0.64f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	    
	if (fox3 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[4])) 
		{       
	    Load();
	    Application.LoadLevel(9);
	  } 
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }
	  
	if (fox4 == 1) {	  
      if (GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[5])) 
		{       
	    Load();
	    Application.LoadLevel(10);
	  }  
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	  
   		      
	  }
	  
	  if (stag == true) {
	  
	GUI.DrawTexture(new Rect(0, 0, 
	    Screen.width, Screen.height), selection_screen);
	GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.8f, 
		Screen.width * 0.4f, Screen.height * 0.175f), "", guiSkin.customStyles[9]);
		
	if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.8f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[0])) 
		{       
	    stag = false;  
      }
	     
      
      if (GUI.Button(new Rect(Screen.width * 0.175f, Screen.height * 0.25f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[2])) 
		{       
	    Load();
	    Application.LoadLevel(11);
      }  
            
      if (stag2 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.64f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[3])) 
		{       
	    Load();
	    Application.LoadLevel(12);
      } 
      }
      else 
      {GUI.Button(new Rect(Screen.width * 0.285f, Screen.height * 0.64f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	    
	if (stag3 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[4])) 
		{       
	    Load();
	    Application.LoadLevel(13);
	  } 
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }
	  
	if (stag4 == 1) {	  
      if (GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[5])) 
		{       
	    Load();
	    Application.LoadLevel(14);
	  }  
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
		      
	  }
	  
	  	  
	  if (wolf == true) {
	  
	GUI.DrawTexture(new Rect(0, 0, 
	    Screen.width, Screen.height), selection_screen);
	GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.8f, 
		Screen.width * 0.4f, Screen.height * 0.175f), "", guiSkin.customStyles[9]);
		
	if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.8f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[0])) 
		{       
	    wolf = false;  
      }
      
      
      
      
      if (GUI.Button(new Rect(Screen.width * 0.175f, Screen.height * 0.25f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[2])) 
		{       
	    Load();
	    Application.LoadLevel(15);
      }  
            
      if (wolf2 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.64f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[3])) 
		{       
	    Load();
	    Application.LoadLevel(16);
      } 
      }
      
      else 
      {GUI.Button(new Rect(Screen.width * 0.285f, Screen.height * 0.64f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	    
	if (wolf3 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[4])) 
		{       
	    Load();
	    Application.LoadLevel(17);
	  } 
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }
	  
	if (wolf4 == 1) {	  
      if (GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[5])) 
		{       
	    Load();
	    Application.LoadLevel(18);
	  }  
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	  
   		       
	  }
	  
	  
		  if (boar == true) {
	  
	GUI.DrawTexture(new Rect(0, 0, 
	    Screen.width, Screen.height), selection_screen);
	GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.8f, 
		Screen.width * 0.4f, Screen.height * 0.175f), "", guiSkin.customStyles[9]);
		
	if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.8f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[0])) 
		{       
	    boar = false;  
      }
	     
      
      if (GUI.Button(new Rect(Screen.width * 0.175f, Screen.height * 0.25f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[2])) 
		{       
	    Load();
	    Application.LoadLevel(19);
      }  
            
      if (boar2 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.64f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[3])) 
		{       
	    Load();
	    Application.LoadLevel(20);
      } 
      }
      
      else 
      {GUI.Button(new Rect(Screen.width * 0.285f, Screen.height * 0.64f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	    
	if (boar3 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[4])) 
		{       
	    Load();
	    Application.LoadLevel(21);
	  } 
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }
	  
	if (boar4 == 1) {	  
      if (GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[5])) 
		{       
	    Load();
	    Application.LoadLevel(22);
	  }  
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	  

   		        
	  }
	  
	  
		  if (rhino == true) {
	  
	GUI.DrawTexture(new Rect(0, 0, 
	    Screen.width, Screen.height), selection_screen);
	GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.8f, 
		Screen.width * 0.4f, Screen.height * 0.175f), "", guiSkin.customStyles[9]);
		
	if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.8f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[0])) 
		{       
	    rhino = false;  
      }
	     
      
      if (GUI.Button(new Rect(Screen.width * 0.175f, Screen.height * 0.25f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[2])) 
		{       
	    Load();
	    Application.LoadLevel(23);
      }  
            
      if (rhino2 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.64f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[3])) 
		{       
	    Load();
	    Application.LoadLevel(24);
      } 
      }
      
      else 
      {GUI.Button(new Rect(Screen.width * 0.285f, Screen.height * 0.64f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	    
	if (rhino3 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[4])) 
		{       
	    Load();
	    Application.LoadLevel(25);
	  } 
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }
	  
	if (rhino4 == 1) {	  
      if (GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[5])) 
		{       
	    Load();
	    Application.LoadLevel(26);
	  }  
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	  

   		        
	  }
	  
	  
	  	  if (hippo == true) {
	  
	GUI.DrawTexture(new Rect(0, 0, 
	    Screen.width, Screen.height), selection_screen);
	GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.8f, 
		Screen.width * 0.4f, Screen.height * 0.175f), "", guiSkin.customStyles[9]);
		
	if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.8f, 
		Screen.width * 0.15f, Screen.height * 0.15f), "", guiSkin.customStyles[0])) 
		{       
	    hippo = false;  
      }
	     
      
      if (GUI.Button(new Rect(Screen.width * 0.175f, Screen.height * 0.25f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[2])) 
		{       
	    Load();
	    Application.LoadLevel(27);
      }  
            
      if (hipo2 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.275f, Screen.height * 0.64f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[3])) 
		{       
	    Load();
	    Application.LoadLevel(28);
      } 
      }
      
      else 
      {GUI.Button(new Rect(Screen.width * 0.285f, Screen.height * 0.64f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	    
	if (hipo3 == 1) {
      if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[4])) 
		{       
	    Load();
	    Application.LoadLevel(29);
	  } 
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.515f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }
	  
	if (hipo4 == 1) {	  
      if (GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.1f, Screen.height * 0.15f), "", guiSkin.customStyles[5])) 
		{       
	    Load();
	    Application.LoadLevel(30);
	  }  
	  }
	  
	  else 
      {GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.275f, 
		Screen.width * 0.065f, Screen.height * 0.135f), "", guiSkin.customStyles[7]);
	  }	
	  
   		        
	  }
      
     }
     
     IEnumerator Load()
	{
	#if UNITY_ANDROID
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
	#endif
		yield return new WaitForSeconds(0f);
	}
}
