/*
 * Checks that a level's cash item appears only once the shared kill count reaches that level's
 * number, that level 5 never shows it, and that setting the unlock flag shows success after a
 * per-level wait, pays 500 once and shows one ad. Each test loads through Level.Load, then
 * alternates 30-per-second frames with writes to heroattack's static fields.
 */
using UnityEngine;
using Xunit;

public class CashItemTests
{
	[Theory]
	[InlineData(4, 3)]
	[InlineData(8, 4)]
	[InlineData(10, 5)]
	[InlineData(17, 3)]
	public void CashShowsAtTheLevelsKillCount(int level, int kills)
	{
		GameObject cash = Level.Load(level).GetComponent<CashItem>().cash;
		// Kills left from an earlier level are cleared at the start.
		heroattack.EnemyCount = kills;
		Level.Frames(1);
		Assert.False(cash.activeSelf);
		// One below the target must keep it hidden; for level 8 that is 3 kills.
		heroattack.EnemyCount = kills - 1;
		Level.Frames(1);
		Assert.False(cash.activeSelf);
		// Only reaching the exact count after start-up shows it.
		heroattack.EnemyCount = kills;
		Level.Frames(1);
		Assert.True(cash.activeSelf);
	}

	[Fact]
	public void CashStaysHiddenOnALevelWithoutAReward()
	{
		GameObject cash = Level.Load(5).GetComponent<CashItem>().cash;
		// Raising the count one per frame up to 5 passes every value, and none of them may show
		// cash here.
		for (int kills = 1; kills <= 5; kills++)
		{
			Level.Frames(1);
			heroattack.EnemyCount = kills;
		}
		Level.Frames(1);
		Assert.False(cash.activeSelf);
	}

	[Theory]
	[InlineData(15, 1.5f)]
	[InlineData(16, 2.5f)]
	public void UnlockingBringsSuccessAfterItsWaitAndPaysOnce(int level, float wait)
	{
		// Starting from 0 makes the 500 checked below the whole payout.
		PlayerPrefs.SetInt("myCash", 0);
		GameDialogs d = Level.Load(level);
		Level.Frames(1);
		Transform lockChild = d.GetComponent<CashItem>().dummylock.transform.GetChild(1);
		int ads = AdMob.interstitialsShown;
		heroattack.unlock = 1;
		// The cast drops the fraction, so for wait 1.5 it is 30 frames (1 s, too soon) and then 60
		// (2 s, shown); for 2.5 it is 2 s and then 3 s.
		Level.Frames(30 * (int)wait);
		Assert.False(d.success.activeSelf);
		Level.Frames(30);
		Assert.True(d.success.activeSelf);
		Assert.Equal(500, PlayerPrefs.GetInt("myCash"));
		Assert.Equal(ads + 1, AdMob.interstitialsShown);
		// On 16 the lock's second child turns 10 degrees each frame while unlock is 1.
		float turned = level == 16 ? -10f * 30 * ((int)wait + 1) : 0f;
		// For level 16 this is 3 × 30 frames at -10 degrees, so -900 degrees.
		Level.AssertRotation(Quaternion.Euler(0f, turned, 0f), lockChild);
	}
}
