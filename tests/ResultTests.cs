/*
 * Checks the result screen after level 1 loads with 100 coins and missions 0 and 1 done, reading
 * the screen listing and the UI's fields. statistics fills one level's counters and builds the
 * account list. The tests then follow the counting display and its skip, the last screen with
 * missions, stars and tips, the locked next button, rating, the mission and loading screens, and
 * reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// 结算界面：按游戏中缺席的部分调用的顺序
/// </summary>
public class ResultTests
{
	/// <summary>
	/// The lines sum to 1074, and 358 is half of 716, the sum of the ten lines above it, which
	/// matches the 0.5 bonus.
	/// </summary>
	private static readonly string[] LINES = new string[]{"无损伤 160", "获得金币道具 : 3 24", "前滚翻 : 5 80", "总的前滚翻 : 5 40", "前滚翻720度 : 1 36", "前滚翻1080度 : 1 60", "总的腾空时间 : 5s 16", "总的氮气时间 : 5s 20", "完成关卡 200", "星星奖励 80", "每日加成奖励 : +50% 358"};

	public ResultTests()
	{
		Play.fresh();
		FileData.coinCount = 100;
		Play.run("level 1");
		// States follow ResultCount.MENT: 1 means done, 2 means just done, and 0 means not done.
		result.controler.ct_result.completeSituation = new int[]{1, 2, 0};
	}

	private ResultDisplayUI result
	{
		get { return Play.find<ResultDisplayUI>("ResultDisplayUI"); }
	}

	private ResultClickUI.STATE state
	{
		get { return result.controler.resultClickUI.resultState; }
	}

	//一关的统计：第二个大关，无重试，用时 125 秒，刷新了通关用时记录
	private void statistics()
	{
		GameData.bigMapIndex = 1;
		GameData.addBounds = 0.5f;
		GamingStorageData.checkPointReachTime = 125;
		GamingStorageData.checkPointGetCoinCount = 3;
		for (int index = 0; index < 5; index++)
		{
			GamingStorageData.checkPointPickUpCoin.Add(new GameObject("Coin"));
		}
		GamingStorageData.checkPointForwardRotationCount = 5;
		GamingStorageData.checkPointForwardRotationCountOnce.AddRange(new int[]{2, 3});
		GamingStorageData.checkPointReachInAirTime = 6;
		GamingStorageData.checkPointUseFlamePushTime = 7;
		// The completion-time record adds 50 coins beyond the listed lines.
		result.controler.ct_result.isFlushCompleteTime = true;
		Play.run("send ResultDisplayUI createResultAccountList");
	}

	private List<string> lines()
	{
		List<string> result = new List<string>();
		foreach (AccountUnit unit in this.result.accountList)
		{
			result.Add(unit.text.text + " " + unit.destribe.text);
		}
		return result;
	}

	[Fact]
	public void statisticsGiveTheirLinesAndTheSumIsSaved()
	{
		statistics();
		Assert.Equal(LINES, lines());
		// 1074 from the lines plus 50 for the record makes 1124, and adding the starting 100 gives
		// 1224; the reload shows the total was written to the prefs file.
		Assert.Equal(1224, FileData.coinCount);
		Engine.Reset();
		Play.reinit(typeof(FileData));
		Assert.Equal(1224, FileData.coinCount);
	}

	[Fact]
	public void displayCountsTheLinesUpToTheSum()
	{
		FileData.starCount = 10;
		result.controler.ct_result.getStarCount = 1;
		statistics();
		string screen = Play.run("send ResultDisplayUI displayUI", "screen");
		Assert.Contains("text TimeSpend: 02:05", screen);
		Assert.Contains("text RetryCount: 0", screen);
		// The bar already shows the new total, and the stars read 9: the saved 10 less the one new
		// star.
		Assert.Contains("text CoinText: 1224" + Environment.NewLine + "text StarText: 9", screen);
		List<ResultClickUI.STATE> states = new List<ResultClickUI.STATE>{state};
		List<string> counts = new List<string>();
		string output = string.Empty;
		// 400 frames of 0.02 s, 8 s in all, recording each change of state and each new earned
		// value.
		for (int frame = 0; frame < 400; frame++)
		{
			output += Play.run("wait 0.02");
			if (state != states[states.Count - 1])
			{
				states.Add(state);
			}
			if (!counts.Contains(result.crashEarned.text))
			{
				counts.Add(result.crashEarned.text);
			}
		}
		Assert.Equal(new ResultClickUI.STATE[]{ResultClickUI.STATE.accountListDisplaying, ResultClickUI.STATE.wait, ResultClickUI.STATE.accountListShow}, states);
		Assert.Equal("1124", result.crashEarned.text);
		// More distinct values than the 11 lines plus the starting text shows that the total
		// counts up through values in between.
		Assert.True(counts.Count > LINES.Length + 1);
		Assert.Contains("audio: play UI_NUMBERADD", output);
		Assert.Contains("texture TimeSpendRecord", Play.run("screen"));
	}

	[Fact]
	public void skipBringsTheSameSumAndThenTheBarOpens()
	{
		statistics();
		Play.run("send ResultDisplayUI displayUI", "wait 1.2");
		//结算列表显示中，金币栏的 + 不响应
		Assert.DoesNotContain("GUI_BUTTON", Play.run("click 750 440"));
		Assert.False(result.commonClickUI.isPurchase);
		// Skipping ends on the same 1124 and in the showing state, after which the same click
		// opens the purchase.
		Play.run("send ResultDisplayUI skipAccountListDisplay", "wait 1.5");
		Assert.Equal("1124", result.crashEarned.text);
		Assert.Equal(ResultClickUI.STATE.accountListShow, state);
		Play.run("click 750 440");
		Assert.True(result.commonClickUI.isPurchase);
	}

	[Fact]
	public void lastScreenShowsMissionsStarsOneAfterAnotherAndBlinks()
	{
		string screen = Play.run("send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "screen");
		// Missions 0 and 1 show as done and 2 as not done; the stars appear one at a time, the
		// second animating in by 0.5 s, and a third never shows.
		Assert.Contains("text LevelDisplay: 关卡 1 :", screen);
		Assert.Contains("texture MissionIsDone0: missionDone", screen);
		Assert.Contains("texture MissionIsDone1: missionDone", screen);
		Assert.Contains("texture MissionIsDone2: missionUndone", screen);
		Assert.Contains("texture Star0", screen);
		Assert.DoesNotContain("texture Star1", screen);
		screen = Play.run("wait 0.5", "screen");
		Assert.Contains("animation Star1: StarAdd", screen);
		Assert.DoesNotContain("texture Star2", screen);
		//刚完成的任务闪烁
		Assert.DoesNotContain("text MissionText1", screen);
		Assert.Contains("text MissionText0: 到达终点", screen);
		// Mission 1, which was just completed, is hidden at 0.5 s and shown again at 0.7 s.
		Assert.Contains("text MissionText1: 不重试通关", Play.run("wait 0.2", "screen"));
		Assert.Equal(ResultClickUI.STATE.lastUIShow, state);
	}

	[Fact]
	public void teachModeShowsTheTwoTips()
	{
		GameData.isTeach = true;
		string screen = Play.run("send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "screen");
		// The tips are numbered 1 and 2, and the level label and menu button are left out.
		Assert.Contains("text TipsText0: 1." + Tips.tipsArray[Tips.tipOne], screen);
		Assert.Contains("text TipsText1: 2." + Tips.tipsArray[Tips.tipTwo], screen);
		Assert.Contains("text NextButtonText: 继续", screen);
		Assert.DoesNotContain("LevelDisplay", screen);
		Assert.DoesNotContain("MenuButton", screen);
		Assert.Equal(ResultClickUI.STATE.lastUIShow, state);
	}

	[Fact]
	public void nextButtonIsLockedWithTooFewStars()
	{
		//第一章第 10 关要 mapLockStar + 20，其它章第 5 关要 + 10
		foreach (int[] level in new int[][]{new int[]{0, 9, 19, 20}, new int[]{1, 4, 39, 40}})
		{
			GameData.bigMapIndex = level[0];
			GameData.smallMapIndex = level[1];
			FileData.starCount = level[2];
			string screen = Play.run("send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "screen");
			Assert.False(result.isNext);
			// Chapter 0, level 10 needs 0 + 20 = 20 stars, so 19 falls short; chapter 1, level 5
			// needs 30 + 10 = 40, so 39 falls short.
			Assert.Equal(level[3], result.mustStarCount);
			Assert.Contains("texture NextButton: nextButtonLocked", screen);
			Assert.Equal("black", result.nextButtonText.material.name);
			// reset runs before the next case so the screen starts over.
			Play.run("send ResultDisplayUI reset");
		}
	}

	[Fact]
	public void newMotorTipShowsOnceAndNewLevelTipAfter()
	{
		FileData.coinCount = 20000;
		string screen = Play.run("send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "screen");
		Assert.Contains("text TipsContent: 解锁新的摩托车!", screen);
		Assert.Contains("animation TipsBackground: TipsDisappear", screen);
		// The state stays at tips until the tip disappears, somewhere between 1.5 and 1.7 s.
		Assert.Equal(ResultClickUI.STATE.tips, state);
		Assert.Contains("TipsContent", Play.run("wait 1.5", "screen"));
		Assert.DoesNotContain("TipsContent", Play.run("wait 0.2", "screen"));
		Assert.Equal(ResultClickUI.STATE.lastUIShow, state);
		// Both reminders are stored as 2, and this first success is not counted.
		string saved = File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS"));
		Assert.Contains("remindBuyNewBike=2", saved);
		Assert.Contains("garageIsNew=2", saved);
		Assert.Equal(0, GameData.successCount);
		//已经提醒过：不再提示，计入成功次数
		Assert.DoesNotContain("TipsContent", Play.run("send ResultDisplayUI reset", "send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "screen"));
		Assert.Equal(1, GameData.successCount);
		result.controler.ct_result.isLockNewLevel = true;
		// The new-level tip still shows after the motor reminder, and it too leaves the success
		// count at 1.
		Assert.Contains("text TipsContent: 解锁新的关卡!", Play.run("send ResultDisplayUI reset", "send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "screen"));
		Assert.Equal(1, GameData.successCount);
	}

	[Fact]
	public void rateShowsAndHides()
	{
		Assert.Contains("text Rate", Play.run("send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "send ResultDisplayUI displayRate", "screen"));
		Assert.Equal(ResultClickUI.STATE.rate, state);
		// Showing the rating saves isRate=1 right away.
		Assert.Contains("isRate=1", File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS")));
		Assert.DoesNotContain("text Rate", Play.run("send ResultDisplayUI unDisplayRate", "screen"));
		Assert.Equal(ResultClickUI.STATE.lastUIShow, state);
	}

	[Fact]
	public void missionDisplayThenLoadingAfterTwoSecondsOrLessOnASmallScreen()
	{
		foreach (float time in new float[]{2, 0.4f})
		{
			// The times checked are 2 s and, on a small screen, 0.4 s: 0.1 s before each, only the
			// mission screen is listed, and at that time only the loading screen.
			GameData.isSmallScreen = time < 1;
			string screen = Play.run("send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "send ResultDisplayUI missionDisplay 0", "wait " + (time - 0.1f).ToString(System.Globalization.CultureInfo.InvariantCulture), "screen");
			Assert.Equal("text MissionScreen: 下一关的任务" + Environment.NewLine, screen);
			Assert.Equal("text LoadingScreen: 加载中..." + Environment.NewLine, Play.run("wait 0.1", "screen"));
			// Reloading the level clears the screens before the next case.
			Play.run("level 1");
		}
	}

	[Fact]
	public void resetMakesTheNextResultTheSame()
	{
		statistics();
		result.controler.ct_result.isFlushRetryCount = true;
		Play.run("send ResultDisplayUI displayUI", "wait 8", "send ResultDisplayUI jumpToLast", "wait 1", "send ResultDisplayUI reset");
		Assert.DoesNotContain("Star", Play.run("screen"));
		// After a full display, reset removes the stars and the blink component and leaves mission
		// text 1 enabled.
		Assert.Null(result.missionText[1].GetComponent<MissionCompleteDisplay>());
		Assert.True(result.missionText[1].enabled);
		//第二关没有刷新记录
		result.controler.ct_result.isFlushCompleteTime = false;
		result.controler.ct_result.isFlushRetryCount = false;
		Play.run("send ResultDisplayUI createResultAccountList");
		Assert.Equal(LINES, lines());
		string screen = Play.run("send ResultDisplayUI displayUI", "wait 1.2", "send ResultDisplayUI skipAccountListDisplay", "wait 1.5", "screen");
		// Without either record, the same lines give only 1074.
		Assert.Equal("1074", result.crashEarned.text);
		Assert.DoesNotContain("Record", screen);
		// The stars show again on the next last screen.
		Assert.Contains("texture Star0", Play.run("send ResultDisplayUI displayUI", "send ResultDisplayUI jumpToLast", "screen"));
	}
}
