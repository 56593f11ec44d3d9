/*
 * Keeps the score and kill count as static values shared across scripts. During play it draws them
 * alongside a pause button, and while paused it shows a menu with restart, resume and main-menu
 * buttons. Start resets the pause state and kills, and loads the score from the PlayerPrefs key
 * Sscore except in scene 1, where the score starts at 0. Whenever any TimerClass timer has reached
 * zero, OnGUI saves the score and unlocks further levels by score thresholds. Restart marks the
 * current scene's timer class for restart and reloads the scene.
 */
using UnityEngine;
public class Score : MonoBehaviour
{
    /// <summary>
    /// Static, so every script reads and writes one shared value; it is carried between scenes
    /// through the Sscore key.
    /// </summary>
    public static int score;
    public static int kills;

    /// <summary>
    /// Shared pause flag; PatrolBehavior1 skips its movement while it is true.
    /// </summary>
    public static bool isPausee;
    /// <summary>
    /// When false, the pause button and the Escape key are not offered during play.
    /// </summary>
    public static bool canPause;

    public Texture pas;

    public Texture scoree;
    public Texture kill;

    public static int previousscore;

    int bestScore;
    public GUISkin guiSkin;

    void Start()
    {

        isPausee = false;
        canPause = true;
        PlayerPrefs.SetInt("paused", 0);
        previousscore = 0;
        // Scene 1 starts fresh; any other scene continues from the score last saved under Sscore,
        // which OnGUI writes when a timer runs out.
        if (Application.loadedLevel == 1)
        {
            score = 0;
        }
        else
        {
            score = PlayerPrefs.GetInt("Sscore");
        }
        kills = 0;

    }

    void Update()
    {
        if (TimerClass1.levelRestart == false && TimerClass2.levelRestart == false && TimerClass3.levelRestart == false && TimerClass4.levelRestart == false && TimerClass5.levelRestart == false && TimerClass6.levelRestart == false && TimerClass7.levelRestart == false && TimerClass8.levelRestart == false && TimerClass9.levelRestart == true)
        {
        }

    }

    void OnGUI()
    {
        //this is the score gui
        if (isPausee == false)
        {
            if (canPause == true)
            {
                // Escape pauses the same way as the button; once isPausee is set, this whole block
                // is skipped on later GUI passes.
                if (GUI.Button(new Rect(Screen.width * 0.92f, Screen.height * 0.03f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[31]) || Input.GetKeyDown(KeyCode.Escape))
                {
                    isPausee = true;
                    Screen.showCursor = true;
                    Screen.lockCursor = false;
                    // Both keys are set to 1 here, but only paused is set back to 0, by Resume and
                    // by Start.
                    PlayerPrefs.SetInt("paused", 1);
                    PlayerPrefs.SetInt("Pause", 1);
                }
            }
            //draws the score 
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.18f, Screen.width * 0.3f, Screen.height * 0.15f), scoree);

            GUI.DrawTexture(new Rect(Screen.width * 0.81f, Screen.height * 0.15f, Screen.width * 0.18f, Screen.height * 0.08f), kill);


            // The x position is the midpoint of 0.09 and 0.23 of the screen width, so on a
            // 1000-pixel-wide screen the label starts at 160 pixels.
            GUI.Label(new Rect((Screen.width * 0.09f + Screen.width * 0.23f) * 0.5f, Screen.height * 0.228f, Screen.width * 0.1f, Screen.height * 0.1f), " " + score, guiSkin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.92f, Screen.height * 0.16f, Screen.width * 0.1f, Screen.height * 0.1f), " " + kills, guiSkin.customStyles[15]);

        }

        // This check runs on every OnGUI call while any timer is at or below zero, so the save is
        // repeated on each pass rather than done once.
        if (TimerClass.myTimer <= 0 || TimerClass1.myTimer <= 0 || TimerClass2.myTimer <= 0 || TimerClass3.myTimer <= 0 || TimerClass4.myTimer <= 0 || TimerClass5.myTimer <= 0 || TimerClass6.myTimer <= 0 || TimerClass7.myTimer <= 0 || TimerClass8.myTimer <= 0 || TimerClass9.myTimer <= 0)
        {
            PlayerPrefs.SetInt("Sscore", score);
            PlayerPrefs.Save();

            //CHECK SCORE TO ENABLE NEXT LEVEL
            if (PlayerPrefs.GetInt("Sscore") >= 310)
            {
                PlayerPrefs.SetInt("LevelSel10", 10);
                PlayerPrefs.Save();
            }
            // Each threshold is checked on its own: a saved score of 600 sets both LevelSel10 and
            // LevelSel11, while 400 sets only LevelSel10.
            if (PlayerPrefs.GetInt("Sscore") >= 520)
            {
                PlayerPrefs.SetInt("LevelSel11", 11);
                PlayerPrefs.Save();
            }

        }

        // While paused, the menu is drawn on every GUI pass and keeps the cursor visible and
        // unlocked.
        if (isPausee == true)
        {
            Screen.showCursor = true;
            Screen.lockCursor = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.13f, Screen.width * 0.4f, Screen.height * 0.8f), pas);

            // Restart, also reachable with R. Scene indices 3 to 11 map in order to TimerClass1 to
            // TimerClass9, e.g. scene 5 sets TimerClass3.levelRestart; any other scene reloads
            // without setting a flag.
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.51f, Screen.width * 0.3f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[10]) || Input.GetKeyDown(KeyCode.R))
            {

                Invoke("Slow", 2f);
                if (Application.loadedLevel == 3)
                {
                    TimerClass1.levelRestart = true;
                }
                if (Application.loadedLevel == 4)
                {
                    TimerClass2.levelRestart = true;
                }
                if (Application.loadedLevel == 5)
                {
                    TimerClass3.levelRestart = true;
                }
                if (Application.loadedLevel == 6)
                {
                    TimerClass4.levelRestart = true;
                }
                if (Application.loadedLevel == 7)
                {
                    TimerClass5.levelRestart = true;
                }
                if (Application.loadedLevel == 8)
                {
                    TimerClass6.levelRestart = true;
                }
                if (Application.loadedLevel == 9)
                {
                    TimerClass7.levelRestart = true;
                }
                if (Application.loadedLevel == 10)
                {
                    TimerClass8.levelRestart = true;
                }
                if (Application.loadedLevel == 11)
                {
                    TimerClass9.levelRestart = true;
                }
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[30]) || Input.GetKeyDown(KeyCode.R))
            {
                // Resume clears the paused key and isPausee and hides the cursor; lockCursor stays
                // false.
                PlayerPrefs.SetInt("paused", 0);
                isPausee = false;
                Screen.showCursor = false;
            }

            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.66f, Screen.width * 0.3f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]) || Input.GetKeyDown(KeyCode.M))
            {

                // Scene 0 is loaded without clearing isPausee; Start sets it back to false
                // whenever a Score component starts.
                Application.LoadLevel(0);
            }

        }

    }

    /// <summary>
    /// Repeats the restart mapping, where the scene index minus 2 gives the TimerClass number, e.g.
    /// scene 11 sets TimerClass9, and then reloads the current scene.
    /// </summary>
    void Slow()
    {

        if (Application.loadedLevel == 3)
        {
            TimerClass1.levelRestart = true;
        }
        if (Application.loadedLevel == 4)
        {
            TimerClass2.levelRestart = true;
        }
        if (Application.loadedLevel == 5)
        {
            TimerClass3.levelRestart = true;
        }
        if (Application.loadedLevel == 6)
        {
            TimerClass4.levelRestart = true;
        }
        if (Application.loadedLevel == 7)
        {
            TimerClass5.levelRestart = true;
        }
        if (Application.loadedLevel == 8)
        {
            TimerClass6.levelRestart = true;
        }
        if (Application.loadedLevel == 9)
        {
            TimerClass7.levelRestart = true;
        }
        if (Application.loadedLevel == 10)
        {
            TimerClass8.levelRestart = true;
        }
        if (Application.loadedLevel == 11)
        {
            TimerClass9.levelRestart = true;
        }
        Application.LoadLevel(Application.loadedLevel);
        Invoke("Slow", 2f);
        Application.LoadLevel(Application.loadedLevel);


    }
}
