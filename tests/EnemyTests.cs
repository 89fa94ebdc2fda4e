using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	static readonly Type[] chasers = { typeof(attacking), typeof(attacking3), typeof(attacking4), typeof(attacking8), typeof(attacking9), typeof(attacking10), typeof(attacking11) };
	static readonly Type[] guards = { typeof(attacking2), typeof(attacking5), typeof(attacking6), typeof(attacking7) };
	public static IEnumerable<object[]> Chasers = chasers.Select(t => new object[] { t });
	public static IEnumerable<object[]> Enemies = chasers.Concat(guards).Select(t => new object[] { t });

	static Behaviour Add(Type script, Vector3 position)
	{
		Level.Arena();
		return (Behaviour)LevelScene.AddEnemy(script, "test enemy", position).GetComponent(script);
	}

	static bool Patrols(Behaviour enemy) { return enemy.GetComponent<CharterScript>().enabled; }

	[Theory]
	[MemberData(nameof(Chasers))]
	public void ChaserRunsAtTheHeroPushingTheDoorAndPunches(Type script)
	{
		Behaviour enemy = Add(script, new Vector3(0f, 0f, 8f));
		GameObject hero = LevelScene.hero;
		Level.Frames(1);
		Assert.False(Patrols(enemy));
		Assert.True(Level.Plays(enemy.gameObject, "run"));
		Level.Frames(29);
		// 4 units a second; the door between them was in its ray and turns.
		Assert.Equal(4f, Level.Distance(enemy.gameObject, hero), 1);
		Assert.True(Math.Abs((LevelScene.door.transform.rotation * Vector3.forward).x) > 0.1f);
		// It stops within 1.5, and punches 1.5 s later; the hit lands 0.3 s after that.
		Level.Run(2.6f);
		Assert.InRange(Level.Distance(enemy.gameObject, hero), 1.3f, 1.5f);
		Assert.True(Level.Plays(enemy.gameObject, "punch"));
		Assert.True(Level.Plays(hero, "react"));
		Assert.Equal(1, herohealth.lifecount);
		Assert.Equal(new[] { "attack", "hit" }, enemy.GetComponent<AudioSource>().played.Select(c => c.name));
	}

	[Theory]
	[MemberData(nameof(Chasers))]
	public void ChaserPatrolsOutOfRangeWaitsBehindAnotherEnemyAndStopsWhenKilled(Type script)
	{
		Behaviour enemy = Add(script, new Vector3(12f, 0f, 0f));
		Level.Run(0.5f);
		Assert.True(Patrols(enemy));
		Assert.True(Level.Plays(enemy.gameObject, "walk"));
		Assert.Equal(12f, enemy.transform.position.x);

		GameObject blocker = new GameObject("other enemy");
		blocker.tag = "Enemy";
		blocker.AddComponent<BoxCollider>();
		blocker.transform.position = new Vector3(6.5f, 0f, 0f);
		enemy.transform.position = new Vector3(8f, 0f, 0f);
		Level.Frames(2);
		float held = enemy.transform.position.x;
		Level.Run(1f);
		Assert.True(Patrols(enemy));
		Assert.Equal(held, enemy.transform.position.x);
		// The hold lasts 2 s from the first sight of the other enemy, even once it has gone.
		blocker.SetActive(false);
		Level.Run(0.8f);
		Assert.Equal(held, enemy.transform.position.x);
		Level.Run(0.3f);
		Assert.True(enemy.transform.position.x < held);

		string number = script.Name.Substring("attacking".Length);
		typeof(heroattack).GetField("enemykilled" + (number == "" ? "1" : number)).SetValue(null, true);
		Level.Frames(1);
		Assert.False(enemy.enabled);
	}

	[Theory]
	[InlineData(typeof(attacking2), "eneCounter2")]
	[InlineData(typeof(attacking5), "eneCounter5")]
	[InlineData(typeof(attacking6), "eneCounter6")]
	[InlineData(typeof(attacking7), "eneCounter7")]
	public void GuardWalksAtTheHeroOnceACounterIsRaised(Type script, string counter)
	{
		Behaviour guard = Add(script, new Vector3(0f, 0f, 4f));
		Level.Run(0.5f);
		Assert.Equal(4f, guard.transform.position.z);
		typeof(heroattack).GetField(counter).SetValue(null, 1);
		guard.transform.position = new Vector3(0f, 0f, 16f);
		Level.Run(0.5f);
		Assert.Equal(16f, guard.transform.position.z);
		Assert.False((bool)script.GetField("cellmate").GetValue(null));

		guard.transform.position = new Vector3(0f, 0f, 4f);
		Level.Run(1f);
		Assert.Equal(3f, guard.transform.position.z, 1);
		Assert.True(Level.Plays(guard.gameObject, "walk"));
		Assert.True((bool)script.GetField("cellmate").GetValue(null));
		Assert.False(Patrols(guard));
		// It reaches 1.5 units 1.5 s later, punches 1.5 s after that and lands the hit 0.3 s on.
		Level.Run(3.5f);
		Assert.True(Level.Plays(LevelScene.hero, "react"));
		Assert.Equal(1, herohealth.lifecount);
	}

	[Theory]
	[MemberData(nameof(Enemies))]
	public void EachEnemyKeepsItsOwnAttackLoopBesideAWalkerAndAfterABlock(Type script)
	{
		Behaviour enemy = Add(script, new Vector3(0f, 0f, 1.2f));
		GameObject walker = LevelScene.AddEnemy(script, "walker", new Vector3(9.5f, 0f, 0f));
		Level.Frames(1);
		heroattack.eneCounter2 = 1;
		// One hit 1.8 s after the start, though the walker, still out of reach, leaves its own
		// attack flag clear.
		Level.Run(1.9f);
		Assert.Equal(1, herohealth.lifecount);
		walker.SetActive(false);

		// Another enemy in its front ray stops the loop; once it has gone, the loop starts again.
		GameObject blocker = new GameObject("other enemy");
		blocker.tag = "Enemy";
		blocker.AddComponent<BoxCollider>();
		blocker.transform.position = new Vector3(0f, 0f, -0.5f);
		Level.Run(0.2f);
		blocker.SetActive(false);
		Level.Run(3.9f);
		Assert.Equal(2, herohealth.lifecount);
		Assert.False(Patrols(enemy));
	}

	[Theory]
	[MemberData(nameof(Enemies))]
	public void TheFifthHitKillsTheHeroAndOpensTheFailedDialog(Type script)
	{
		Behaviour enemy = Add(script, new Vector3(0f, 0f, 1.2f));
		Level.Frames(1);
		heroattack.eneCounter2 = 1;
		// Hits land 1.8 s after the start and every 1.5 s after that.
		Level.Run(6.5f);
		Assert.Equal(4, herohealth.lifecount);
		Assert.True(Level.Plays(LevelScene.hero, "react"));
		Level.Run(1.5f);
		Assert.Equal(5, herohealth.lifecount);
		Assert.True(Level.Plays(LevelScene.hero, "death"));
		Assert.False(LevelScene.dialogs.failed.activeSelf);
		Level.Run(1f);
		Assert.True(LevelScene.dialogs.failed.activeSelf);
	}
}
