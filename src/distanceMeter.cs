/*
 * One static flag, isSniper, separate from TimeController.isSniper; no methods.
 */
using UnityEngine;

public class distanceMeter : MonoBehaviour {
	public static bool isSniper;
}
