/*
 * Checks how the hero's animation follows the on-screen joystick: walk, run or idle by stick
 * position, climb while climbing or sitting, and no response while heroattack.aniControl is set.
 * Play opens the arena and clicks play, storing the hero and stick in static fields. Hold then
 * sets the stick and runs one frame so the scripts read it.
 */
using UnityEngine;
using Xunit;

public class JoystickEventTests
{
	static GameObject hero;
	static EasyJoystick stick;

	static void Play()
	{
		GameDialogs d = Level.Arena();
		Level.Click("play");
		hero = d.character;
		stick = d.joyStick.GetComponent<EasyJoystick>();
	}

	static void Hold(float x, float y)
	{
		stick.stickPosition = new Vector2(x, y);
		Level.Frames(1);
	}

	[Fact]
	public void TheStickWalksRunsAndLetsTheHeroGoIdle()
	{
		Play();
		// This child of the hero is on while walking and off at rest.
		GameObject walking = hero.transform.GetChild(10).gameObject;
		Hold(0f, -0.3f);
		Assert.True(Level.Plays(hero, "walk") && walking.activeSelf);
		// A vertical value of -0.3 walks and 0.5 runs.
		Hold(0.2f, 0.5f);
		Assert.True(Level.Plays(hero, "run"));
		Hold(0f, 0f);
		Assert.True(Level.Plays(hero, "idle"));
		Assert.False(walking.activeSelf);
		// Only the vertical axis counts.
		Hold(1f, 0f);
		Assert.True(Level.Plays(hero, "idle"));
		Assert.False(walking.activeSelf);
	}

	[Fact]
	public void TheStickClimbsWhileClimbingAndSitWalksWhileSitting()
	{
		Play();
		animationsControl.climb = true;
		Hold(0f, 0.8f);
		Assert.True(Level.Plays(hero, "climb"));
		Hold(0f, 0f);
		// Releasing the stick while climbing keeps the climb clip playing.
		Assert.True(Level.Plays(hero, "climb"));
		animationsControl.climb = false;
		heroattack.sitcounter = 1;
		Hold(0f, 0.8f);
		Assert.True(Level.Plays(hero, "climb"));
		Hold(0f, 0f);
		Assert.True(Level.Plays(hero, "sitwalkstart"));
	}

	[Fact]
	public void TheStickIsIgnoredWhileAniControlIsSetUntilItClears()
	{
		Play();
		heroattack.aniControl = true;
		// The stick stays at 0.8 throughout; aniControl is still set at 0.5 s and clear by 0.7 s,
		// when run starts with no new input.
		Hold(0f, 0.8f);
		Level.Run(0.5f);
		Assert.True(heroattack.aniControl);
		Assert.False(Level.Plays(hero, "run"));
		Level.Run(0.2f);
		Assert.False(heroattack.aniControl);
		Assert.True(Level.Plays(hero, "run"));
	}
}
