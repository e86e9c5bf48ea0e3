/*
 * Drives the shared add-coin button and the coin and star counters shown on several screens, and
 * opens the store when that button is tapped. findTransform, reached through init, attaches a
 * ClickButton to the coin picture, gives it the cube press animations and points its delegates at
 * this object's handlers, then loads and hides the store. Each handler first asks checkCanTouch,
 * whose answer depends on this UI's sign and the state of the matching screen. isPurchase, set on
 * tap, then mutes the handlers while the store is open.
 */
using UnityEngine;

/// <summary>
/// 通用按钮的UI
/// </summary>
public class CommonClickUI : BaseUILogic
{
	/// <summary>
	/// 标识金币
	/// </summary>
	public GUIText coinText;
	/// <summary>
	/// 显示星星
	/// </summary>
	public GUIText starText;
	/// <summary>
	/// Add按钮
	/// </summary>
	public GUITexture addCoinPic;
	/// <summary>
	/// ClickButton
	/// </summary>
	public ClickButton addCoinButton;
	public Controler controler;
	public MainUI mainUi;
	public LoadingUI loadingUi;
	public ChooseLevelDisplay chooseLevelDisplay;
	public GarageDisplayUI garageDisplayUi;
	public Audio myAudio;
	/// <summary>
	/// 按钮所在界面的标识
	/// </summary>
	public int sign;	
	/// <summary>
	/// False表示没有操作打开商店界面
	/// </summary>
	public bool isPurchase;
	
	//商店界面的标识对象
	public GameObject storeObj;
	//商店界面的脚本组件
	public StoreUI storeUi;
	/// <summary>
	/// 显示当前的金币和星星数目
	/// </summary>
	public void display()
	{
		// Shows the totals held in FileData.
		display(FileData.coinCount, FileData.starCount);
	}
	
	/// <summary>
	/// 显示界面
	/// </summary>
	/// <param name='coinCount'>
	/// 要显示的金币数目
	/// </param>
	/// <param name='starCount'>
	/// 要显示的星星数目
	/// </param>
	public void display(int coinCount, int starCount)
	{
		// Appending string.Empty turns the int into text, e.g. 120 becomes "120".
		coinText.text = coinCount + string.Empty;
		starText.text = starCount + string.Empty;
	}

	public override void findTransform()
	{
		addCoinButton = addCoinPic.gameObject.AddComponent<ClickButton>();
		// This is the button's own sign; checkCanTouch tests the sign field of this UI instead.
		addCoinButton.sign = 40;
		commonCubeButtonAnimationSet(addCoinButton);
		commonClickButtonDelegateSet(addCoinButton);
		
		//拿到商店的组件
		getStoreUI();
	}
	
	/// <summary>
	/// 拿到商店的组件
	/// </summary>
	public void getStoreUI()
	{
		// The store is loaded and instantiated once; later calls reuse it.
		if (storeObj == null)
		{
			storeObj = Func.resourceLoad("GUI/Common/StoreUI");
			storeObj = Instantiate(storeObj) as GameObject;
			storeUi = storeObj.GetComponent<StoreUI>();
			storeUi.init();
			storeUi.commonClickUi = this;
			// Kept inactive until commonTapButton shows it.
			this.storeObj.gameObject.SetActiveRecursively(false);
		}
	}
	
	public override bool commonTouchButton(BaseButton obj)
	{
		//检查是否能按
		if (checkCanTouch() == false || isPurchase)
		{
			// Returns true even when blocked, so ClickButton still enters TOUCH; the tap handler
			// repeats the check.
			return true;
		}
		//播放动画
		if (!obj.animation.IsPlaying(obj.pressAnimationStr))
		{
			obj.animation.Play(obj.pressAnimationStr);
		}
		//播放声音
		if (controler != null)
		{
			// Audio comes from the first non-null screen reference in this order; if none of the
			// first four is set, chooseLevelDisplay must be.
			myAudio = controler.myAudio;
		}
		else if (mainUi != null)
		{
			myAudio = mainUi.myAudio;
		}
		else if (loadingUi != null)
		{//注意做这种查找的时候，有的时候因为太深在查找的时候要用到函数来查找
			myAudio = loadingUi.mainUi.myAudio;
		}
		else if (garageDisplayUi != null)
		{
			myAudio = garageDisplayUi.mainUI.myAudio;
		}
		else
		{
			myAudio = chooseLevelDisplay.mainUI.myAudio;
		}
		myAudio.playSound(Audio.STATE_AUDIO_NAME.GUI_BUTTON);
		return true;
	}
	
	public override void commonTapButton(BaseButton obj)
	{
		//检查能不能触发
		if (checkCanTouch() == false || isPurchase)
		{
			return;
		}
		//随后的离开因 isPurchase 不再响应，这里先弹起按钮
		obj.animation.Play(obj.unPressAnimationStr);
		// Blocks touch, tap and leave here until isPurchase is cleared elsewhere.
		isPurchase = true;
		//激活商店的对象
		this.storeUi.gameObject.active = true;
		this.storeUi.displayStoreUi();
	}
	
	public override void commonLeaveButton(BaseButton obj)
	{
		if (checkCanTouch() == false || isPurchase)
		{
			return;
		}
		obj.animation.Play(obj.unPressAnimationStr);
	}
	
	public override void commonDragButton(BaseButton obj)
	{
		
	}
	
	/// <summary>
	/// 判断该按钮是否能被触发
	/// </summary>
	public bool checkCanTouch()
	{
		// Signs 41 to 46 gate the button on the matching screen's state; any other value, e.g. 0
		// or 40, returns true.
		if (sign == 41)
		{
			if (controler.resultClickUI.resultState == ResultClickUI.STATE.accountListShow
			    || controler.resultClickUI.resultState == ResultClickUI.STATE.lastUIShow)
			{
				return true;
			}
			return false;
		}
		if (sign == 43)
		{
			// Sign 43 is blocked while the main menu shows any of these four overlays.
			if (mainUi.state == MainUI.STATE.bounds
			    || mainUi.state == MainUI.STATE.setting
			    || mainUi.state == MainUI.STATE.exit
			    || mainUi.state == MainUI.STATE.tips)
			{
				return false;
			}
			return true;
		}
		if (this.sign == 44)
		{
			if (chooseLevelDisplay.chooseLevelList.myState == ChooseLevelList.STATE.hide)
			{
				return true;
			}
			return false;
		}
		if (this.sign == 45)
		{
			//该按钮一直可以触发
			return true;
		}
		if (this.sign == 46)
		{
			//该按钮一直可以触发
			return true;
		}
		if (this.sign == 42)
		{
			
			// Sign 42 is blocked while dieClickUI.isLimit is true.
			if (controler.dieClickUI.isLimit == true)
			{
				return false;
			}
			return true;
		}
		return true;
	}
	
	public void setSign(int sign)
	{
		this.sign = sign;
	}
}
