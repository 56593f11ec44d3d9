/*
 * Counts down a 135-second level clock and draws its HUD and end panels with immediate-mode GUI.
 * Start resets the static flags and the timer. Update drains myTimer unless Score.isPausee is set,
 * recomputes the clock parts and takes a screenshot on Z. OnGUI shows the success panel once next
 * is set, the fail panel when the clock reaches zero and Status5.died is not 8, and the objective
 * panel when level_second is true. Continuing schedules load, which advances to the next scene
 * index.
 */
using UnityEngine;


public class TimerClass4 : MonoBehaviour
{
	public static bool levelRestart;
	public GameObject player;
	/// <summary>
	/// Static count reset to 0 in Start; nothing in this class increments it, and mission complete
	/// needs it to be exactly 12.
	/// </summary>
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



    public static int died = 0;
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
	 /// Statics persist across scene loads, so Start sets LevelClear and Death_Ad back to true.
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
		// 135 seconds, first drawn as 02:15:00.
		myTimer=135;
		MissionComplete_bool=false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Equality, not >=, so a count that passes 12 without stopping on it never schedules
		// showMissionComplete; while it stays at 12, each frame queues another call.
		if (enemyLength==12) 
		{Invoke("showMissionComplete",2f);

		}
        if (Score.isPausee == false)
        {
            myTimer -= Time.deltaTime;
        }
        isInMyTimer = true;

        // Integer math on the truncated time: 75.25 gives minutes 1, seconds 15 and fraction 25,
        // shown as 01:15:25.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;
        fraction = (int)(myTimer * 100) % 100;


		// Each press of Z captures a screenshot. The 2 is the supersize factor, and i
		// numbers the file names.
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
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added",guiSkin.customStyles[15]);
			
			Invoke ("hideTimeAdded", 3f);
		}
	
		GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.02f, Screen.width*0.3f, Screen.height*0.15f), time);

		if(next == true)
		{
            // Writes only on the first clear, while "done2" is still unset.
            if (PlayerPrefs.GetInt("done2") == 0)
            {
                PlayerPrefs.SetInt("max_levels", 2);
                PlayerPrefs.SetInt("done2", 1);
                PlayerPrefs.Save();
            }
            // Freezes textTime from this pass on, so the clock label stops changing once the level
            // is cleared.
            timer_hide_bool=true;
            PlayerPrefs.SetInt("Level2Completed" , 1);
            if (LevelClear)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("LevelClear", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                LevelClear=false;
            }
			MissionComplete_bool=true;
			// Pinned to 1 on every pass, so the timeout check below stays false while this panel
			// is shown.
			myTimer = 1f;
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
                // Loads scene index 0; the level_second panel's menu button loads index 1 instead.
                Application.LoadLevel(0);
			}
		}
	
	// Only the clock ends this level; health is not checked, and when Status5.died equals 8 the
	// panel stays hidden even at zero time.
	if ( myTimer <=0 && Status5 .died !=8)
		{
            if (Death_Ad)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("GameOver", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                Death_Ad=false;
            }
            timer_hide_bool=true;
			// Clamped each pass; Update still subtracts, so myTimer stays at or below zero and
			// this branch keeps drawing.
			myTimer = 0;
            GameOver_bool =true;
		
            Screen.showCursor = true;
            Screen.lockCursor = false;
            Score.canPause=false;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), levelfail);
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.50f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty ,guiSkin.customStyles[10]))
			{
				// Set before reloading the same index; Start in the reloaded scene clears it.
				levelRestart=true;
                Application.LoadLevel(Application.loadedLevel);
			}

            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.67f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);

            }
		}

		// When level_second is true, this clears next on every pass, which hides the success
		// panel, and shows the objective panel instead.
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

                Invoke("load",2f);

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
		
		// Writes LevelSel3, then loads loadedLevel + 1, so scene 3 loads scene 4.
		PlayerPrefs.SetInt ("LevelSel3" ,3);
		Load();
        Application.LoadLevel(Application.loadedLevel+1);
    }

	/// <summary>
	/// Reached through the delayed Invoke in Update.
	/// </summary>
	void showMissionComplete()
	{
		next=true;
	}
	void Load()
	{
	}
}
