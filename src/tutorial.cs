using UnityEngine;

/// <summary>
/// Holds scene references only; Start and Update do nothing.
/// </summary>
public class tutorial : MonoBehaviour {

	public GameObject player;
	public GameObject enemystart;
	public GameObject gernade;
	public GameObject btnnext;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
