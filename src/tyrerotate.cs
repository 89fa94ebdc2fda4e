using UnityEngine;

public class tyrerotate : MonoBehaviour
{
	

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Fixed two degrees per frame, so the spin speed follows the frame rate.
        transform.Rotate(0f, 0f, 2f);
	   
	}
}
