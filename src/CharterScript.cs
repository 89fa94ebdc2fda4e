using UnityEngine;

/// <summary>
/// An enemy's patrol; the attacking scripts switch it off while they chase the hero.
/// </summary>
public class CharterScript : MonoBehaviour {
}
