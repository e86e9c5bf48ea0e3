/*
 * Runs the coin store screen. findTransform gives each coin-pack picture a ClickButton whose sign
 * is 50 plus its index, gives the back picture sign 49, and passes every button to the base
 * class's animation and delegate setters. A press plays the pressed animation and the button
 * sound. Tapping sign 49, or pressing Escape, closes the store, clears the purchase flag and
 * redisplays the shared click UI. Any other tap reports the pack's name and bills pack number sign
 * minus 50.
 */
using UnityEngine;

/// <summary>
/// 商店界面，金币栏的 + 打开
/// </summary>
public class StoreUI : BaseUILogic
{
	//后退按钮的标识，金币包从 50 开始
	private const int BACK_SIGN = 49;
	private const int PACK_SIGN = 50;

	public CommonClickUI commonClickUi;
	//金币包的图片
	public GUITexture[] packPics;
	//后退按钮的图片
	public GUITexture backPic;
	//玩家的金币
	public GUIText coinText;

	public override void findTransform()
	{
		for (int index = 0; index < packPics.Length; index++)
		{
			ClickButton packButton = packPics[index].gameObject.AddComponent<ClickButton>();
			packButton.sign = PACK_SIGN + index;
			commonCubeButtonAnimationSet(packButton);
			commonClickButtonDelegateSet(packButton);
		}
		ClickButton backButton = backPic.gameObject.AddComponent<ClickButton>();
		backButton.sign = BACK_SIGN;
		commonPauseButtonAnimationSet(backButton);
		commonClickButtonDelegateSet(backButton);
	}

	/// <summary>
	/// 显示商店
	/// </summary>
	public void displayStoreUi()
	{
		gameObject.SetActiveRecursively(true);
		coinText.text = FileData.coinCount + string.Empty;
	}

	/// <summary>
	/// 关闭商店，刷新金币栏
	/// </summary>
	public void unDisplayStoreUi()
	{
		commonClickUi.isPurchase = false;
		commonClickUi.display();
		gameObject.SetActiveRecursively(false);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			unDisplayStoreUi();
		}
	}

	public override bool commonTouchButton(BaseButton obj)
	{
		obj.animation.Play(obj.pressAnimationStr);
		commonClickUi.myAudio.playSound(Audio.STATE_AUDIO_NAME.GUI_BUTTON);
		return true;
	}

	public override void commonTapButton(BaseButton obj)
	{
		if (obj.sign == BACK_SIGN)
		{
			unDisplayStoreUi();
			return;
		}
		//购买金币包
		Platform.purchaseFlurrySend(obj.name);
		// The third picture has sign 52 and so bills pack 2.
		Platform.callBilling(obj.sign - PACK_SIGN);
	}

	public override void commonLeaveButton(BaseButton obj)
	{
		obj.animation.Play(obj.unPressAnimationStr);
	}

	public override void commonDragButton(BaseButton obj)
	{

	}
}
