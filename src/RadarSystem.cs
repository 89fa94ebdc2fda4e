using UnityEngine;

/// <summary>
/// The radar of the hero or of the sniper, switched on and off by GameDialogs.
/// </summary>
public class RadarSystem : MonoBehaviour {
}
