using UnityEngine;

/// <summary>
/// Sits on the main camera; GameDialogs switches it on when play starts.
/// </summary>
public class TimeController : MonoBehaviour {
	public static bool isGamePaused;
	public static bool isSniper;
}
