/*
 * Covers the coin and star bar in the main menu and the store it opens. The constructor seeds 150
 * coins and 7 stars after the reset, so every test starts from known counts.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// 金币栏和它打开的商店
/// </summary>
public class StoreTests
{
	public StoreTests()
	{
		Play.fresh();
		FileData.coinCount = 150;
		FileData.starCount = 7;
	}

	[Fact]
	public void menuBarOpensTheStoreAndItsBackClosesIt()
	{
		// The coin text is followed directly by the star text on the next line.
		Assert.Contains("text CoinText: 150" + System.Environment.NewLine + "text StarText: 7", Play.run("level 0", "screen"));
		Assert.Contains("audio: play GUI_BUTTON", Play.run("click 750 440"));
		CommonClickUI bar = Play.find<CommonClickUI>("Common(Clone)");
		Assert.True(bar.isPurchase);
		string screen = Play.run("screen");
		Assert.Contains("animation AddCoinButton: CubeButtonUnpress", screen);
		Assert.Contains("text StoreCoinText: 150", screen);
		Assert.Contains("texture CoinPack3", screen);
		//商店打开时金币栏的按钮不响应
		Assert.Equal(string.Empty, Play.run("click 750 440"));
		// The count changes while the store is open, so after closing, the bar must show 300
		// rather than the 150 it showed earlier.
		FileData.coinCount = 300;
		Play.run("click 30 430");
		Assert.False(bar.isPurchase);
		screen = Play.run("screen");
		Assert.DoesNotContain("CoinPack", screen);
		Assert.Contains("text CoinText: 300", screen);
	}

	[Fact]
	public void barRefusesWhileTheMenuIsInSetting()
	{
		Play.run("level 0", "set MainUI.state setting");
		Assert.Equal(string.Empty, Play.run("click 750 440"));
		Assert.False(Play.find<CommonClickUI>("Common(Clone)").isPurchase);
		Assert.DoesNotContain("CoinPack", Play.run("screen"));
	}

	[Fact]
	public void androidPackClickReachesPurchaseAndLeavesTheCoins()
	{
		// The platform is set to android and initialised before the store opens, and the pack
		// click is logged for analytics before the purchase call.
		string output = Play.run("platform android", "level 0", "send Platform platFormInit", "click 750 440", "click 270 230");
		Assert.Contains("android: purchaseFlurrySend CoinPack1" + System.Environment.NewLine + "android: purchase 1", output);
		// The purchase request alone does not change the coin count.
		Assert.Equal(150, FileData.coinCount);
		Assert.Contains("text StoreCoinText: 150", Play.run("screen"));
	}
}
