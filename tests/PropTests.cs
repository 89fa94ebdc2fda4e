/*
 * Checks level 4's props: fans and a tyre turning at their rates, and two target pods aiming at
 * the target their static counter names. Turns are compared with Level.AssertRotation after a
 * count of 30-per-second frames. Facing compares a pod's forward vector with the unit vector to
 * its target.
 */
using UnityEngine;
using Xunit;

public class PropTests
{
	[Fact]
	public void PropsTurnAboutTheirOwnAxes()
	{
		Level.Load(4);
		Level.Frames(30);
		// slowrotate2 by rotateSpeed (30 in the scene) a second; the others by fixed degrees a frame.
		Level.AssertRotation(Quaternion.Euler(0f, 30f, 0f), GameObject.Find("slowprop").transform);
		// Over 30 frames, 60 degrees means 2 a frame; the fans' 750 and 900 mean 25 and 30 a
		// frame.
		Level.AssertRotation(Quaternion.Euler(0f, 0f, 60f), GameObject.Find("tyre").transform);
		Level.AssertRotation(Quaternion.Euler(0f, 750f, 0f), GameObject.Find("heli_bigfan").transform);
		Level.AssertRotation(Quaternion.Euler(900f, 0f, 0f), GameObject.Find("heli_smallfan").transform);
	}

	[Fact]
	public void TargetPodsFaceTheTargetOfTheirCounter()
	{
		Level.Load(4);
		Level.Frames(1);
		AssertFacing("targetpod", "target1");
		AssertFacing("targetpod1", "target1");
		// Both counters move to 2, and both pods must turn within one frame.
		targetpod.targetCounter = targetpod1.targetCounter = 2;
		Level.Frames(1);
		AssertFacing("targetpod", "target2");
		AssertFacing("targetpod1", "target2");
		// targetpod has no target for 3; targetpod1 has none for 4: each stays as it was.
		targetpod.targetCounter = targetpod1.targetCounter = 3;
		Level.Frames(1);
		AssertFacing("targetpod", "target2");
		AssertFacing("targetpod1", "target3");
		targetpod1.targetCounter = 4;
		Level.Frames(1);
		AssertFacing("targetpod1", "target3");
	}

	static void AssertFacing(string pod, string target)
	{
		Transform p = GameObject.Find(pod).transform;
		Vector3 to = GameObject.Find(target).transform.position - p.position;
		Vector3 forward = p.rotation * Vector3.forward;
		// Dividing by the distance from the origin makes the offset a unit vector, so the pod
		// passes when its forward is within 0.01 of it.
		Assert.True(Vector3.Distance(forward, to * (1f / Vector3.Distance(to, new Vector3()))) < 0.01f, pod + " does not face " + target);
	}
}
