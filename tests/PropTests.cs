using System;
using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PropTests
{
	[Fact]
	public void Slowrotate2TurnsRotateSpeedDegreesASecond()
	{
		Engine.levelLoader = null;
		Engine.Load(3);
		slowrotate2 prop = new GameObject("prop").AddComponent<slowrotate2>();
		prop.rotateSpeed = 45f;
		for (int frame = 0; frame < 20; frame++) Engine.Step(0.1f);
		AssertRotation(Quaternion.Euler(0f, 90f, 0f), prop.transform.rotation);
	}

	static void AssertRotation(Quaternion expected, Quaternion actual)
	{
		// Within about a degree and a half.
		float dot = expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w;
		Assert.True(Math.Abs(dot) > 0.9999f, "rotation is off");
	}
}
