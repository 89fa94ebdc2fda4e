/*
 * One static flag, gamepaused, shared across all instances; no methods.
 */
using UnityEngine;

public class bar : MonoBehaviour {
	public static bool gamepaused;
}
