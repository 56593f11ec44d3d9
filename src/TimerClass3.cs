/*
 * Runs a countdown level clock and draws the level's HUD and end panels with immediate-mode GUI.
 * Start resets the shared static flags and sets the clock to 500 seconds. Update drains myTimer
 * unless Score.isPausee is set, and it schedules showMissionComplete once no object tagged "Enemy"
 * remains. On each GUI event, OnGUI shows the success panel with PlayerPrefs progress writes when
 * next is true, and the fail panel when time runs out or health.hp reaches zero. Both panels swap
 * the player object for cam. The continue buttons reach load after a 2-second Invoke, and load
 * picks the next scene by index.
 */
using UnityEngine;
using UnityEngine.UI;




public class TimerClass3 : MonoBehaviour
{
	/// <summary>
	/// Set only when the fail panel's retry button reloads the scene; Start clears it again.
	/// </summary>
	public static bool levelRestart;
/// <summary>
/// Static, so it survives scene loads; Start sets it back to true so the one-time success writes
/// happen once per run.
/// </summary>
public static bool LevelClear=true;
	public GameObject player;
    /// <summary>
    /// Holds the result of the per-frame search for an "Enemy"-tagged object; null means the level
    /// is cleared, and both OnGUI and load test it again.
    /// </summary>
    public GameObject enemylengthh;
    public static int enemyLength;
    /// <summary>
    /// Seconds left, shared statically; OnGUI pins it to 1 while success panels show and clamps it
    /// to 0 on failure.
    /// </summary>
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



    public static int died ;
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
	/// <summary>
	/// Shows the "4 Seconds Added" label while true; this class only ever clears it, through
	/// hideTimeAdded.
	/// </summary>
	public static bool min;
	 public static bool MissionComplete_bool;
	 public static bool GameOver_bool;
	/// <summary>
	/// Once true, textTime stops being reformatted, so the clock label freezes on its last value.
	/// </summary>
	bool timer_show_bool;

	public int i;
/// <summary>
/// One-shot guard for the game-over PlayerPrefs and cursor writes, reset to true in Start.
/// </summary>
public static bool Death_Ad=true;
	// Use this for initialization
	void Start ()
	{
		Death_Ad=true;
		timer_show_bool=false;
		LevelClear=true;

levelRestart=false;
		enemyLength = 0;
		next=false;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0; 
		seconds = 0; 
		fraction = 0;
		// 500 seconds, first drawn as 08:20:00 by the format in OnGUI.
		myTimer=500;
		MissionComplete_bool=false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
        // FindGameObjectWithTag returns null once no active object carries the tag.
        enemylengthh = GameObject.FindGameObjectWithTag("Enemy");
        if (enemylengthh == null)
        {
            // Called on every frame with no enemies, so several showMissionComplete calls queue up;
            // each only sets next to true, so repeats are harmless.
            Invoke("showMissionComplete", 2f);

        }



        if (Score.isPausee==false)
        {
            // Time is not drained while the pause flag is set, so the clock resumes where it
            // stopped.
            myTimer -= Time.deltaTime;
        }
        isInMyTimer = true;

        // The int cast binds before the division: 135.47 gives minutes 2, seconds 15 and fraction
        // 47, drawn as 02:15:47.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;
        fraction = (int)(myTimer * 100) % 100;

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
			// Invoke runs on every GUI event while min is true, so several hideTimeAdded calls can
			// be queued; each one just clears min.
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added",guiSkin.customStyles[15]);
			
			Invoke ("hideTimeAdded", 3f);
		}


		GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.02f, Screen.width*0.3f, Screen.height*0.15f), time);

		if(next == true)
		{
            // Writes only on the first clear, while "done1" is still unset.
            if (PlayerPrefs.GetInt("done1") == 0)
            {
                PlayerPrefs.SetInt("max_levels", 1);
                PlayerPrefs.SetInt("done1", 1);
                PlayerPrefs.Save();
            }

            // Unlike the guarded block above, this key is rewritten on every GUI event while next
            // stays true; LevelClear limits the pause and cursor writes to one pass.
            PlayerPrefs.SetInt("Level1Completed" , 1);
            if (LevelClear)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("LevelClear", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                LevelClear=false;
            }
            timer_show_bool=true;
                MissionComplete_bool=true;
			
			// Rewriting myTimer to 1 on each pass keeps it above zero, so the timeout half of the
			// fail check below stays false while this panel is up.
			myTimer = 1f;
			cam.SetActive (true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), missioncomplete);

            // Stores the current scene index (1 to 10) as levelunlock, so clearing scene 4 writes
            // 4; other indexes write nothing.
            if (Application.loadedLevel == 1 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 1);

            }
            if (Application.loadedLevel == 2 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 2);

            }
            if (Application.loadedLevel == 3 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 3);

            }
            if (Application.loadedLevel == 4 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 4);

            }
            if (Application.loadedLevel == 5 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 5);

            }if (Application.loadedLevel == 6 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 6);

            }if (Application.loadedLevel == 7 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 7);

            }if (Application.loadedLevel == 8 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 8);

            }if (Application.loadedLevel == 9 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 9);

            }if (Application.loadedLevel == 10 && enemylengthh == null)
            {
                PlayerPrefs.SetInt("levelunlock", 10);

            }            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.50f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty,guiSkin.customStyles[11] ) )
			{
				// Status5.died is cleared before the delayed scene change.
				Status5.died =0;

                Invoke ("load", 2f);

			}
			
			

			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.67f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty ,guiSkin.customStyles[9]))
			{
                Application.LoadLevel("DuckMenu");

			}

		}



		// && binds tighter than ||, so this reads (time out and Status5.died not 6) or health.hp
		// at or below zero; the health case opens the fail panel even with time left.
		if ( myTimer <= 0 && Status5 .died != 6 || health.hp <=0 )
		{

            if (Death_Ad)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("GameOver", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                Death_Ad=false;
            }
			// Clamping to 0, with timer_show_bool freezing textTime, keeps a negative time off the
			// clock; Update keeps subtracting, so this branch keeps drawing.
			myTimer = 0;

            timer_show_bool = true;
         
             GameOver_bool=true;


            Screen.showCursor = true;
            Screen.lockCursor = false;
            Score.canPause=false;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), levelfail);
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.50f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty ,guiSkin.customStyles[10]))
			{
				// Flags the restart before reloading the same scene index; Start in the new scene
				// clears it.
				levelRestart=true;
                Application.LoadLevel(Application.loadedLevel);
			}

            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.67f, Screen.width * 0.30f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
               Application.LoadLevel("DuckMenu");

            }
		}

		// Nothing in this class sets level_second; when true it clears next and pins the timer,
		// replacing the success panel with the objective panel.
		if(level_second == true )
		{
			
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
                Application.LoadLevel("DuckMenu");
            }
		}
		// isInMyTimer becomes true on the first Update, so the clock label is not drawn before
		// then.
		if(isInMyTimer == true){
			if(timer_show_bool == false)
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
		PlayerPrefs.SetInt ("LevelSel2" ,2);
		Load();
	

			// Each index from 1 to 9 loads the following scene and 10 wraps to scene 0; every
			// branch also requires that the last Update found no Enemy-tagged object.
			if(Application.loadedLevel==1 && enemylengthh == null)
            {
                Application.LoadLevel(2);
   
            }
		 if(Application.loadedLevel == 2 && enemylengthh == null)
        {
                Application.LoadLevel(3);
   
            }
		if(Application.loadedLevel == 3 && enemylengthh == null)
        {
                Application.LoadLevel(4);
   
        }
		if(Application.loadedLevel==4 && enemylengthh == null)
        {
                Application.LoadLevel(5);
   
        }
		if(Application.loadedLevel==5 && enemylengthh == null)
            {
                Application.LoadLevel(6);
   
            }
		if(Application.loadedLevel ==6 && enemylengthh == null)
        {
                Application.LoadLevel(7);
   
        }
		if(Application.loadedLevel ==7 && enemylengthh == null)
			{
                Application.LoadLevel(8);
   
            }
		if(Application.loadedLevel ==8 && enemylengthh == null)
            {
                Application.LoadLevel(9);
   
            }
		if(Application.loadedLevel ==9 && enemylengthh == null)
            {
                Application.LoadLevel(10);
   
            }
		if(Application.loadedLevel ==10 && enemylengthh == null)
        {
                Application.LoadLevel(0);
   
        }

    }


	/// <summary>
	/// Runs 2 seconds after Update schedules it; setting next opens the success panel on the next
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
