using UnityEngine;

public class herohealth : MonoBehaviour {
	/// <summary>
	/// Hits the hero has taken, counted by every enemy.
	/// </summary>
	public static int lifecount;
}
