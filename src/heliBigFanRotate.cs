/*
 * Spins the object 25 degrees about its local Y axis each frame.
 */
using UnityEngine;

public class heliBigFanRotate : MonoBehaviour
{
   

	void Start()
    {
	
	}
	

	void Update()
    {
        transform.Rotate(0,25, 0);
	}
}
