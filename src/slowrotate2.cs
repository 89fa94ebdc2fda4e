/*
 * Spins the object about its local Y axis at rotateSpeed degrees per second.
 */
using UnityEngine;

public class slowrotate2 : MonoBehaviour
{

	public float rotateSpeed;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	void Update ()
	{
		transform.Rotate(new Vector3(0,rotateSpeed * Time.deltaTime,0));
	}
}
