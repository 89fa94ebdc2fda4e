/*
 * Aims this object each frame at target1, target2 or target3, per its own static targetCounter
 * apart from targetpod's; Start resets it to 1, and other values stop the turning.
 */
using UnityEngine;

public class targetpod1 : MonoBehaviour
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
		if(targetCounter == 3)
		{
			transform.LookAt (target3.transform);
		}

	}
}
