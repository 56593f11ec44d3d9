using UnityEngine;

/// <summary>
/// The player's input script. attack turns true at the player's first shot, the fire button
/// pressed outside pause; the animals and patrols react to it.
/// </summary>
public class FPSInputController : MonoBehaviour
{
	public static bool attack;

	void Start ()
	{
		// Statics survive LoadLevel, so each level starts with no shot fired.
		attack = false;
	}

	void Update ()
	{
		if (Score.isPausee == false && Input.GetMouseButtonDown(0))
		{
			attack = true;
		}
	}
}
