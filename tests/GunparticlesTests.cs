/*
 * Checks that each turret script spawns a chunk at its first child's position on the first frame
 * and another a second later, and that each shot makes the hero play react and sets
 * heroattack.aniControl, except in sniper mode. Level.Arena gives level 4 with its own turret off,
 * so every chunk counted comes from the added one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GunparticlesTests
{
	public static IEnumerable<object[]> Turrets = new[] { typeof(gunparticles14), typeof(gunparticles2), typeof(gunparticles3), typeof(gunparticles4), typeof(gunparticles5), typeof(gunparticles6), typeof(gunparticles7), typeof(gunparticles8), typeof(gunparticles9) }.Select(t => new object[] { t });

	[Theory]
	[MemberData(nameof(Turrets))]
	public void TurretFiresAChunkEachSecondAndTheHeroReacts(Type script)
	{
		Level.Arena();
		GameObject hero = LevelScene.hero;
		Vector3 spawn = LevelScene.AddTurret(script, new Vector3(-6f, 0f, 0f)).transform.GetChild(0).position;
		Level.Frames(1);
		Assert.Equal(spawn, Assert.Single(Level.Chunks()).transform.position);
		Assert.True(Level.Plays(hero, "react") && heroattack.aniControl);
		// After 30 more frames the hero is idle again and there is still one chunk; the 31st
		// frame, a second after the first shot, brings the second.
		Level.Frames(30);
		Assert.Single(Level.Chunks());
		Assert.True(Level.Plays(hero, "idle"));
		Level.Frames(1);
		Assert.Equal(2, Level.Chunks().Length);
		Assert.True(Level.Plays(hero, "react"));
	}

	[Fact]
	public void InSniperModeTheChunksComeButTheHeroDoesNotReact()
	{
		Level.Arena();
		TimeController.isSniper = true;
		LevelScene.AddTurret(typeof(gunparticles2), new Vector3(-6f, 0f, 0f));
		// 1.1 s is 33 frames, enough for the first and second chunks.
		Level.Run(1.1f);
		Assert.Equal(2, Level.Chunks().Length);
		Assert.False(Level.Plays(LevelScene.hero, "react") || heroattack.aniControl);
	}
}
