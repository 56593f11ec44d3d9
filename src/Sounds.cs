/*
 * Cycles a set of sound objects on a repeating timer of about 22.6 seconds by switching which of
 * them are active. It also turns on the menu music once the current scene's timer falls below a
 * threshold.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{

    public float soundTime;
    public GameObject sound;
    public GameObject sound1;
    public GameObject sound2;
    public GameObject sound3;
    public GameObject soundMenu;
    // Use this for initialization
    void Start()
    {
        // Only sound starts active; the others wait for their time window, and nothing changes
        // before 5 seconds.
        soundTime = 0;
        sound.SetActive(true);
        sound1.SetActive(false);
        sound2.SetActive(false);
        sound3.SetActive(false);
        soundMenu.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        soundTime += Time.deltaTime;
        // The windows are checked every frame, e.g. at 12 seconds only sound2 is active, and at 18
        // seconds sound1 and sound3 are.
        if (soundTime >= 5 && soundTime <= 10.5f)
        {
            sound.SetActive(true);
            sound1.SetActive(true);
            sound2.SetActive(false);
            sound3.SetActive(false);
        }
        if (soundTime >= 10.6f && soundTime <= 15.5f)
        {
            sound.SetActive(false);
            sound1.SetActive(false);
            sound2.SetActive(true);
            sound3.SetActive(false);
        }
        if (soundTime >= 15.6f && soundTime <= 22.5f)
        {
            sound.SetActive(false);
            sound1.SetActive(true);
            sound2.SetActive(false);
            sound3.SetActive(true);
        }
        if (soundTime >= 22.6f && soundTime <= 33.5f)
        {
            // Restarting the count turns sound back on, while sound1 and sound3 stay on until the
            // 5-second window sets them again.
            soundTime = 0;
            sound.SetActive(true);

        }

        //menu songs
        if (Application.loadedLevel == 1 && TimerClass3.myTimer <= 25f)
        {
            // soundMenu is only ever switched on here; each scene index checks a different timer
            // against its own limit, e.g. scene 2 checks TimerClass4 against 30 seconds.
            soundMenu.SetActive(true);
        }
        if (Application.loadedLevel == 2 && TimerClass4.myTimer <= 30f)
        {
            soundMenu.SetActive(true);
        }
        if (Application.loadedLevel == 3 && TimerClass5.myTimer <= 35f)
        {
            soundMenu.SetActive(true);
        }
        if (Application.loadedLevel == 4 && TimerClass6.myTimer <= 40f)
        {
            soundMenu.SetActive(true);
        }
        if (Application.loadedLevel == 5 && TimerClass7.myTimer <= 45f)
        {
            soundMenu.SetActive(true);
        }
        if (Application.loadedLevel == 6 && TimerClass8.myTimer <= 45f)
        {
            soundMenu.SetActive(true);
        }

    }
}
