/*
 * Exercises the settings screen from the main menu (level 0) and from the in-game pause (level 1).
 * Each test drives the game with scripted commands through Play.run and checks both the text it
 * returns and live object state. xUnit builds a new instance per test, so the constructor's
 * Play.fresh call gives every test a reset game.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// 设置界面：主菜单里和游戏中
/// </summary>
public class SettingsTests
{
	public SettingsTests()
	{
		Play.fresh();
	}

	[Fact]
	public void menuClicksToggleSaveAndShowTheChoices()
	{
		string output = Play.run("level 0", "send SettingClickUI displayUI 0", "wait 0.3", "click 610 310", "click 460 210", "click 610 210");
		// Splitting on the sound line yields one more piece than there are matches, so three
		// toggle clicks must produce exactly three button sounds.
		Assert.Equal(3, output.Split("audio: play GUI_BUTTON").Length - 1);
		Assert.Contains("audio: stop GUI_BACKGROUND", output);
		//音效关掉以后按钮没有声音
		Assert.DoesNotContain("GUI_BUTTON", Play.run("click 460 310"));
		string screen = Play.run("click 610 310", "screen");
		Assert.Contains("texture GravityButton: choose", screen);
		Assert.Contains("texture MusicButton: soundOff", screen);
		Assert.Contains("texture SoundButton: soundOff", screen);
		Assert.Contains("texture GravityIcon", screen);
		Assert.DoesNotContain("texture HandleIcon", screen);
		//新的一次运行读出同样的存档
		Engine.Reset();
		Play.reinit(typeof(FileData));
		Assert.Equal(new int[]{1, 0, 0}, new int[]{FileData.isUseGravity, FileData.music, FileData.sounds});
		Assert.Contains("texture GravityButton: choose", Play.run("level 0", "send SettingClickUI displayUI 0", "screen"));
	}

	[Fact]
	public void escapeWaitsForDisplayAndIsIgnoredWhileTheStoreIsOpen()
	{
		// Escape is pressed before the 0.6 s wait, so the panel must still be showing.
		Play.run("level 0", "send SettingClickUI displayUI 0", "key Escape", "wait 0.6");
		Assert.True(Engine.Find("Right").activeInHierarchy);
		Play.run("click 750 440", "key Escape", "wait 0.6");
		Assert.False(Play.find<StoreUI>("StoreUI(Clone)").gameObject.activeInHierarchy);
		Assert.True(Engine.Find("Right").activeInHierarchy);
		// Forcing the menu state to setting makes the next Escape take the close path.
		Play.find<MainUI>("MainUI").state = MainUI.STATE.setting;
		Play.run("send SettingClickUI peopleShow", "key Escape");
		// Escape starts the disappear animation, and the panels are only hidden once the 0.6 s
		// wait has passed.
		Assert.Contains("animation Right: RightDisappear", Play.run("screen"));
		Play.run("wait 0.6");
		Assert.False(Engine.Find("Right").activeInHierarchy);
		Assert.False(Engine.Find("Credits").activeInHierarchy);
		Assert.Equal(MainUI.STATE.main, Play.find<MainUI>("MainUI").state);
	}

	[Fact]
	public void creditBackButtonHidesTheCredits()
	{
		Play.run("level 0", "send SettingClickUI peopleShow");
		Assert.True(Engine.Find("Credits").activeInHierarchy);
		Play.run("click 30 430");
		Assert.False(Engine.Find("Credits").activeInHierarchy);
	}

	[Fact]
	public void rideBackReturnsToThePauseMenu()
	{
		// In game, choosing gravity must also clear the pitch-up flag set just before.
		Play.run("level 1", "send SettingClickUI displayUI 1", "set CT_Motor.isPitchUp true", "click 610 310");
		Assert.False(Play.find<CT_Motor>("CT_Motor").isPitchUp);
		Assert.Equal(1, FileData.isUseGravity);
		// Background audio is started first so that the music toggle's stop has something to stop.
		Assert.Contains("audio: stop GUI_BACKGROUND", Play.run("send Audio playSound GUI_BACKGROUND", "click 460 210"));
		//只有在暂停中的设置界面时 Escape 才返回
		Play.run("key Escape");
		Assert.True(Engine.Find("BackButton").activeInHierarchy);
		// Only with the pause menu's setting flag set does Escape leave settings, after which the
		// whole screen is just the pause title.
		string screen = Play.run("set CT_Pause.isInSetting true", "key Escape", "screen");
		Assert.Equal("text PauseMenu: 暂停" + System.Environment.NewLine, screen);
		Play.run("send SettingClickUI displayUI 1", "click 30 30");
		Assert.False(Engine.Find("BackButton").activeInHierarchy);
	}
}
