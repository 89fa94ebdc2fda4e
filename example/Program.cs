using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for one level (4 if no number is given) and runs a short fixed
/// stretch of a player's input: click play, hold the stick forward for a second and let go, then
/// leave the enemy and the turret about ten seconds. It prints the game's own output, the hero's
/// clip as it changes, a line of state each second, and the state it reached.
/// </summary>
static class Program
{
	const int FramesPerSecond = 30;
	static readonly string[] clips = { "idle", "walk", "run", "climb", "sitwalkstart", "react", "death" };

	static int Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0]) : 4;
		Engine.levelLoader = LevelScene.Build;
		Engine.Load(level);
		if (LevelScene.dialogs == null)
		{
			Console.WriteLine("Scene " + level + " is a menu scene: it holds no scripts of this project.");
			return 0;
		}
		EasyJoystick stick = LevelScene.dialogs.joyStick.GetComponent<EasyJoystick>();
		string clip = null;
		for (int frame = 1; frame <= 12 * FramesPerSecond && !Engine.quit && Application.loadedLevel == level; frame++)
		{
			if (frame == 1) LevelScene.Click("play");
			if (frame == 2) stick.stickPosition = new Vector2(0f, 1f);
			if (frame == 2 + FramesPerSecond) stick.stickPosition = new Vector2(0f, 0f);
			Engine.Step(1f / FramesPerSecond);
			string seconds = ((float)frame / FramesPerSecond).ToString("F2") + " s: ";
			string playing = HeroClip();
			if (playing != clip)
			{
				clip = playing;
				Console.WriteLine(seconds + "the hero plays " + clip);
			}
			if (frame % FramesPerSecond == 0)
				Console.WriteLine(seconds + "enemy " + EnemyDistance().ToString("F2") + " from the hero, lifecount " + herohealth.lifecount + ", chunks " + Chunks());
		}
		Console.WriteLine("hero's clip: " + HeroClip());
		Console.WriteLine("enemy's distance to the hero: " + EnemyDistance().ToString("F2"));
		Console.WriteLine("herohealth.lifecount: " + herohealth.lifecount);
		Console.WriteLine("myCash: " + PlayerPrefs.GetInt("myCash"));
		Console.WriteLine("chunks spawned: " + Chunks());
		GameDialogs d = LevelScene.dialogs;
		GameObject[] shown = { d.success, d.failed, d.refill, d.tank_ins, d.timesup, d.gameover, d.paused, d.allBG, d.Dia_exit, d.loading };
		Console.WriteLine("dialogs showing: " + string.Join(", ", shown.Where(o => o.activeSelf).Select(o => o.name)));
		return 0;
	}

	static string HeroClip()
	{
		Animation animation = LevelScene.hero.GetComponent<Animation>();
		return clips.FirstOrDefault(animation.IsPlaying) ?? "nothing";
	}

	static float EnemyDistance() { return Vector3.Distance(LevelScene.enemy.transform.position, LevelScene.hero.transform.position); }

	static int Chunks() { return Engine.objects.Count(o => o.name == "chunk(Clone)"); }
}
