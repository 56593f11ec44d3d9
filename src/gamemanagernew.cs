/*
 * Runs the start menu and level select. Start shows the start panel and locks slots 1 to 9 by
 * showing lockbutt and hiding butt, and Update unlocks slots up to the saved levelunlock. The
 * public methods are button handlers that switch panels, store GunSelect in PlayerPrefs, load
 * scenes by build index or open a store page.
 */
using UnityEngine;
using UnityEngine.UI;

public class gamemanagernew : MonoBehaviour {

	private int levelunlock;

	public GameObject start;
	public GameObject level;

	public Button[] butt;
	public Button[] lockbutt;


	void Start () {
	
	    // GetInt returns 0 when the key is absent, so a fresh install unlocks only the first
	    // level.
	    levelunlock = PlayerPrefs.GetInt("levelunlock");

	    start.SetActive(true);
		level.SetActive(false);
	
		butt[0].enabled=true;		
		lockbutt[0].enabled=false;
		
		butt[0].active=true;		
		lockbutt[0].active=false;
		for(int i=1;i<10;i++)	
		{
		lockbutt[i].enabled=true;		
		butt[i].enabled=false;

		butt[i].active=false;		
		lockbutt[i].active=true;
		}
		
	
	
	}
	
	void Update () {

	// For example, levelunlock 2 enables butt 0, 1 and 2 and hides their lock buttons.
	for(int i=0;i<=levelunlock;i++)
	{
	
		butt[i].enabled=true;		
		lockbutt[i].enabled=false;
		
		butt[i].active=true;		
		lockbutt[i].active=false;
		
		
		
		
		
		
		}
	


	
	}
	
	

	
	public void start1(){
		start.SetActive(false);
		level.SetActive(true);

		}
	
	
	public void gun(){
		start.SetActive(false);
		level.SetActive(true);

	}
	
	public void gun1(){
		PlayerPrefs.SetInt("GunSelect",0);
		gun();
	}

	public void gun2(){
		PlayerPrefs.SetInt("GunSelect",1);
		gun();
	}
	public void gun3(){
		PlayerPrefs.SetInt("GunSelect",3);
		gun();
	}
	
	public void level1(){
	Application.LoadLevel(1);

	}
	public void level2(){		
	Application.LoadLevel(2);

	}
	public void level3(){
	Application.LoadLevel(3);

	}
	public void level4(){
	Application.LoadLevel(4);

	}
	public void level5(){

	Application.LoadLevel(5);

	}
	public void level6(){
	Application.LoadLevel(6);

	}
	public void level7(){
	Application.LoadLevel(7);

	}
	public void level8(){
	
	Application.LoadLevel(8);

	}
	public void level9(){
	
	Application.LoadLevel(9);

	}
	public void level10(){
	
	Application.LoadLevel(10);

	}
	
	public void share(){
// In the Windows editor share does nothing; elsewhere it opens the same store page as more.
if(Application.platform==RuntimePlatform.WindowsEditor)
{

}
else
{

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");

}
	}
	
	public void more(){
Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");	
	}

}
