/*
 * Shows cam1 at start with cam2, Timer and script inactive, then about 15 seconds later switches
 * to cam2 and activates Timer and script.
 */
using UnityEngine;

public class SwitchCam : MonoBehaviour
{
    public GameObject cam1;
    public GameObject cam2;
    public GameObject script;
    public GameObject Timer;
    // Use this for initialization
    void Start()
    {
        cam1.SetActive(true);
        cam2.SetActive(false);
        Timer.SetActive(false);
        script.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Scheduled again every frame; change cancels the pending calls, and any later call sets
        // the same state.
        Invoke("change", 15f);
    }
    void change()
    {
        CancelInvoke("change");
        cam2.SetActive(true);
        Timer.SetActive(true);
        cam1.SetActive(false);
        script.SetActive(true);
    }

}
