using UnityEngine;

/// <summary>
/// Countdown of a level whose scene is not part of this project: only the statics that Score and
/// Sounds read.
/// </summary>
public class TimerClass9 : MonoBehaviour
{
	public static bool levelRestart;
	public static float myTimer;
	// Countdown length in seconds, set in the scene.
	public float levelTime;

	void Start ()
	{
		// Statics survive LoadLevel, so they are reset here before play starts.
		levelRestart=false;
		myTimer=levelTime;
	}

	void Update ()
	{
		// The timer is frozen while Score.isPausee is true.
		if (Score.isPausee==false)
		{
			myTimer -= Time.deltaTime;
		}
	}
}
