/*
 * Runs the settings panel: control mode (handle or gravity), music, sound effects, a credits list
 * and a back button, on the main menu (loadedLevel 0) and in game (loadedLevel 1). findTransform
 * gives each picture a PauseButtonAnimation and a ClickButton with its own sign and routes their
 * delegates to the handlers here. commonTapButton switches on that sign, updates and saves
 * FileData, then repaints through setSettingUI. displayUI and unDisplayUI show and hide the panel;
 * isDisplay lets Escape close it.
 */
using UnityEngine;

public class SettingClickUI : BaseUILogic
{
	//控制器
	public Controler controler;
	//主菜单
	public MainUI mainUi;
	/// <summary>
	/// 标识右边的背景
	/// </summary>	
	public GameObject right;
	/// <summary>
	/// 标识按钮
	/// </summary>
	public GameObject signObj; 
	public int level;
	/// <summary>
	/// 后退按钮
	/// </summary>
	public GUITexture backButtonPic;
	/// <summary>
	/// 重力
	/// </summary>
	public GUITexture gravityButtonPic;
	/// <summary>
	/// 控制
	/// </summary>
	public GUITexture handleButtonPic;
	/// <summary>
	/// 声音
	/// </summary>
	public GUITexture soundButtonPic;
	/// <summary>
	/// 音乐
	/// </summary>
	public GUITexture musicButtonPic;
	/// <summary>
	/// 致谢名单返回按键
	/// </summary>	
	public GUITexture creditBackPic;	
	
	/// <summary>
	/// 致谢名单返回按键
	/// </summary>
	public ClickButton creditBackButton;
	/// <summary>
	/// 手柄按键
	/// </summary>
	public ClickButton handleButton;
	/// <summary>
	/// 重力按键
	/// </summary>
	public ClickButton gravityButton;
	/// <summary>
	/// 声音按键
	/// </summary>
	public ClickButton soundButton;
	/// <summary>
	/// 音乐按键
	/// </summary>
	public ClickButton musicButton;
	/// <summary>
	/// 后退按钮
	/// </summary>
	public ClickButton backButton;
	/// <summary>
	/// 标识重力图标
	/// </summary>
	public GameObject gravityPic;
	/// <summary>
	/// 标识按键图标
	/// </summary>
	public GameObject buttonClickPic;
	/// <summary>
	/// 设置界面的背景图
	/// </summary>
	public GameObject bounds;

	//两个重力字体
	public GUIText gravityText;

	//蓝色字体
	public GUIText handleText;
	
	//黑色Material
	public Material blackMaterial;
	//蓝色Material
	public Material blueMaterial;
	
	//手柄图片标识
    public Texture[] handlePic = new Texture[2];
	//声音的图片标识
	public Texture[] soundPic = new Texture[2];
	/// <summary>
	/// true表示是否显示界面
	/// </summary>
	public bool isDisplay;
	/// <summary>
	/// 音效
	/// </summary>
	public Audio myAudio;
	
	//致谢名单
	public GameObject peopleObj;
	//标识是否显示列表界面
	public bool isShowPeople;
	//标识致谢界面显示的次数
	private int seeCreditCount = 1;

	private void Start()
	{
		//只有主界面的时候
		if (Application.loadedLevel == 0)
		{
			// Only on the main menu does the panel set itself up at start.
			init();
		}
	}
	

	private void Update()
	{
		//按下Esc按键的时候
		if (isDisplay)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				//主菜单
				if (Application.loadedLevel == 0 && mainUi.commonClickUI.isPurchase == false)
				{
					// On the main menu Escape closes the panel unless the store is open; in game
					// only while the pause screen reports isInSetting.
					unDisplayUI();
				}
				//游戏中暂停返回
				if (Application.loadedLevel == 1 && controler.ct_pause.isInSetting == true)
				{
					unDisplayUI();
				}
			}
		}
	}
	
	public override void findTransform()
	{
		//监听重力按钮的动画
		gravityButtonPic.gameObject.AddComponent<PauseButtonAnimation>();
		//游戏中重力
		gravityButton = gravityButtonPic.gameObject.AddComponent<ClickButton>();
		gravityButton.sign = 60;
		// commonButtonSet gives pause-style press clips; music and sound below get cube clips
		// instead.
		commonButtonSet(this.gravityButton);
		
		// The credits back button exists only on the main menu; in game creditBackButton stays
		// unset.
		if (Application.loadedLevel == 0)
		{
			//监听致谢界面返回
			creditBackPic.gameObject.AddComponent<PauseButtonAnimation>();
			creditBackButton = creditBackPic.gameObject.AddComponent<ClickButton>();
			creditBackButton.sign = 67;
			commonButtonSet(this.creditBackButton);
		}

		//主菜单

		//监听控制按钮的动画
		handleButtonPic.gameObject.AddComponent<PauseButtonAnimation>();
		//主菜单控制
		handleButton = handleButtonPic.gameObject.AddComponent<ClickButton>();
		handleButton.sign = 61;
		commonButtonSet(this.handleButton);

		//监听后退按钮的动画
		backButtonPic.gameObject.AddComponent<PauseButtonAnimation>();
		//主菜单后退按扭
		backButton = backButtonPic.gameObject.AddComponent<ClickButton>();
		backButton.sign = 65;
		commonButtonSet(this.backButton);
		
		//监听音乐按钮的动画
		musicButtonPic.gameObject.AddComponent<PauseButtonAnimation>();
		//主菜单音乐
		musicButton = musicButtonPic.gameObject.AddComponent<ClickButton>();
		musicButton.sign = 62;
		commonCubeButtonAnimationSet(this.musicButton);
		commonClickButtonDelegateSet(this.musicButton);
		//监听声音按钮的动画
		soundButtonPic.gameObject.AddComponent<PauseButtonAnimation>();
		//主菜单声音
		soundButton = soundButtonPic.gameObject.AddComponent<ClickButton>();
		soundButton.sign = 63;
		commonCubeButtonAnimationSet(this.soundButton);
		commonClickButtonDelegateSet(this.soundButton);
	}
	
	/// <summary>
	/// 按钮公共设置
	/// </summary>
	/// <param name='clickButton'>
	/// Click button.
	/// </param>
	public void commonButtonSet(ClickButton clickButton)
	{
		commonPauseButtonAnimationSet(clickButton);
		commonClickButtonDelegateSet(clickButton);
	}
	
	public override bool commonTouchButton(BaseButton obj)
	{
		//检查是否可触发该按钮
		if (Application.loadedLevel == 0)
		{
			if (mainUi.commonClickUI.isPurchase == true)
			{
				// Returns true though blocked, so the button still enters TOUCH; tap and leave
				// repeat the check.
				return true;
			}
		}
		//播放按钮按时的动画
		if (!obj.gameObject.GetComponent<PauseButtonAnimation>().isPlayAnimation(obj.pressAnimationStr))
		{
			obj.gameObject.GetComponent<PauseButtonAnimation>().playAnimation(obj.pressAnimationStr);
			
		}
		//播放音效
		if (myAudio == null)
		{
			// The audio source is chosen once and then reused.
			if (controler != null)
			{
				myAudio = controler.myAudio;
			}
			else
			{
				myAudio = mainUi.myAudio;
			}
		}
		myAudio.playSound(Audio.STATE_AUDIO_NAME.GUI_BUTTON);
		return true;
	}
	
	public override void commonTapButton(BaseButton obj)
	{
		//检查是否可以触发按钮事件
		if (Application.loadedLevel == 0)
		{
			if (mainUi.commonClickUI.isPurchase == true)
			{
				return;
			}
		}
		//点击哪个按钮
		switch (obj.sign)
		{
		case 65:
			//设置界面的后退按钮
			unDisplayUI();
			break;
		case 61:
			//设置界面的控制类型-（手柄按钮）
			FileData.isUseGravity = 0;
			FileData.saveIsUseGravity();
			//游戏中按钮的动画变位
			if (Application.loadedLevel == 1)
			{
				//计算（游戏中的计算）
				controler.ct_motor.isPitchUp = false;
				controler.ct_motor.isPitchUp = false;
			}
			setSettingUI(true);
			break;
		case 60:
			//设置界面的重力类型-（重力按钮）
			FileData.isUseGravity = 1;
			FileData.saveIsUseGravity();
			//游戏中按钮的动画变位
			if (Application.loadedLevel == 1)
			{
				//计算（游戏中的计算）
				controler.ct_motor.isPitchUp = false;
				controler.ct_motor.isPitchUp = false;
			}
			setSettingUI(true);
			break;
		case 62:
			
			// Turning music on starts the background track only outside level 1; turning it off
			// stops it through controler in game, through mainUi elsewhere.
			if (FileData.music == 0)
			{
				FileData.music = 1;//设置为播放音乐状态
				if (Application.loadedLevel != 1)
				{
					mainUi.myAudio.playSound(Audio.STATE_AUDIO_NAME.GUI_BACKGROUND);
				}
			}
			else
			{
				FileData.music = 0;
				if (Application.loadedLevel == 1)
				{
					controler.myAudio.stopSound(Audio.STATE_AUDIO_NAME.GUI_BACKGROUND);
				}
				else
				{
					mainUi.myAudio.stopSound(Audio.STATE_AUDIO_NAME.GUI_BACKGROUND);
				}
			}
			//存储音乐设置
			FileData.saveMusic();
			setSettingUI(false);
			break;
		case 63:
			if (FileData.sounds == 0)
			{
				FileData.sounds = 1;//设置为播放音效状态
			}
			else
			{
				FileData.sounds = 0;
			}
			FileData.saveSound();
			setSettingUI(false);
			break;
		case 66:
			// 66 shows the credits list; 67, its back button, hides it.
			peopleShow();
			break;
		case 67:
			peopleHide();
			break;
		}
	}
	
	/// <summary>
	/// 显示致谢名单界面
	/// </summary>
	public void peopleShow()
	{
		isShowPeople = true;
		peopleObj.SetActiveRecursively(true);
		this.seeCreditCount++;
	}
	
	/// <summary>
	/// 隐藏致谢名单界面
	/// </summary>
	public void peopleHide()
	{
		isShowPeople = false;
		peopleObj.SetActiveRecursively(false);
	}
	
	public override void commonLeaveButton(BaseButton obj)
	{
		//检查是否可以触发按钮事件
		if (Application.loadedLevel == 0)
		{
			if (mainUi.commonClickUI.isPurchase == true)
			{
				return;
			}
		}
		// Leave always plays the release clip through PauseButtonAnimation.
		obj.gameObject.GetComponent<PauseButtonAnimation>().playAnimation(obj.unPressAnimationStr);
	}
	
	public override void commonDragButton(BaseButton obj)
	{

	}
	
	public void unDisplayUI()
	{
		//主菜单上
		if (Application.loadedLevel == 0)
		{
			// Main menu: slide the right panel out, return to the main screen, hide the credits.
			right.animation.Play("RightDisappear");
			mainUi.displayMain();
			peopleHide();
		}
		//游戏中
		else
		{
			// In game: hide every button and reopen the pause screen.
			backButtonPic.gameObject.active = false;
			handleButtonPic.gameObject.active = false;
			gravityButtonPic.gameObject.active = false;
			musicButtonPic.gameObject.active = false;
			soundButtonPic.gameObject.active = false;
			signObj.SetActiveRecursively(false);
			controler.pauseDisplayUI.displayUI(true);
		}
		gravityPic.gameObject.active = false;
		buttonClickPic.gameObject.active = false;
		isDisplay = false;
	}
	
	/// <summary>
	/// 显示界面的方法
	/// </summary>
	/// <param name='level'>
	/// 显示的等级
	/// </param>
	public void displayUI(int level)
	{
		// isDisplay turns true 0.2 seconds later, so Escape is ignored for that time unless level
		// is 1.
		this.Invoke("setDisplayTrue", 0.2f);
		this.level = level;
		displayBaseUI();
		
		if (level == 1)
		{
			isDisplay = true;
		}
	}
	
	public void setDisplayTrue()
	{
		isDisplay = true;
	}
	
	public void setSettingUI(bool isButton)
	{
		//判断是重力还是按键
		if (FileData.isUseGravity == 0)
		{//按键
			// The selected mode gets handlePic[0] and blue text, the other handlePic[1] and black
			// text, and its icon is shown.
			handleButtonPic.guiTexture.texture = handlePic[0];
			gravityButtonPic.guiTexture.texture = handlePic[1];
			handleText.material = blueMaterial;
			gravityText.material = blackMaterial;
			gravityPic.gameObject.active = false;
			buttonClickPic.gameObject.active = true;
		}
		else
		{//重力
			handleButtonPic.guiTexture.texture = handlePic[1];
			gravityButtonPic.guiTexture.texture = handlePic[0];
			handleText.material = blackMaterial;
			gravityText.material = blueMaterial;
			gravityPic.gameObject.active = true;
			buttonClickPic.gameObject.active = false;
		}
		//判断音乐
		if (FileData.music == 1)
		{
			// soundPic[0] marks on (1), soundPic[1] off.
			musicButtonPic.guiTexture.texture = soundPic[0];
		}
		else
		{
			musicButtonPic.guiTexture.texture = soundPic[1];
		}
		//判断声音
		if (FileData.sounds == 1)
		{
			soundButtonPic.guiTexture.texture = soundPic[0];
		}
		else
		{
			soundButtonPic.guiTexture.texture = soundPic[1];
		}
	}

	public void displayBaseUI()
	{
		backButtonPic.gameObject.active = true;
		handleButtonPic.gameObject.active = true;
		gravityButtonPic.gameObject.active = true;
		musicButtonPic.gameObject.active = true;
		soundButtonPic.gameObject.active = true;
		signObj.SetActiveRecursively(true);
		setSettingUI(true);
		if (Application.loadedLevel == 0)
		{
			// On the main menu the right panel is activated and slides in, then the icon choice is
			// applied again.
			right.SetActiveRecursively(true);
			right.animation.Play("RightAppear");
			if (FileData.isUseGravity == 0)
			{
				gravityPic.gameObject.active = false;
				buttonClickPic.gameObject.active = true;
			}
			else
			{
				gravityPic.gameObject.active = true;
				buttonClickPic.gameObject.active = false;
			}
		}
	}
}
