/*
 * Counts down a 150-second level clock and draws its HUD and end panels with immediate-mode GUI.
 * Start resets the static flags and the timer. Update drains myTimer unless Score.isPausee is set,
 * schedules showMissionComplete when the static enemyLength equals 18, and saves a screenshot on
 * Z. OnGUI shows the success panel, with progress writes and an extra web button, once next is
 * true. It shows the fail panel when the clock reaches zero and Status5.died is not 10, and the
 * objective panel while level_second is true. The continue buttons run load two seconds later, and
 * load advances one scene index.
 */
using UnityEngine;


public class TimerClass5 : MonoBehaviour
{
	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
    public static float myTimer;
    public Texture timerframe;

    public bool isGameOver;

    public string textTime;
    private int minutes;
    private int seconds;
    private int fraction;
    private bool isInMyTimer;


    public bool indication;

    public bool startnow;



    public static int died =0;
	public static bool achieved;

	public Texture time;
	public GUISkin guiSkin;
	public Texture  missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public GameObject cam;
	public bool level_second;
	public Texture objective_level2,objective2;
	public bool next;
	public static bool min;
	public int i;
	public static bool MissionComplete_bool;
	 public static bool GameOver_bool;
	 /// <summary>
	 /// These static flags survive scene loads; Start restores both so that each run's one-time
	 /// PlayerPrefs writes happen again.
	 /// </summary>
	 public static bool LevelClear=true;
	 public static bool Death_Ad=true;
	bool timer_hide_bool;
	// Use this for initialization
	void Start ()
	{
		LevelClear = true;
		Death_Ad=true;
		timer_hide_bool=false;
		levelRestart=false;
		enemyLength = 0;
		next=false;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0; 
		seconds = 0; 
		fraction = 0;
		// 150 seconds, first drawn as 02:30:00.
		myTimer=150;
		MissionComplete_bool=false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Must equal exactly 18; repeated frames at 18 queue more showMissionComplete calls, and
		// each just sets next to true.
		if (enemyLength==18) 
		{Invoke("showMissionComplete",2f);

		}
        if (Score.isPausee == false)
        {
            myTimer -= Time.deltaTime;
        }
        isInMyTimer = true;

        // 150 gives minutes 2 and seconds 30; fraction keeps the float's hundredths, so 75.25
        // gives 25.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;
        fraction = (int)(myTimer * 100) % 100;

		// i is not reset in Start, so file numbers keep counting while this component lives; the 2
		// doubles the capture resolution.
		if (Input .GetKeyDown (KeyCode.Z)) 
		{
	
			Application.CaptureScreenshot("ScreenShot"+i+".png", 2);
			i++;
			
		}

    }
	
	
	void dead()
	{
	}

	void delay()
	{
		achieved = true;
	}

	void timestart()
	{
		indication = false;
		startnow = true;
	}

	void OnGUI ()
	{


		if(min == true)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added",guiSkin.customStyles[15]);
			
			Invoke ("hideTimeAdded", 3f);
		}


		GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.02f, Screen.width*0.3f, Screen.height*0.15f), time);

		if(next == true)
		{
            // Writes only on the first clear, while "done3" is still unset.
            if (PlayerPrefs.GetInt("done3") == 0)
            {
                PlayerPrefs.SetInt("max_levels", 3);
                PlayerPrefs.SetInt("done3", 1);
                PlayerPrefs.Save();
            }
            timer_hide_bool=true;
			
			// Pinned to 1 each pass, so the timeout branch below stays closed while the success
			// panel is up.
			myTimer = 1f;
			PlayerPrefs.SetInt(" Level3Completed" , 1);
			if (LevelClear)
			{
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("LevelClear", 1);
				Screen.showCursor = true;
				Screen.lockCursor = false;
				LevelClear=false;
			}
			// Extra button at the right edge, drawn only on the success panel; pressing it opens a
			// web page in the system browser.
			if(GUI.Button(new Rect(Screen.width * 0.74f, Screen.height * 0.16f, Screen.width * 0.25f, Screen.height * 0.7f), string.Empty ,guiSkin.customStyles[61]))
			{
				
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer");
			}
			MissionComplete_bool=true;
			cam.SetActive (true);
			player.SetActive(false);

			GUI.DrawTexture(new Rect(Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), missioncomplete);


			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.50f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty,guiSkin.customStyles[11] ) )
			{
				Status5.died =0;

                Invoke("load", 2f);
			}
			
			
			
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.67f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty ,guiSkin.customStyles[9]))
			{
                Application.LoadLevel(0);
			}
		}

// Only the clock ends this level; when Status5.died is exactly 10, the fail panel stays hidden
// even at zero.
if ( myTimer <=0 && Status5 .died != 10 )
		{
            // Freezes textTime at its last value before the clock is clamped to zero.
            timer_hide_bool=true;
            if (Death_Ad)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("GameOver", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                Death_Ad=false;
            }
            myTimer  = 0;
			
			GameOver_bool=true;
			Screen.showCursor = true;
            Screen.lockCursor = false;
            Score.canPause=false;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), levelfail);
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.50f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty ,guiSkin.customStyles[10]))
			{
				// Set before reloading the current index; Start in the reloaded scene clears it.
				levelRestart=true;
                Application.LoadLevel(Application.loadedLevel);
			}
			

            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.67f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);

            }
		}

		// Nothing in this class sets level_second; while true it overrides next on each pass and
		// shows the objective panel, whose menu button loads index 1.
		if(level_second == true )
		{
			
			next=false;
			next=false;
			myTimer = 1f;
		
			GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.4f,Screen.width*0.3f, Screen.height*0.04f), objective2);
		

			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty ,guiSkin.customStyles[1]))
			{

				Status5.died =0;

                Invoke("load", 2f);

			}
			
			
			
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty ,guiSkin.customStyles[9]))
			{
                Application.LoadLevel(1);
            }
		}
		if(isInMyTimer == true){
			if(timer_hide_bool == false)
			{
						textTime = string.Format("{0:00}:{1:00}:{2:00}",minutes,seconds,fraction);
			}
						GUI.Label(new Rect(Screen.width*0.15f,Screen.height*0.07f ,Screen.width*3f,Screen.height*3f),textTime,guiSkin.customStyles[15]);
		}
	}

	void hideTimeAdded()
	{
		min = false;
	}

	void load()
	{
		
		// Writes LevelSel4, then loads the following index, so scene 5 loads scene 6.
		PlayerPrefs.SetInt ("LevelSel4" ,4);
		Load();
   
        Application.LoadLevel(Application.loadedLevel + 1);
    }

	/// <summary>
	/// Called by the delayed Invoke from Update; next then opens the success panel on the following
	/// GUI pass.
	/// </summary>
	void showMissionComplete()
	{
		next=true;
	}
	void Load()
	{
	}
}
