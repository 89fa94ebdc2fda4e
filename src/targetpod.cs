/*
 * Aims this object at target1 or target2 each frame, per static targetCounter; Start resets it to
 * 1, and other values leave rotation unchanged.
 */
using UnityEngine;

public class targetpod : MonoBehaviour
{
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public static int targetCounter = 1;

	void Start()
	{
		targetCounter = 1;
	}

	void Update()
	{
		if(targetCounter == 1)
		{
			transform.LookAt (target1.transform);
		}
		if(targetCounter == 2)
		{
			transform.LookAt (target2.transform);
		}
		
	}
}
