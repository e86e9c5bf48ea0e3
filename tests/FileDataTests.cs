/*
 * Works on a fresh, empty prefs file and checks both the first-start defaults and the values that
 * survive a reload.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// 存档：第一次启动的默认值，保存后再读出
/// </summary>
public class FileDataTests
{
	public FileDataTests()
	{
		Play.fresh();
	}

	[Fact]
	public void firstStartHasMusicSoundsAndFirstMotor()
	{
		Assert.Equal(new int[]{1, 1, 1, 0, 0}, new int[]{FileData.music, FileData.sounds, FileData.haveMotor, FileData.coinCount, FileData.isUseGravity});
	}

	[Fact]
	public void savedValuesAreReadBack()
	{
		FileData.coinCount = 1234;
		FileData.saveCoin();
		FileData.isUseGravity = 1;
		FileData.saveIsUseGravity();
		FileData.music = 0;
		FileData.saveMusic();
		FileData.sounds = 0;
		FileData.saveSound();
		FileData.remindBuyNewBike = 6;
		FileData.saveRemindBuyNewBike();
		//不保存的值不会留下
		FileData.starCount = 9;
		// Reset and reload read the prefs file again, so starCount, which was set but never saved,
		// comes back as 0.
		Engine.Reset();
		Play.reinit(typeof(FileData));
		Assert.Equal(new int[]{1234, 1, 0, 0, 6, 0}, new int[]{FileData.coinCount, FileData.isUseGravity, FileData.music, FileData.sounds, FileData.remindBuyNewBike, FileData.starCount});
	}
}
