/*
 * Three static flags, one copy shared by every instance; the class has no methods.
 */
using UnityEngine;

public class animationsControl : MonoBehaviour {
	public static bool animwater;
	public static bool climb;
	public static bool alarmOn;
}
