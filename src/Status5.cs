using UnityEngine;

/// <summary>
/// The number of hunted animals that died in the level; the level timers clear it and compare it
/// with the level's total.
/// </summary>
public class Status5 : MonoBehaviour
{
	public static int died;
}
