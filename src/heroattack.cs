using UnityEngine;

/// <summary>
/// The hero's attack state, shared through static fields: kills counted toward a level's reward,
/// the guards' chase counters, the stick lock and which enemies are killed.
/// </summary>
public class heroattack : MonoBehaviour {
	public static int EnemyCount;
	public static int unlock;
	public static int sitcounter;
	public static int eneCounter2;
	public static int eneCounter5;
	public static int eneCounter6;
	public static int eneCounter7;
	public static bool aniControl;
	public static bool climbwall;
	public static bool enemykilled1;
	public static bool enemykilled2;
	public static bool enemykilled3;
	public static bool enemykilled4;
	public static bool enemykilled5;
	public static bool enemykilled6;
	public static bool enemykilled7;
	public static bool enemykilled8;
	public static bool enemykilled9;
	public static bool enemykilled10;
	public static bool enemykilled11;
}
