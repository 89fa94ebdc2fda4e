/*
 * Drives the GameDialogs component through a loaded level: start-up resets, play setting up
 * controls and the level's tool, pause and its two resume paths, the end dialogs, navigation,
 * refill, exit and the sniper swap. Each test loads a level, then either clicks a named button
 * with Level.Click, which also runs one frame, or calls a public GameDialogs method directly. It
 * then checks GameObjects' active flags and statics on Time, AudioListener, TimeController, bar
 * and PlayerPrefs. Level 4 is the ordinary playable level here.
 */
using UnityEngine;
using Xunit;

public class GameDialogsTests
{
	[Fact]
	public void LevelStartShowsTheCashAndResetsTimeAndTheAdGate()
	{
		// Each value is set opposite to what start-up leaves, so every assert below proves
		// start-up wrote it.
		PlayerPrefs.SetInt("myCash", 700);
		Time.timeScale = 0f;
		GameDialogs.adschkr = false;
		GameDialogs.refillChecker = true;
		GameDialogs d = Level.Load(4);
		// Load runs no frame, so start-up happens here.
		Level.Frames(1);
		Assert.Equal("700", d.tmcash.text);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GameDialogs.adschkr);
		Assert.False(GameDialogs.refillChecker);
	}

	[Theory]
	[InlineData(4, null)]
	[InlineData(10, "btn_key")]
	[InlineData(12, "btn_hammer")]
	[InlineData(13, "btn_stick")]
	public void PlaySetsUpTheLevelWithItsOwnTool(int level, string tool)
	{
		GameDialogs d = Level.Load(level);
		Level.Click("play");
		Assert.True(d.Player.activeSelf && d.health.activeSelf && d.pause.activeSelf && d.joyStick.activeSelf);
		Assert.True(d.btn_Punch.activeSelf && d.btn_kick.activeSelf);
		Assert.False(d.MD.activeSelf);
		Assert.True(d.GetComponent<TimeController>().enabled);
		// Level 4 has no tool, so all three buttons stay off; each other level switches on only
		// its own.
		Assert.Equal(tool == "btn_key", d.btn_key.activeSelf);
		Assert.Equal(tool == "btn_hammer", d.btn_hammer.activeSelf);
		Assert.Equal(tool == "btn_stick", d.btn_stick.activeSelf);
	}

	[Fact]
	public void PlayOnAMenuSceneSetsNothingUp()
	{
		Level.Load(1);
		LevelScene.Level();
		GameDialogs d = LevelScene.dialogs;
		// On this scene play must leave the hero and stick off, keep MD shown and leave
		// TimeController disabled.
		Level.Click("play");
		Assert.False(d.Player.activeSelf || d.joyStick.activeSelf);
		Assert.True(d.MD.activeSelf);
		Assert.False(d.GetComponent<TimeController>().enabled);
	}

	[Fact]
	public void PauseStopsTimeAndBothResumesBringItBack()
	{
		GameDialogs d = Level.Load(4);
		Level.Click("play");
		RadarSystem radar = d.character.GetComponent<RadarSystem>();
		d.Dia_Paused(true);
		Assert.True(d.paused.activeSelf && d.allBG.activeSelf && bar.gamepaused);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(radar.enabled || d.Player.activeSelf);

		// Set by hand so the resume click must clear it; otherwise the false check below would
		// pass without resume doing anything.
		TimeController.isGamePaused = true;
		Level.Click("Button_resume");
		Assert.False(d.paused.activeSelf || TimeController.isGamePaused || bar.gamepaused);
		Assert.True(radar.enabled && d.Player.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);

		// The same pause is undone again, this time through Btn_Resume called directly.
		d.Dia_Paused(true);
		TimeController.isGamePaused = true;
		d.Btn_Resume();
		Assert.False(d.paused.activeSelf || TimeController.isGamePaused || bar.gamepaused);
		Assert.True(radar.enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void SuccessPaysRaisesLevelOpenAndShowsOneAdPerLevel()
	{
		PlayerPrefs.SetInt("myCash", 100);
		PlayerPrefs.SetInt("LevelOpen", 2);
		GameDialogs d = Level.Load(5);
		Level.Click("play");
		int ads = AdMob.interstitialsShown;
		// From 100 cash and LevelOpen 2 on level 5, success gives 600 cash and LevelOpen 4.
		d.Dia_Success();
		Assert.True(d.success.activeSelf && d.allBG.activeSelf && TimeController.isGamePaused);
		Assert.Equal(600, PlayerPrefs.GetInt("myCash"));
		Assert.Equal(4, PlayerPrefs.GetInt("LevelOpen"));
		Assert.False(d.Player.activeSelf || d.joyStick.activeSelf || d.Btns.activeSelf || d.pause.activeSelf);
		Assert.False(d.character.GetComponent<RadarSystem>().enabled);
		// A second call on the same level shows no further ad.
		d.Dia_Success();
		Assert.Equal(ads + 1, AdMob.interstitialsShown);

		// LevelOpen already above the level stays at 9, and the fresh load allows one more ad.
		PlayerPrefs.SetInt("LevelOpen", 9);
		d = Level.Load(5);
		Level.Frames(1);
		d.Dia_Success();
		Assert.Equal(9, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal(ads + 2, AdMob.interstitialsShown);
	}

	[Theory]
	[InlineData("Dia_Failed", "failed")]
	[InlineData("Dia_GameOver", "gameover")]
	[InlineData("Dia_TimesUp", "timesup")]
	public void EachEndDialogShowsItselfAndHidesTheControls(string method, string dialog)
	{
		GameDialogs d = Level.Load(4);
		Level.Click("play");
		// Reflection picks the method and dialog field by name, so one body covers all three end
		// dialogs.
		typeof(GameDialogs).GetMethod(method).Invoke(d, null);
		Assert.True(((GameObject)typeof(GameDialogs).GetField(dialog).GetValue(d)).activeSelf);
		Assert.True(d.allBG.activeSelf && TimeController.isGamePaused);
		Assert.False(d.success.activeSelf);
		Assert.False(d.Player.activeSelf || d.joyStick.activeSelf || d.Btns.activeSelf);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Theory]
	[InlineData("Button_restart", 4)]
	[InlineData("Btn_Restart", 4)]
	[InlineData("Button_main", 0)]
	[InlineData("home", 0)]
	[InlineData("Btn_Main", 0)]
	[InlineData("Button_next", 5)]
	[InlineData("Btn_Next", 2)]
	public void NavigationLoadsItsScene(string button, int scene)
	{
		GameDialogs d = Level.Load(4);
		Level.Frames(1);
		GameObject loading = d.loading;
		// Volume starts at 0 so the click path's restore to 1 is visible.
		AudioListener.volume = 0f;
		// Btn_ methods are called directly and then given one frame, as Level.Click gives a click.
		if (button.StartsWith("Btn_"))
		{
			typeof(GameDialogs).GetMethod(button).Invoke(d, null);
			Level.Frames(1);
		}
		else
		{
			Level.Click(button);
			Assert.Equal(1f, AudioListener.volume);
		}
		Assert.Equal(scene, Application.loadedLevel);
		// A new scene must have brought a new GameDialogs.
		Assert.NotSame(d, LevelScene.dialogs);
		// Only Button_next and Btn_Restart leave the old loading object active.
		Assert.Equal(button == "Button_next" || button == "Btn_Restart", loading.activeSelf);
	}

	[Fact]
	public void RefillUnpausesAndSetsRefillChecker()
	{
		Level.Load(4);
		Level.Frames(1);
		Time.timeScale = 0f;
		// The paused state is set by hand so the refill click alone has to undo it.
		bar.gamepaused = TimeController.isGamePaused = true;
		Level.Click("Button_refill");
		Assert.True(GameDialogs.refillChecker);
		Assert.False(bar.gamepaused || TimeController.isGamePaused);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ExitHidesItsDialogAndQuitsAfterAShortWait()
	{
		GameDialogs d = Level.Load(4);
		Level.Frames(1);
		d.Dia_exit.SetActive(true);
		// The dialog hides at once, but quitting waits, so Engine.quit stays false until a second
		// of frames has run.
		Level.Click("Button_Exit");
		Assert.False(d.Dia_exit.activeSelf);
		Assert.False(Engine.quit);
		Level.Run(1f);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SniperModeSwapsTheHeroForTheSniperAndBack()
	{
		GameDialogs d = Level.Load(4);
		Level.Click("play");
		GameObject hero = d.character, sniper = d.sniper;
		RadarSystem sniperRadar = sniper.transform.GetChild(0).GetComponent<RadarSystem>();
		// Switched off first so that btn_Sniper is what turns it on.
		sniperRadar.enabled = false;
		d.btn_Sniper();
		Assert.True(TimeController.isSniper && distanceMeter.isSniper);
		Assert.Equal(d.sniperPos.transform.position, sniper.transform.position);
		Level.AssertRotation(d.sniperPos.transform.rotation, sniper.transform);
		Assert.True(sniper.activeSelf && sniperRadar.enabled && d.Btn_character.activeSelf);
		Assert.False(hero.activeSelf || d.joyStick.activeSelf || d.Btn_Sniper.activeSelf);
		Assert.Same(sniper, d.Player);
		// In sniper mode this keeps the joystick off but shows the buttons.
		d.DisableVehControls(true);
		Assert.False(d.joyStick.activeSelf);
		Assert.True(d.Btns.activeSelf);

		// btn_Chracter reverses each change and gives Player back to the hero.
		d.btn_Chracter();
		Assert.False(TimeController.isSniper || distanceMeter.isSniper);
		Assert.False(sniper.activeSelf || d.Btn_character.activeSelf);
		Assert.True(hero.activeSelf && hero.GetComponent<RadarSystem>().enabled && d.joyStick.activeSelf && d.Btn_Sniper.activeSelf);
		Assert.Same(hero, d.Player);
	}
}
