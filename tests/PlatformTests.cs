/*
 * Checks the Android bridge using answers set in AndroidJavaObject.answers. Each call that reaches
 * Android is read from its printed "android:" line, and each returned value from its "= " line.
 * The Android runs load level 1 and call platFormInit first, while the desktop run shows that none
 * of the calls reach Android.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Android 的桥：只在 Android 平台上有 Activity
/// </summary>
public class PlatformTests
{
	public PlatformTests()
	{
		Play.fresh();
	}

	[Fact]
	public void launchWaitIsFiveSecondsLessTheLeftTimeNeverBelowZero()
	{
		AndroidJavaObject.answers["internalGetLeftTime"] = 2000f;
		// The left time is in milliseconds: 5 s less 2 s gives 3, while 7000 would give -2 and is
		// held at 0.
		Assert.Contains("android: internalGetLeftTime", Play.run("platform android", "level 1", "send Platform platFormInit"));
		Assert.Equal(3f, Platform.launchWaitTime);
		// reinit clears Platform, so platFormInit runs afresh; the Android platform set earlier
		// still holds.
		Play.reinit(typeof(Platform));
		AndroidJavaObject.answers["internalGetLeftTime"] = 7000f;
		Play.run("send Platform platFormInit");
		Assert.Equal(0f, Platform.launchWaitTime);
	}

	[Fact]
	public void androidCreateStartsBillingOnceTheFakeLoadingIsOver()
	{
		Play.run("platform android", "level 1", "send Platform platFormInit");
		Assert.Equal(string.Empty, Play.run("send Platform onAndroidCreate created"));
		Platform.hasWaitFakeLoadingOver = true;
		// Carriage returns are dropped so the comparison also holds with Windows line endings.
		Assert.Equal("android: startBilling\nandroid: internalHideFakeLoading\n", Play.run("send Platform onAndroidCreate created").Replace("\r", ""));
	}

	[Fact]
	public void adsShowOnceOrWhenReadyAndNeverWithAdFree()
	{
		Play.run("platform android", "level 1", "send Platform platFormInit");
		Assert.Contains("android: internalShowFullScreenSmall", Play.run("send Platform firstScreenShowView"));
		Assert.Equal(string.Empty, Play.run("send Platform firstScreenShowView"));
		Assert.Contains("= False", Play.run("send Platform gameOverScreenShowSmallView"));
		AndroidJavaObject.answers["internalIsFulScreenSmallReady"] = true;
		string output = Play.run("send Platform gameOverScreenShowSmallView");
		Assert.Contains("android: internalShowFullScreenSmallExit", output);
		Assert.Contains("= True", output);
		FileData.adFree = 1;
		// Of the six calls, only the two that return a bool print, both False, and none of them
		// reaches Android.
		Assert.Equal("= False\n= False\n", Play.run("send Platform overScreenShowView", "send Platform closeScreenView", "send Platform showFeatureView 1", "send Platform hideFeatureView", "send Platform gameOverScreenShowSmallView", "send Platform checkScreenViewIsShowing").Replace("\r", ""));
		//去广告不影响其它调用
		Assert.Contains("android: internalMoreGames", Play.run("send Platform showMoreGame"));
	}

	[Fact]
	public void dailyBonusDayIsTheActivitysDayLessOne()
	{
		AndroidJavaObject.answers["internalCanShowBonus"] = true;
		AndroidJavaObject.answers["internalGetDailyBonusDay"] = 3;
		string output = Play.run("platform android", "level 1", "send Platform platFormInit", "send Platform isCanShowBonus", "send Platform getDailyBonusDay");
		Assert.Contains("= True", output);
		Assert.Contains("= 2", output);
		Assert.Contains("android: lockMapFlurrySend map", Play.run("send Platform lockMapFlurrySend map"));
		// A repeat for the same map sends nothing.
		Assert.Equal(string.Empty, Play.run("send Platform lockMapFlurrySend map"));
	}

	[Fact]
	public void desktopReachesNoActivity()
	{
		AndroidJavaObject.answers["internalGetDailyBonusDay"] = 3;
		string output = Play.run("level 1", "send Platform platFormInit", "send Platform firstScreenShowView", "send Platform callBilling 1", "send Platform rate", "send Platform isCanShowBonus", "send Platform getDailyBonusDay");
		// isCanShowBonus and getDailyBonusDay still return False and 0, ignoring the day of 3 set
		// above.
		Assert.Equal("= False\n= 0\n", output.Replace("\r", ""));
		Assert.Null(Platform.currentActivity);
	}
}
