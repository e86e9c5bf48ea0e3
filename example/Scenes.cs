/*
 * Builds either the main menu (level 0) or the ride scene (any other level) entirely in code,
 * after registering a few prefabs with Resources the first time round. Every build resets roots,
 * creates objects through obj, which switches parentless ones off and queues them, wires each
 * component's fields, and only then activates the queued roots. As a result, each component wakes
 * with its references already set. The helpers tex, text, point, clips and hidden each create or
 * adjust one object and return it, so their calls nest inside assignments.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景与预设体，按场景文件里的样子在代码里搭好：先在未激活时连好字段，再激活
/// </summary>
public class Scenes
{
	//没有父物体的物体，搭完再激活（按钮位置为屏幕 800x480 的像素，原点在左下）
	private static List<GameObject> roots;

	/// <summary>
	/// 搭好第 level 个场景：0 主菜单，1 游戏
	/// </summary>
	public static void build(int level)
	{
		// obj appends to this list, so it must be recreated before any helper runs; only objects
		// made during this build get activated below.
		roots = new List<GameObject>();
		// The prefabs are registered together, so finding Common means they all exist and
		// prefabs() is skipped on later builds. They must exist before the menu activates, because
		// MainUI.Awake instantiates Common.
		if (Resources.Load("GUI/Common/Common") == null)
		{
			prefabs();
		}
		// Only 0 gives the menu; 1, 2 or a negative number all build the ride scene.
		if (level == 0)
		{
			menu();
		}
		else
		{
			ride();
		}
		// Activation comes last so that Awake sees wired fields; MainUI.Awake, for example, plays
		// through myAudio. Children that were passed through hidden keep their own flag off and
		// stay hidden.
		foreach (GameObject root in roots)
		{
			root.SetActive(true);
		}
		if (level == 1)
		{
			//游戏中缺席的部分启动设置界面和车手
			Engine.Find("SettingClickUI").GetComponent<SettingClickUI>().init();
			// Like the line above, this runs only when level is exactly 1, after activation. A
			// higher level builds the same ride objects but initializes neither.
			Engine.Find("CT_Biker").GetComponent<CT_Biker>().init();
		}
	}

	/// <summary>
	/// The menu scene has one Audio, shared with MainUI, a settings panel, one level card with its
	/// reflection, and two draggable lists.
	/// </summary>
	private static void menu()
	{
		Audio audio = sounds();
		MainUI mainUI = obj("MainUI", null).AddComponent<MainUI>();
		mainUI.myAudio = audio;
		// Passing mainUI and no controler puts the settings buttons on the right-hand panel and
		// adds a credits page.
		settings(mainUI, null);
		obj("TextureManager", null).AddComponent<TextureUnload>();
		GameObject frameRate = obj("fps", null);
		frameRate.AddComponent<GUIText>();
		frameRate.AddComponent<fps>();

		//选关界面：卡片在动画中移动时倒影跟随
		GameObject chooseLevel = obj("ChooseLevelDisplay", null);
		ChooseLevelDisplay display = chooseLevel.AddComponent<ChooseLevelDisplay>();
		display.mainUI = mainUI;
		display.chooseLevelList = chooseLevel.AddComponent<ChooseLevelList>();
		// The GUITexture rect places the card on screen. Its transform position (0,0,1) is
		// separate from that rect, and it is what reflectFollow reads.
		GUITexture card = tex(chooseLevel, "LevelCard", 150, 300, 200, 100);
		card.transform.position = new Vector3(0, 0, 1);
		clips(card.gameObject, "LevelCardMove");
		card.gameObject.AddComponent<PauseButtonAnimation>();
		display.levelCards = new Transform[]{card.transform};
		// reflectFollow indexes reflects by the positions of levelCards, so the two arrays stay
		// the same length. With a reflectDiff of 0.25, the card at (0,0,1) puts its reflection at
		// (0,-0.25,1).
		display.reflects = new Transform[]{tex(chooseLevel, "LevelCardReflect", 150, 190, 200, 100).transform};
		display.reflectDiff = 0.25f;

		//可以拖动的列表
		GameObject list = obj("List", null);
		listButton(tex(list, "ListAcross", 100, 100, 300, 60).gameObject.AddComponent<ListButtonAcross>());
		listButton(tex(list, "ListVertical", 20, 150, 60, 250).gameObject.AddComponent<ListButtonVertical>());
		obj("Platform", null).AddComponent<Platform>();
	}

	private static void listButton(ListButton button)
	{
		// Both lists log through these delegates. The format keeps at most three decimals, so a
		// diff of 0.12345 prints as 0.123.
		button.dragDelegate = delegate(BaseButton obj)
		{
			Console.WriteLine(string.Format("drag {0}: dir {1} diff {2:0.###} speed {3:0.###}", obj.name, obj.dir, obj.diff, obj.speed));
		};
		button.leaveDelegate = delegate(BaseButton obj)
		{
			Console.WriteLine("leave " + obj.name);
		};
	}

	/// <summary>
	/// The ride scene: the Controler is the hub, and nearly every other controller, UI and the
	/// rider-animation targets are stored on it or point to it.
	/// </summary>
	private static void ride()
	{
		Controler controler = obj("Controler", null).AddComponent<Controler>();
		// This scene makes its own Audio root rather than reusing one.
		controler.myAudio = sounds();
		// The curve is left empty; no keys are added here.
		controler.curve = new AnimationCurve();

		//摩托与车手
		GameObject motorObj = obj("Motor", null);
		Motor motor = motorObj.AddComponent<Motor>();
		motor.motorRigidbody = motorObj.AddComponent<Rigidbody>();
		motor.motorBody = obj("MotorBody", motorObj);
		motor.motorBody.AddComponent<Rigidbody>();
		motor.retryCount = 20;
		Motor_Biker motorBiker = obj("Motor_Biker", motorObj).AddComponent<Motor_Biker>();
		motorBiker.controler = controler;
		// CT_Biker is a root of its own, while BikerParent sits under Motor, so CT_Biker is wired
		// to objects on both sides.
		GameObject ctBikerObj = obj("CT_Biker", null);
		CT_Biker ctBiker = ctBikerObj.AddComponent<CT_Biker>();
		ctBiker.biker = obj("Biker", ctBikerObj);
		ctBiker.bikerParent = obj("BikerParent", motorObj);
		ctBiker.motorBiker = motorBiker;

		//车手动作：四肢的目标与胯部的范围
		CT_BikerAnimation bikerAnimation = obj("CT_BikerAnimation", null).AddComponent<CT_BikerAnimation>();
		bikerAnimation.myMotor = motor;
		bikerAnimation.motorBodyPosition = motor.motorBody.transform;
		// point sets world positions. Feet sit at ±0.2 on x and hands at ±0.3, mirrored left and
		// right.
		bikerAnimation.leftFootPosition = point(motorObj, "LeftFootPosition", -0.2f, 0.5f, 0.3f);
		bikerAnimation.rightFootPosition = point(motorObj, "RightFootPosition", 0.2f, 0.5f, 0.3f);
		bikerAnimation.leftHandPosition = point(motorObj, "LeftHandPosition", -0.3f, 1.2f, 0.6f);
		bikerAnimation.rightHandPosition = point(motorObj, "RightHandPosition", 0.3f, 1.2f, 0.6f);
		bikerAnimation.headLookAtPosition = point(motorObj, "HeadLookAt", 0, 1.6f, 2);
		bikerAnimation.hipsZPosition = point(motorObj, "HipsZ", 0, 1, 0);
		bikerAnimation.hipsYPosition = point(motorObj, "HipsY", 0, 1, 0);
		// The hip limits bracket their bases. HipsZ at z 0 lies between the back and front clones
		// at -0.3 and 0.3. HipsY at y 1 lies between the down and up clones at 0.8 and 1.3.
		bikerAnimation.hipsZCloneFront = point(motorObj, "HipsZFront", 0, 1, 0.3f);
		bikerAnimation.hipsZCloneBack = point(motorObj, "HipsZBack", 0, 1, -0.3f);
		bikerAnimation.hipsYCloneDown = point(motorObj, "HipsYDown", 0, 0.8f, 0);
		bikerAnimation.hipsYCloneUp = point(motorObj, "HipsYUp", 0, 1.3f, 0);
		bikerAnimation.hipsOrg = point(motorObj, "HipsOrg", 0, 1, 0);
		bikerAnimation.pitchUp = point(motorObj, "PitchUp", 0, 1.2f, -0.3f);
		bikerAnimation.pitchDown = point(motorObj, "PitchDown", 0, 0.85f, 0.3f);
		bikerAnimation.raisePosition = point(motorObj, "RaisePosition", 0, 1.3f, 0);
		controler.ct_bikerAnimation = bikerAnimation;

		// CT_Particle points to the controler, but the controler keeps no field back to it.
		obj("CT_Particle", null).AddComponent<CT_Particle>().controler = controler;
		controler.ct_pause = obj("CT_Pause", null).AddComponent<CT_Pause>();
		controler.ct_motor = obj("CT_Motor", null).AddComponent<CT_Motor>();
		controler.ct_motor.myMotor = motor;
		controler.ct_result = obj("CT_Result", null).AddComponent<CT_Result>();
		controler.ct_mission = obj("CT_Mission", null).AddComponent<CT_Mission>();
		// These are three mission texts, matching the three mission rows and three stars built in
		// result.
		controler.ct_mission.missionDestribe = new string[]{"到达终点", "不重试通关", "前滚翻 3 次"};
		controler.followMotor = obj("FollowMotor", null).AddComponent<FollowMotor>();
		// The model camera is a child of FollowMotor, so it wakes together with it instead of
		// being a root of its own.
		controler.followMotor.guiModelCamera = obj("GUIModelCamera", controler.followMotor.gameObject).AddComponent<Camera>();
		controler.dieClickUI = obj("DieClickUI", null).AddComponent<DieClickUI>();

		//暂停、设置、加载
		controler.pauseDisplayUI = obj("PauseDisplayUI", null).AddComponent<PauseDisplayUI>();
		// The pause text starts off; PauseDisplayUI.displayUI switches it and its children
		// together.
		controler.pauseDisplayUI.pauseMenu = hidden(text(controler.pauseDisplayUI.gameObject, "PauseMenu", "暂停").gameObject);
		// With no mainUI, the settings buttons sit directly under SettingClickUI and start hidden,
		// and no credits page is made.
		settings(null, controler);
		controler.loadingUI = obj("LoadingUI", null).AddComponent<LoadingUI>();
		controler.loadingUI.missionObj = hidden(text(controler.loadingUI.gameObject, "MissionScreen", "下一关的任务").gameObject);
		controler.loadingUI.loadingObj = hidden(text(controler.loadingUI.gameObject, "LoadingScreen", "加载中...").gameObject);

		//结算
		controler.resultClickUI = obj("ResultClickUI", null).AddComponent<ResultClickUI>();
		// This uses the same rect as NextButton in result(), but it starts inactive.
		controler.resultClickUI.accountNextButtonGui = tex(controler.resultClickUI.gameObject, "AccountNextButton", 650, 20, 120, 50);
		controler.resultClickUI.accountNextButtonGui.gameObject.SetActive(false);
		controler.resultDisplayUI = result(controler);
		obj("Platform", null).AddComponent<Platform>();
	}

	/// <summary>
	/// Nearly all of the result screen hangs under ResultAllGui, which starts hidden, so switching
	/// that one object on shows it all. Only the UI, its Chain and the account camera sit outside
	/// it.
	/// </summary>
	private static ResultDisplayUI result(Controler controler)
	{
		GameObject go = obj("ResultDisplayUI", null);
		ResultDisplayUI ui = go.AddComponent<ResultDisplayUI>();
		ui.controler = controler;
		ui.chain = go.AddComponent<Chain>();
		ui.accountCamera = obj("AccountCamera", go).AddComponent<Camera>();
		GameObject all = ui.resultAllGui = hidden(obj("ResultAllGui", go));
		ui.backGround = tex(all, "ResultBackground", 0, 0, 800, 480).gameObject;
		clips(ui.backGround, "backGroundResult");
		ui.right = obj("ResultRight", all);
		clips(ui.right, "ResultRightAppear");
		ui.plane = obj("Plane", all);
		ui.plane1 = obj("Plane1", all);
		ui.blue = material("blue");
		ui.black = material("black");
		ui.accountNormalMaterial = material("accountNormal");
		ui.justCompleteMissionTips = material("justComplete");
		ui.missionPic = new Texture[]{texture("missionUndone"), texture("missionDone")};
		ui.picBackground = new Texture[]{texture("nextButton"), texture("nextButtonLocked")};
		// The loop count comes from the accountSign array that ResultDisplayUI already holds,
		// giving textures accountSign0, accountSign1 and so on, one per slot.
		for (int index = 0; index < ui.accountSign.Length; index++)
		{
			ui.accountSign[index] = texture("accountSign" + index);
		}

		//结算列表
		ui.accountParent = obj("AccountParent", all);
		ui.accountBackgroundParent = tex(all, "AccountBackground", 40, 60, 500, 300);
		ui.whileLine = tex(all, "WhiteLine", 40, 120, 500, 2);
		ui.timeSpend = text(all, "TimeSpend", "");
		ui.crashEarned = text(all, "CrashEarned", "");
		ui.retryCount = text(all, "RetryCount", "");
		ui.timeSpendSign = tex(all, "TimeSpendSign", 40, 80, 30, 30);
		ui.crashEarnedSign = tex(all, "CrashEarnedSign", 200, 80, 30, 30);
		ui.retryCountSign = tex(all, "RetryCountSign", 360, 80, 30, 30);
		ui.accountNextButtonSign = text(all, "AccountNextSign", "点击继续");
		// hidden hands back the GameObject, so the texture is read back through guiTexture; both
		// record marks start off and carry a smallRecord clip.
		ui.timeSpendRecordGui = hidden(tex(all, "TimeSpendRecord", 80, 100, 40, 20).gameObject).guiTexture;
		ui.retryCountRecordGui = hidden(tex(all, "RetryCountRecord", 400, 100, 40, 20).gameObject).guiTexture;
		clips(ui.timeSpendRecordGui.gameObject, "smallRecord");
		clips(ui.retryCountRecordGui.gameObject, "smallRecord");
		ui.lightAcross = hidden(tex(all, "LightAcross", 40, 200, 500, 40).gameObject).guiTexture;
		clips(ui.lightAcross.gameObject, "Acorss");

		//最后的界面：关卡、任务、提示
		GameObject lastUI = obj("LastUI", all);
		ui.lastUITrans = lastUI.transform;
		ui.levelDisplayText = text(lastUI, "LevelDisplay", "");
		// Three mission rows step down 50 pixels: their check marks sit at y 300, 250 and 200.
		// These arrays are filled by index, not created, so each must already have at least three
		// slots.
		for (int index = 0; index < 3; index++)
		{
			ui.missionIsDone[index] = tex(lastUI, "MissionIsDone" + index, 60, 300 - index * 50, 30, 30);
			clips(ui.missionIsDone[index].gameObject, "justCompleteMissionTips");
			ui.missionText[index] = text(lastUI, "MissionText" + index, "");
		}
		ui.tipsSign = hidden(text(lastUI, "TipsSign", "提示").gameObject).guiText;
		ui.tipsText[0] = hidden(text(lastUI, "TipsText0", "").gameObject).guiText;
		ui.tipsText[1] = hidden(text(lastUI, "TipsText1", "").gameObject).guiText;
		ui.textSigns = text(all, "TextSigns", "任务").transform;
		GameObject buttons = obj("Buttons", all);
		ui.buttons = buttons.transform;
		ui.nextButtonPic = tex(buttons, "NextButton", 650, 20, 120, 50);
		ui.nextButtonText = text(buttons, "NextButtonText", "下一关");
		ui.menuButtonPic = tex(buttons, "MenuButton", 500, 20, 120, 50);
		ui.menuButtonText = text(buttons, "MenuButtonText", "主菜单");
		ui.retryButtonPic = tex(buttons, "RetryButton", 350, 20, 120, 50);
		ui.retryButtonTex = text(buttons, "RetryButtonText", "重玩");
		ui.tipsBackground = hidden(tex(all, "TipsBackground", 200, 180, 400, 120).gameObject);
		clips(ui.tipsBackground, "TipsDisappear");
		ui.tipsContentText = text(ui.tipsBackground, "TipsContent", "");
		ui.rateObj = hidden(text(all, "Rate", "喜欢就给个好评吧！").gameObject);

		//星星
		for (int index = 0; index < 3; index++)
		{
			// Stars sit at x 100, 160 and 220 and start hidden. StarAdd.display turns one on and
			// plays the clip named StarAdd, which is added here, and Chain.addStar calls it star
			// by star.
			GameObject star = hidden(tex(all, "Star" + index, 100 + index * 60, 380, 50, 50).gameObject);
			star.guiTexture.texture = texture("star");
			clips(star, "StarAdd");
			ui.starPlane[index] = star;
			ui.starAdd[index] = star.AddComponent<StarAdd>();
			ui.starAphlaPlane[index] = obj("StarLight" + index, all);
		}
		return ui;
	}

	/// <summary>
	/// 设置界面：主菜单里按钮在右边的面板上，游戏中按钮先隐藏
	/// </summary>
	private static void settings(MainUI mainUI, Controler controler)
	{
		// Callers pass either mainUI or controler, and only mainUI decides the layout.
		GameObject go = obj("SettingClickUI", null);
		SettingClickUI ui = go.AddComponent<SettingClickUI>();
		uiClips(ui);
		ui.mainUi = mainUI;
		ui.controler = controler;
		ui.right = obj("Right", go);
		// RightDisappear must exist as a state before the indexer below looks it up by name.
		clips(ui.right, "RightAppear", "RightDisappear");
		AnimationEvent setFalse = new AnimationEvent();
		setFalse.functionName = "setFalse";
		// When RightDisappear finishes, Animation.advance sends setFalse to the components on
		// ui.right, which include the EventAnimation added next.
		ui.right.animation["RightDisappear"].clip.AddEvent(setFalse);
		ui.right.AddComponent<EventAnimation>();
		GameObject panel = mainUI != null ? ui.right : go;
		ui.backButtonPic = tex(panel, "BackButton", 20, 20, 80, 40);
		ui.handleButtonPic = tex(panel, "HandleButton", 450, 300, 100, 60);
		ui.gravityButtonPic = tex(panel, "GravityButton", 600, 300, 100, 60);
		ui.musicButtonPic = tex(panel, "MusicButton", 450, 200, 100, 60);
		ui.soundButtonPic = tex(panel, "SoundButton", 600, 200, 100, 60);
		ui.buttonClickPic = tex(panel, "HandleIcon", 450, 380, 40, 40).gameObject;
		ui.gravityPic = tex(panel, "GravityIcon", 600, 380, 40, 40).gameObject;
		ui.signObj = obj("Signs", panel);
		ui.handleText = text(ui.signObj, "HandleText", "按键");
		ui.gravityText = text(ui.signObj, "GravityText", "重力");
		ui.blackMaterial = material("black");
		ui.blueMaterial = material("blue");
		ui.handlePic = new Texture[]{texture("choose"), texture("unchoose")};
		ui.soundPic = new Texture[]{texture("soundOn"), texture("soundOff")};
		// In the menu, hiding the right panel hides all its buttons at once. The credits page is a
		// separate hidden child of SettingClickUI.
		if (mainUI != null)
		{
			hidden(ui.right);
			ui.peopleObj = hidden(obj("Credits", go));
			text(ui.peopleObj, "CreditList", "致谢名单");
			ui.creditBackPic = tex(ui.peopleObj, "CreditBackButton", 20, 420, 80, 40);
		}
		else
		{
			// In the ride scene the buttons are direct children, so each is hidden one by one, and
			// the right object itself stays on.
			foreach (Transform child in new Transform[]{ui.backButtonPic.transform, ui.handleButtonPic.transform, ui.gravityButtonPic.transform, ui.musicButtonPic.transform, ui.soundButtonPic.transform, ui.buttonClickPic.transform, ui.gravityPic.transform, ui.signObj.transform})
			{
				hidden(child.gameObject);
			}
		}
	}

	/// <summary>
	/// 预设体：金币栏、商店、结算条目、车手模型
	/// </summary>
	private static void prefabs()
	{
		// Prefab objects bypass obj, so they never join roots and build neither deactivates nor
		// activates them. Their children still go through obj with a parent.
		GameObject common = prefab("GUI/Common/Common", "Common");
		CommonClickUI commonClickUI = common.AddComponent<CommonClickUI>();
		uiClips(commonClickUI);
		commonClickUI.coinText = text(common, "CoinText", "");
		commonClickUI.starText = text(common, "StarText", "");
		commonClickUI.addCoinPic = tex(common, "AddCoinButton", 740, 430, 40, 40);

		GameObject store = prefab("GUI/Common/StoreUI", "StoreUI");
		StoreUI storeUI = store.AddComponent<StoreUI>();
		uiClips(storeUI);
		storeUI.coinText = text(store, "StoreCoinText", "");
		storeUI.packPics = new GUITexture[4];
		for (int index = 0; index < storeUI.packPics.Length; index++)
		{
			// The four packs sit at x 100, 260, 420 and 580.
			storeUI.packPics[index] = tex(store, "CoinPack" + index, 100 + index * 160, 200, 120, 80);
		}
		storeUI.backPic = tex(store, "StoreBackButton", 20, 420, 80, 40);

		GameObject unit = prefab("GUI/Result/accountUnit", "accountUnit");
		AccountUnit accountUnit = unit.AddComponent<AccountUnit>();
		clips(unit, "accountUnitAppear");
		accountUnit.text = text(unit, "Describe", "");
		accountUnit.destribe = text(unit, "Coin", "");
		accountUnit.sign = tex(unit, "Sign", 0, 0, 20, 20);

		// Biker.loadBiker loads Biker/ plus its class name and then finds root and the five limbs
		// beneath it. Each limb gets a Rigidbody because setKinematic touches all six.
		GameObject model = prefab("Biker/BaseBiker", "BaseBikerModel");
		GameObject root = obj("root", model);
		root.AddComponent<Rigidbody>();
		foreach (string limb in new string[]{"head", "leftFoot", "leftHand", "rightFoot", "rightHand"})
		{
			obj(limb, root).AddComponent<Rigidbody>();
		}
	}

	/// <summary>
	/// Each enum value gets one AudioSource child, stored at the value's number. Only GUI_BUTTON
	/// does not loop, so Audio.playSound restarts it on every press but leaves looping sounds
	/// running.
	/// </summary>
	private static Audio sounds()
	{
		GameObject go = obj("Audio", null);
		Audio audio = go.AddComponent<Audio>();
		foreach (Audio.STATE_AUDIO_NAME name in Enum.GetValues(typeof(Audio.STATE_AUDIO_NAME)))
		{
			AudioSource source = obj(name.ToString(), go).AddComponent<AudioSource>();
			source.clip = new AudioClip();
			source.clip.name = name.ToString();
			source.loop = name != Audio.STATE_AUDIO_NAME.GUI_BUTTON;
			audio.audioSources[(int)name] = source;
		}
		return audio;
	}

	//场景里的物体：没有父物体的先不激活，搭完再激活
	private static GameObject obj(string name, GameObject parent)
	{
		// A child keeps its own active flag on and wakes with its root; a root cannot be made
		// before roots exists.
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		else
		{
			go.SetActive(false);
			roots.Add(go);
		}
		return go;
	}

	/// <summary>
	/// It returns its argument, so the hide can wrap a creation call.
	/// </summary>
	private static GameObject hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Registering under path lets Func.resourceLoad find the object and makes the check in build
	/// succeed on later builds.
	/// </summary>
	private static GameObject prefab(string path, string name)
	{
		GameObject go = new GameObject(name);
		Resources.Register(path, go);
		return go;
	}

	private static Transform point(GameObject parent, string name, float x, float y, float z)
	{
		// Position is set after parenting, so the numbers are world coordinates rather than local
		// ones.
		Transform result = obj(name, parent).transform;
		result.position = new Vector3(x, y, z);
		return result;
	}

	private static GUITexture tex(GameObject parent, string name, float x, float y, float width, float height)
	{
		GUITexture result = obj(name, parent).AddComponent<GUITexture>();
		result.pixelInset = new Rect(x, y, width, height);
		return result;
	}

	private static GUIText text(GameObject parent, string name, string content)
	{
		GUIText result = obj(name, parent).AddComponent<GUIText>();
		result.text = content;
		return result;
	}

	private static Texture texture(string name)
	{
		Texture result = new Texture();
		result.name = name;
		return result;
	}

	private static Material material(string name)
	{
		Material result = new Material();
		result.name = name;
		return result;
	}

	/// <summary>
	/// 物体上按名字播放的动画片段，每段 0.5 秒
	/// </summary>
	private static void clips(GameObject go, params string[] names)
	{
		Animation animation = go.AddComponent<Animation>();
		foreach (string name in names)
		{
			AnimationClip clip = new AnimationClip();
			clip.name = name;
			clip.length = 0.5f;
			animation.AddClip(clip, name);
		}
	}

	//按钮按下与抬起的动画
	private static void uiClips(BaseUILogic ui)
	{
		// These four clips stay unnamed and are not attached to any Animation here.
		ui.cubePress = new AnimationClip();
		ui.cubeUnpress = new AnimationClip();
		ui.pausePress = new AnimationClip();
		ui.pauseUnpress = new AnimationClip();
		foreach (AnimationClip clip in new AnimationClip[]{ui.cubePress, ui.cubeUnpress, ui.pausePress, ui.pauseUnpress})
		{
			clip.length = 0.2f;
		}
	}
}
