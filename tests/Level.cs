using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads levels through the example's scene builder and runs their frames, as the example does.
/// </summary>
static class Level
{
	const float Frame = 1f / 30f;
	static readonly Type[] sharedFlags = { typeof(heroattack), typeof(herohealth), typeof(animationsControl), typeof(TimeController), typeof(distanceMeter), typeof(bar) };

	/// <summary>Clears the game's shared flags and loads the level; no frame has run yet.</summary>
	public static GameDialogs Load(int level)
	{
		foreach (Type type in sharedFlags)
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
				field.SetValue(null, Activator.CreateInstance(field.FieldType));
		Engine.quit = false;
		Engine.levelLoader = LevelScene.Build;
		Engine.Load(level);
		return LevelScene.dialogs;
	}

	/// <summary>Level 4 with its own enemy, guard and turret switched off, for a test to add its own.</summary>
	public static GameDialogs Arena()
	{
		GameDialogs dialogs = Load(4);
		LevelScene.enemy.SetActive(false);
		LevelScene.guard.SetActive(false);
		LevelScene.turret.SetActive(false);
		return dialogs;
	}

	public static void Frames(int count) { for (int i = 0; i < count; i++) Engine.Step(Frame); }
	public static void Run(float seconds) { Frames((int)Math.Round(seconds / Frame)); }

	/// <summary>Clicks a menu button and runs the frame that reads the click.</summary>
	public static void Click(string button) { LevelScene.Click(button); Frames(1); }

	public static bool Plays(GameObject o, string clip) { return o.GetComponent<Animation>().IsPlaying(clip); }

	public static GameObject[] Chunks() { return Engine.objects.Where(o => o.name == "chunk(Clone)").ToArray(); }

	public static float Distance(GameObject a, GameObject b) { return Vector3.Distance(a.transform.position, b.transform.position); }

	/// <summary>Within about a degree and a half.</summary>
	public static void AssertRotation(Quaternion expected, Transform actual)
	{
		Quaternion r = actual.rotation;
		Assert.True(Math.Abs(expected.x * r.x + expected.y * r.y + expected.z * r.z + expected.w * r.w) > 0.9999f, actual.gameObject.name + " is turned otherwise");
	}
}
