/*
 * Z toggles a scope view: zooming in narrows the camera, hides the gun and hand and draws a
 * full-screen scope texture, while zooming out restores all three.
 */
using UnityEngine;

public class snipergun : MonoBehaviour {
	public Camera NormalCamera;
	public GameObject Bullets; 
	public float LifeTimeBullet=3;
	public int Spread;
	public GameObject gun;
	public GameObject hand;
	public int count;
	public Camera cam;
	public float cam2;
	public Texture scope;
	public bool scopebool;
	public GameObject[] enemy;
	public int enemycount;
	public Material transparentmat;
	public Material solidmat;
	// Use this for initialization
	void Start () {
		// Keeps the starting field of view so zoomout can restore it.
		cam2=cam.fieldOfView;
		gun.SetActive(true);
		hand.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown(KeyCode.Z))
		{
			click();
		} 

	}
	public void click()
	{
		// count starts at 0, so the first press takes the zoom-out path and only the second zooms
		// in; then 2 zooms out, 3 in, and so on.
		if(count%2==0)
		{
			zoomOUT();
			 
		}
		else
		{
			zoomIN();
		}
	}
	public void zoomIN()
	{
			zoom();
			count++;	
			scopebool=true;
			 
	}
	public void zoomOUT()
	{
				zoomout();
				count++;
				scopebool=false;
					
	}
	void zoom()
	{
		cam.fieldOfView =15;
			gun.SetActive(false);
			hand.SetActive (false);
	}
	void zoomout()
	{
		cam.fieldOfView= cam2;
			gun.SetActive(true);
			hand.SetActive(true);
	}
	void OnGUI()
	  {
		  if(scopebool)
		  {
		  GUI.DrawTexture(new Rect( Screen.width * 0, Screen.height * 0, 
		Screen.width * 1f, Screen.height * 1f), scope); 
		  }
	  }
}
