/*
 * Runs the end-of-level results screen. createResultAccountList turns the run's stored statistics
 * into a list of coin reward entries and adds their total to the saved coins. displayUI then shows
 * the background and the list, and plays position clips that are built at runtime from the entry
 * count. Update reveals each entry on a timer, or handles the skip path, and counts the coin text
 * up. It then passes control to ResultClickUI through resultState. jumpToLast switches to the
 * final panel, where displayBaseUI sets mission marks, stars and the next-level gate, and reset
 * restores pooled entries and per-run state for the next result.
 */
using UnityEngine;
using System.Collections.Generic;

// 显示结算信息，对按钮显示事件进行处理
public class ResultDisplayUI : MonoBehaviour
{
	/// <summary>
	/// The five names below are used both as clip names on accountDisplayAnimation and as the
	/// animation names played on `right`. Update tests the first four by name, so each string must
	/// match the name passed to AddClip.
	/// </summary>
	public const string ACCOUNT_DISPLAY_APPEAR = "accountDisplayAppear"; // 结算内容第一次小出现
	public const string ACCOUNT_DISPLAY_SHOWING = "accountDisplayAnimation"; // 结算后续出现
	public const string ACCOUNT_DISPLAY_OVER = "accountDisplayOver"; // 结算结束
	public const string ACCOUNT_DISPLAY_SKIP = "accountDisplaySkip"; // 结算跳过
	public const string RIGHT_APPEAR = "ResultRightAppear"; // 结算图标出现
	public Controler controler; // 结果控制器
	public Camera accountCamera; // 结算上相机
	public GameObject backGround; // 背景
	public GameObject resultAllGui; // 结算所有信息
	public Chain   chain; // 连锁
	
	public GUIText tipsSign; // tips符号
	public GUIText levelDisplayText; // 当前等级
	public GUIText nextButtonText; // 点击继续提示
	public GUIText retryButtonTex; // 拯救tips
	public GUIText menuButtonText; // 主菜单tips
	public GUITexture nextButtonPic; // 继续图片
	public GUITexture menuButtonPic; // 主菜单图片
	public GUITexture retryButtonPic; // 拯救按钮图片
	public Material blue;
	public Material black;
	
	public GUITexture[] missionIsDone = new GUITexture[3]; // 任务图片
	public GUIText[] missionText = new GUIText[3]; // 任务文本
	public Texture[] missionPic = new Texture[2]; // 任务图片目标
	
	public GUIText[] tipsText = new GUIText[2]; // Tips文本
	public Texture[] picBackground = new Texture[2]; // 下一关图片背景
	
	public bool isNext; // 是否可以进入下一关
	public int mustStarCount; // 要求的星星数
	private int starCount; // 获取的星星数
	private int haveCount; // 已经有星星数
	
	public GameObject accountParent; // 结算条目父结点
	/// <summary>
	/// Holds one AccountUnit per visible entry, in list order. accountCoinCount shares the same
	/// indices for those entries and may hold extra trailing values with no unit behind them.
	/// </summary>
	public List<AccountUnit> accountList = new List<AccountUnit>(); // 结算条目列表
	public Animation accountDisplayAnimation; // 结算动画
	public int earnAllCoinCount; // 总金币数量
	/// <summary>
	/// Holds every coin amount in the order it is revealed. The last extraCount values are record
	/// bonuses that have no AccountUnit.
	/// </summary>
	public List<int> accountCoinCount = new List<int>(); // 金币记录
	public GameObject baseAccountUnit; // 基本条目对象
	/// <summary>
	/// Points to the next unused slot in accountListArray. It is advanced by addAccountRecord and
	/// set back to 0 by reset.
	/// </summary>
	private int accountListArrayIndex; // 游标
	/// <summary>
	/// Holds 20 inactive entry instances, created in Awake and again in reset. A single round can
	/// therefore hand out at most 20 entries.
	/// </summary>
	private GameObject[] accountListArray = new GameObject[20]; // 对象池
	public Texture[] accountSign = new Texture[9]; // 结算条目图标
	
	public bool isAccountList; // 是否是结算列表，用于判断结算列表完成状况
	public float accountAppearTime; // 条目出现时间
	public float accountAnimationTime; // 条目总移动时间
	public float accountOverTime; // 条目最后结束时间
	public float accountSkipTime; // 跳过时间
	public float startDisplayAccountListTime; // 条目开始出现时间
	
	public bool isSkip; // 是否跳过
	public float skipTime; // 跳过时间
	public Vector3[] starVector = new Vector3[3]; // 出现星星位置
	
	public GUIText timeSpend; // 通关用时
	public GUIText crashEarned; // 获得金币
	public GUIText retryCount; // 重试次数
	public GUITexture timeSpendSign; // 通关用时图标
	public GUITexture crashEarnedSign; // 获得金币图标
	public GUITexture retryCountSign; // 重试次数图标
	public GUIText accountNextButtonSign; // 结算继续提示
	public int earnCount; // 已结算条目数
	public GUITexture whileLine; // 白线
	public GUITexture retryCountRecordGui; // 重试次数记录
	public GUITexture timeSpendRecordGui; // 通关用时记录
	/// <summary>
	/// Holds the position in accountCoinCount of the time record bonus, or -1 when there is none.
	/// Update compares it with earnCount to decide when to show timeSpendRecordGui.
	/// </summary>
	private int timeSpendIndex; // 通关用时记录条目
	private int retryCountIndex; // 重试次数记录条目
	private int boundsExtraAddIndex;
	private int boundsExtraAddCoin;
	
	public GameObject commonClickObj; // 通用点击控制
	public CommonClickUI commonClickUI; // 通用点击UI
	public GUITexture lightAcross; // 横跨结算前面的光
	public Material accountNormalMaterial; // 累计完成后材质
	/// <summary>
	/// Counts the coin values appended after the visible entries. Update uses it to skip
	/// highlighting for them and to lengthen the end of the list phase by 0.2 s each.
	/// </summary>
	public int extraCount; // 额外的条目
	public GUITexture accountBackgroundParent; // 计录背景
	public Material justCompleteMissionTips; // 刚刚完成的材质目标
	
	public GameObject plane;
	public GameObject plane1;
	public GameObject right; // 右侧图标
	public GameObject tipsBackground; // 提示背景
	public GUIText tipsContentText; // 提示内容
	public GameObject rateObj; // 评论对象
	public Transform lastUITrans; // 最后UI
	public Transform textSigns; // 文本符号
	public Transform buttons; // 按钮
	
	public float minAccountPosition; // 最小的结算位置
	public float maxAccountPosition; // 最大的结算位置
	/// <summary>
	/// Set in Awake to 15% of accountAppearOverPosition. Nothing in this class reads it.
	/// </summary>
	public float allowOverstep; // 允许控制器越界
	
	public StarAdd[] starAdd = new StarAdd[3]; // 星星添加动画
	private bool isAddCoin; // 是否在添加金币
	private float addCoinAllTime; // 添加金币时间
	private float addCoinStartTime; // 开始加金币时间
	private int startCoinCount; // 开始加金币数量
	private int endCoinCount; // 结束金币数量
	private int nowCoinCount; // 现在的金币数量
	public int getStarCount; // 获得星星数量
	
	public GameObject[] starPlane = new GameObject[3]; // 添加的星星
	public GameObject[] starAphlaPlane = new GameObject[3]; // 添加星星透明色
	/// <summary>
	/// These are viewport offsets added to each star position. In ViewportToWorldPoint the z value
	/// is the distance in front of the camera, so the glow (10) sits behind the star (9).
	/// </summary>
	private Vector3 diffStarLight = new Vector3(0.063f, 0.1f, 10); // 星星晃动偏移量
	private Vector3 diffStar = new Vector3(0.065f, 0.1f, 9); // 星星结算偏移量
	
	/// <summary>
	/// This is one entry's height in account-camera units, so the list scrolls by exactly one row
	/// per step.
	/// </summary>
	private float delta; // 条目的增量
	private float accountUnitStayTime = 0.25f; // 结算条目停稳时间
	private float accountUnitMoveTime = 0.15f; // 结算条目移动时间
	/// <summary>
	/// This is the localPosition.y the list parent reaches when the first entry is in view. For
	/// example, with a camera rect height of 1 it is 0.5478.
	/// </summary>
	private float accountAppearOverPosition; // 结算条目出现放心的位置
	
	/// <summary>
	/// Each reward table below is indexed by GameData.bigMapIndex, so it gives one value per
	/// chapter for four chapters.
	/// </summary>
	public int[] prefectGame = new int[]{40, 160, 360, 640}; // 完美通关
	public int[] durabilityRemainOne = new int[]{20, 80, 180, 320}; // 耐久性大于85%
	public int[] durabilityRemainTwo = new int[]{10, 40, 90, 160}; // 耐久性大于50%
	public int[] allCoinPickedAdd = new int[]{20, 80, 180, 320}; // 额外金币
	public int[] frontFlipsOne = new int[]{4, 16, 36, 64};
	public int[] frontFlipTwo = new int[]{9, 36, 81, 144};
	public int[] frontFilpThree = new int[]{15, 60, 135, 240}; // 前滚翻1080度
	public int[] frontFlipFour = new int[]{24, 96, 216, 384}; // 前滚翻s1440度
	public int[] totalFrontFlipThree = new int[]{5, 20, 45, 80}; // 总的3
	public int[] totalFrontFlipFive = new int[]{10, 40, 90, 160}; // 总的5
	public int[] totalFrontFlipEight = new int[]{15, 60, 135, 240}; // 总的8
	public int[] soarTimeTwo = new int[]{3, 12, 27, 48};
	public int[] soarTimeThree = new int[]{6, 24, 54, 96}; // 腾空3秒
	public int[] soarTimeFour = new int[]{9, 36, 81, 144}; // 腾空4秒
	public int[] soarTimeFive = new int[]{12, 48, 108, 192}; // 腾空5秒
	public int[] totalSoarTimeFive = new int[]{4, 16, 36, 64}; // 总的5秒
	public int[] totalSoarTimeTen = new int[]{9, 36, 81, 144}; // 总的10秒
	public int[] totalSoarTimeFif = new int[]{15, 60, 135, 240}; // 总的15秒
	public int[] totalNitroTimeFive = new int[]{5, 20, 45, 80}; // 总的氮气5秒
	public int[] totalNitroTimeTen = new int[]{12, 48, 108, 192}; // 总的氮气10秒
	public int[] noUseNitro = new int[]{10, 40, 90, 160}; // 没有使用氮气
	
	// 基本初始化
	void Awake()
	{		
		// 初始化增量
		delta = 0.2f / accountCamera.rect.height;
		accountAppearOverPosition = 0.5478f / accountCamera.rect.height;
		allowOverstep = accountAppearOverPosition * 0.15f;
		
		// A value of -1 means no record bonus entry exists yet. reset sets this again for each
		// round.
		timeSpendIndex = retryCountIndex = -1;
		
		// 星星位置
		starVector[0] = new Vector3(0.18875001f, 0.6791687f, 0);
		starVector[1] = new Vector3(0.2937499f, 0.6791687f, 0);
		starVector[2] = new Vector3(0.3999999f, 0.6791687f, 0);
		// This places each star and its glow through the GUI model camera, so the 3D stars line up
		// with the viewport positions of the GUI.
		for(int index = 0; index < 3; index++)
		{
			// 重置卫星星星位置
			starAphlaPlane[index].transform.position = controler.followMotor.guiModelCamera.ViewportToWorldPoint(starVector[index] + diffStarLight);
			starPlane[index].transform.position = controler.followMotor.guiModelCamera.ViewportToWorldPoint(starVector[index] + diffStar);
		}
		// 通用点击UI获取
		commonClickObj = Resources.Load("GUI/Common/Common") as GameObject;
		commonClickObj = Instantiate(commonClickObj) as GameObject;
		commonClickObj.transform.parent = right.transform;
		commonClickUI = commonClickObj.GetComponent<CommonClickUI>();
		commonClickUI.init();
		commonClickUI.controler = controler;
		commonClickObj.SetActiveRecursively(false);
		
		// 条目
		baseAccountUnit = Resources.Load("GUI/Result/accountUnit") as GameObject;
		// Preallocates the entry pool so that addAccountRecord never instantiates objects while
		// the list is being built.
		for(int index = 0; index < 20; index++)
		{
			accountListArray[index] = Instantiate(baseAccountUnit) as GameObject;
			accountListArray[index].SetActiveRecursively(false);
		}
	}
	
	// 显示结算界面
	public void displayUI()
	{
		resultAllGui.SetActive(true);
		displayBackground();
		displayAccount();
		notifyResultClickUI(ResultClickUI.STATE.accountListDisplaying);
	}
	
	// 通知结果点击状态
	public void notifyResultClickUI(ResultClickUI.STATE state)
	{
		controler.resultClickUI.resultState = state;
	}
	
	// 重置
	public void reset()
	{
		// The pool is destroyed and rebuilt rather than reused. Used entries were reparented under
		// accountParent and renamed, and this step discards all of that. Pool slots and the
		// accountList references become invalid here, so accountList is cleared in the same call.
		for(int index = 0; index < 20; index++)
		{
			DestroyImmediate(accountListArray[index].gameObject);
		}
		// Puts the scrolling list back at its origin, because the clips leave it at its final
		// offset.
		accountParent.transform.position = Vector3.zero;
		resultAllGui.SetActive(false);
		accountCoinCount.Clear();
		accountList.Clear();
		earnAllCoinCount = 0;
		earnCount = 0;
		nowCoinCount = 0;
		isSkip = false;
		for(int index = 0; index < 20; index++)
		{
			accountListArray[index] = Instantiate(baseAccountUnit) as GameObject;
			accountListArray[index].SetActiveRecursively(false);
		}
		accountListArrayIndex = 0;
		
		extraCount = 0;
		timeSpendIndex = retryCountIndex = -1;
		for(int index = 0; index < 3; index++)
		{
			// Removes the MissionCompleteDisplay that displayBaseUI adds for newly finished
			// missions, so components do not pile up across rounds. The mission marks are also
			// dimmed back to half alpha.
			DestroyImmediate(missionText[index].gameObject.GetComponent<MissionCompleteDisplay>());
			missionIsDone[index].color = new Color(missionIsDone[index].color.r, missionIsDone[index].color.g, missionIsDone[index].color.b, 0.5f);
		}
		for(int index = 0; index < 3; index++)
		{
			starAdd[index].reset();
		}
		chain.reset();
	}
	
	// 显示最后UI
	public void displayLastUI()
	{
		displayBaseUI();
		displayChainAnimation();
	}
	
	// 显示提示
	public void displayTips(string str)
	{
		// The tip is shown and its fade clip starts right away. tipsUndisplay hides it 1.6 s later
		// and returns the state to lastUIShow.
		tipsBackground.SetActiveRecursively(true);
		tipsContentText.text = str;
		notifyResultClickUI(ResultClickUI.STATE.tips);
		tipsUndisplay();
	}
	
	// 提示不显示
	public void tipsUndisplay()
	{
		// The hide call is delayed by 1.6 s so that the TipsDisappear clip can finish before the
		// object is switched off.
		tipsBackground.animation.Play("TipsDisappear");
		Invoke("unDisplayTips", 1.6f);
	}
	
	// 卸载提示
	public void unDisplayTips()
	{
		tipsBackground.SetActiveRecursively(false);
		// Moves the state to lastUIShow, which also overrides the tips state that made canToMain
		// return early.
		notifyResultClickUI(ResultClickUI.STATE.lastUIShow);
	}
	
	// 显示背景
	public void displayBackground()
	{
		backGround.SetActiveRecursively(true);
		backGround.animation.Play("backGroundResult");
	}
	
	// 添加结算条目
	public AccountUnit addAccountRecord(string name)
	{
		// Takes the next pooled object in order. The call sequence of createResultAccountList
		// therefore sets both the order of accountList and the child order.
		GameObject accountUnit = accountListArray[accountListArrayIndex];
		accountListArrayIndex++;
		accountUnit.name = name;
		accountUnit.transform.parent = accountParent.transform;
		// The unit is added to accountList here, and commonCreateAccountList adds its coin value
		// in the same call. This keeps the two lists index-aligned for visible entries.
		accountList.Add(accountUnit.GetComponent<AccountUnit>());
		return accountUnit.GetComponent<AccountUnit>();
	}
	
	// 结束结算
	public void unDisplayAccount()
	{
		// Hides every piece of the coin list phase, including the next-entry button on
		// ResultClickUI, before jumpToLast shows the final panel.
		accountParent.SetActiveRecursively(false);
		crashEarned.gameObject.active = false;
		retryCount.gameObject.active = false;
		timeSpend.gameObject.active = false;
		crashEarnedSign.gameObject.active = false;
		retryCountSign.gameObject.active = false;
		timeSpendSign.gameObject.active = false;
		accountNextButtonSign.gameObject.active = false;
		
		retryCountRecordGui.gameObject.active = false;
		timeSpendRecordGui.gameObject.active = false;
		whileLine.gameObject.active = false;
		
		accountBackgroundParent.gameObject.active = false;
		controler.resultClickUI.accountNextButtonGui.gameObject.active = false;
	}
	
	// 重置结算列表
	public void displayAccount()
	{	
		lastUITrans.gameObject.SetActive(false);
		textSigns.gameObject.SetActive(false);
		buttons.gameObject.SetActive(false);
		commonClickObj.SetActiveRecursively(true);
		// The star figure passed here is the saved star count minus the stars earned this run.
		// Stars still to be added by the chain animation are therefore not shown yet.
		commonClickUI.display(FileData.coinCount, (FileData.starCount - controler.ct_result.getStarCount));
		commonClickUI.setSign(41);
		accountBackgroundParent.gameObject.active = true;
		
		whileLine.gameObject.active = true;
		timeSpend.gameObject.active = true;
		retryCount.gameObject.active = true;
		crashEarned.gameObject.active = true;
		timeSpendSign.gameObject.active = true;
		retryCountSign.gameObject.active = true;
		crashEarnedSign.gameObject.active = true;
		accountNextButtonSign.gameObject.active = true;
		
		controler.resultClickUI.accountNextButtonGui.gameObject.active = true;
		
		right.gameObject.active = true;
		right.animation.Play(RIGHT_APPEAR);

		// Formats whole seconds as mm:ss with zero padding on each part. For example, 75 s gives
		// "01:15", and 605 s gives "10:05". Minutes are not capped, so 6000 s gives "100:00".
		int allTime = (int)GamingStorageData.checkPointReachTime;
		int minutesTime = allTime / 60;
		int secondsTime = allTime % 60;
		string str = string.Empty;

		if(minutesTime < 10 && secondsTime < 10)
		{
			str = "0" + minutesTime + ":0" + secondsTime;
		}
		else if(minutesTime < 10 && secondsTime >= 10)
		{
			str = "0" + minutesTime + ":" + secondsTime;
		}
		else if(secondsTime < 10)
		{
			str = minutesTime + ":0" + secondsTime;
		}
		else
		{
			str = minutesTime + ":" + secondsTime;
		}
		timeSpend.text = str;			
		retryCount.text = "" + GamingStorageData.retryCount;
		
		// The coin text starts at 0 and Update counts it up entry by entry.
		crashEarned.text = "0";
		isAccountList = true;
		// Every reveal time in Update is measured from this moment.
		startDisplayAccountListTime = Time.time;
		accountParent.SetActiveRecursively(true);
		// accountList must already be filled by createResultAccountList, because the clip
		// keyframes and their durations come from its count.
		createAccountAnimation();
	}
	
	
	// 一般生产结算列表
	public void commonCreateAccountList(string destribe, int coin, Vector3 startPosition, ref float diff, int signIndex)
	{
		// Each entry is put one row (delta) below the previous one by moving the shared diff
		// offset down. For example, with delta 0.2 the third entry sits at y = -0.2 - 0.4.
		AccountUnit unit = addAccountRecord(destribe);
		unit.destribe.text = string.Empty + coin;
		unit.sign.texture = accountSign[signIndex];
		unit.text.text = destribe;
		// The coin value is added to the running total and appended to accountCoinCount at the
		// same index as the new unit in accountList.
		earnAllCoinCount += coin;
		accountCoinCount.Add(coin);
		unit.transform.position = startPosition + new Vector3(0, diff, 0);
		diff -= delta;
	}
	
	// 生成结算列表
	public void createResultAccountList()
	{	
		// The order of the blocks below is the display order, and it also affects the daily bonus,
		// which uses the total reached so far.
		Vector3 startPosition = new Vector3(0.06f, -0.2f, 5);
		float diff = 0f;
		int[] tempArray = new int[3];
		
		// 完美闯关
		if(GamingStorageData.retryCount == 0)
		{
			commonCreateAccountList("无损伤", prefectGame[GameData.bigMapIndex], startPosition, ref diff, 2); 
		}
		else if(GamingStorageData.retryCount <= controler.ct_motor.myMotor.retryCount * 0.15f)
		{
			commonCreateAccountList("耐久性 : 85%", durabilityRemainOne[GameData.bigMapIndex], startPosition, ref diff, 2);
		}
		else if(GamingStorageData.retryCount <= controler.ct_motor.myMotor.retryCount * 0.5f)
		{
			commonCreateAccountList("耐久性 : 50%", durabilityRemainTwo[GameData.bigMapIndex], startPosition, ref diff, 2);
		}
		
		// 金币计算
		if(GamingStorageData.checkPointGetCoinCount == GamingStorageData.checkPointPickUpCoin.Count)
		{
			commonCreateAccountList("获得所有金币道具", Func.getCoinCount() * 3 + allCoinPickedAdd[GameData.bigMapIndex], startPosition, ref diff, 0);
		}
		else if(GamingStorageData.checkPointGetCoinCount > 0)
		{
			commonCreateAccountList("获得金币道具 : " + GamingStorageData.checkPointGetCoinCount, Func.getCoinCount() * GamingStorageData.checkPointGetCoinCount, startPosition, ref diff, 0);
		}
		
		// 前滚翻
		if(GamingStorageData.checkPointForwardRotationCount > 0)
		{
			// Each front flip pays the base per-flip value. On top of that, at most one cumulative
			// tier (8, 5 or 3 flips) is added, and the highest tier reached wins.
			commonCreateAccountList("前滚翻 : " + GamingStorageData.checkPointForwardRotationCount, frontFlipsOne[GameData.bigMapIndex] * GamingStorageData.checkPointForwardRotationCount, startPosition, ref diff, 3);
		}
		if(GamingStorageData.checkPointForwardRotationCount >= 8)
		{
			commonCreateAccountList("总的前滚翻 : 8", totalFrontFlipEight[GameData.bigMapIndex], startPosition, ref diff, 3);
		}
		else if(GamingStorageData.checkPointForwardRotationCount >= 5)
		{
			commonCreateAccountList("总的前滚翻 : 5", totalFrontFlipFive[GameData.bigMapIndex], startPosition, ref diff, 3);
		}
		else if(GamingStorageData.checkPointForwardRotationCount >= 3)
		{
			commonCreateAccountList("总的前滚翻 : 3", totalFrontFlipThree[GameData.bigMapIndex], startPosition, ref diff, 3);
		}
		
		// The multi-rotation counters are reset before each category so that counts from front
		// flips do not carry into back flips or air time.
		tempArray[0] = tempArray[1] = tempArray[2] = 0;
		// Each recorded single flip is sorted by rotation count. A value of 2 counts as 720, 3 as
		// 1080, and 4 or more as 1440. A value of 1 adds nothing here.
		for(int index = 0; index < GamingStorageData.checkPointForwardRotationCountOnce.Count; index++)
		{
			if(GamingStorageData.checkPointForwardRotationCountOnce[index] == 2)
			{
				tempArray[0]+= 1;
			}
			if(GamingStorageData.checkPointForwardRotationCountOnce[index] == 3)
			{
				tempArray[1]+= 1;
			}
			if(GamingStorageData.checkPointForwardRotationCountOnce[index] >= 4)
			{
				tempArray[2]+= 1;
			}
		}
		if(tempArray[0] > 0)
		{
			commonCreateAccountList("前滚翻720度 : " + tempArray[0], frontFlipTwo[GameData.bigMapIndex] * tempArray[0], startPosition, ref diff, 3);
		}
		if(tempArray[1] > 0)
		{
			commonCreateAccountList("前滚翻1080度 : " + tempArray[1], frontFilpThree[GameData.bigMapIndex] * tempArray[1], startPosition, ref diff, 3);
		}
		if(tempArray[2] > 0)
		{
			commonCreateAccountList("前滚翻1440度 : " + tempArray[2], frontFlipFour[GameData.bigMapIndex] * tempArray[2], startPosition, ref diff, 3);
		}
		
		// 后滚翻
		if(GamingStorageData.checkPointNegativeRotationCount > 0)
		{
			// Back flips reuse the front flip tables, so the amounts match and only the label and
			// icon index 4 differ.
			commonCreateAccountList("后滚翻 : " + GamingStorageData.checkPointNegativeRotationCount, frontFlipsOne[GameData.bigMapIndex] * GamingStorageData.checkPointNegativeRotationCount, startPosition, ref diff, 4);
		}
		if(GamingStorageData.checkPointNegativeRotationCount >= 8)
		{
			commonCreateAccountList("总的后滚翻 : 8", totalFrontFlipEight[GameData.bigMapIndex], startPosition, ref diff, 4);
		}
		else if(GamingStorageData.checkPointNegativeRotationCount >= 5)
		{
			commonCreateAccountList("总的后滚翻 : 5", totalFrontFlipFive[GameData.bigMapIndex], startPosition, ref diff, 4);
		}
		else if(GamingStorageData.checkPointNegativeRotationCount >= 3)
		{
			commonCreateAccountList("总的后滚翻 : 3", totalFrontFlipThree[GameData.bigMapIndex], startPosition, ref diff, 4);
		}
		
		tempArray[0] = tempArray[1] = tempArray[2] = 0;
		for(int index = 0; index < GamingStorageData.checkPointNegativeRotationCountOnce.Count; index++)
		{
			if(GamingStorageData.checkPointNegativeRotationCountOnce[index] == 2)
			{
				tempArray[0]+= 1;
			}
			if(GamingStorageData.checkPointNegativeRotationCountOnce[index] == 3)
			{
				tempArray[1]+= 1;
			}
			if(GamingStorageData.checkPointNegativeRotationCountOnce[index] >= 4)
			{
				tempArray[2]+= 1;
			}
		}
		if(tempArray[0] > 0)
		{
			commonCreateAccountList("后滚翻720度 : " + tempArray[0], frontFlipTwo[GameData.bigMapIndex] * tempArray[0], startPosition, ref diff, 4);
		}
		if(tempArray[1] > 0)
		{
			commonCreateAccountList("后滚翻1080度 : " + tempArray[1], frontFilpThree[GameData.bigMapIndex] * tempArray[1], startPosition, ref diff, 4);
		}
		if(tempArray[2] > 0)
		{
			commonCreateAccountList("后滚翻1440度 : " + tempArray[2], frontFlipFour[GameData.bigMapIndex] * tempArray[2], startPosition, ref diff, 4);
		}
		
		// 腾空
		if(GamingStorageData.checkPointReachInAirTime > 15)
		{
			commonCreateAccountList("总的腾空时间 : 15s", totalSoarTimeFif[GameData.bigMapIndex], startPosition, ref diff, 1);
		}
		else if(GamingStorageData.checkPointReachInAirTime > 10)
		{
			commonCreateAccountList("总的腾空时间 : 10s", totalSoarTimeTen[GameData.bigMapIndex], startPosition, ref diff, 1);
		}
		else if(GamingStorageData.checkPointReachInAirTime > 5)
		{
			commonCreateAccountList("总的腾空时间 : 5s", totalSoarTimeFive[GameData.bigMapIndex], startPosition, ref diff, 1);
		}
		
		tempArray[0] = tempArray[1] = tempArray[2] = 0;
		for(int index = 0; index < GamingStorageData.checkPointReachInAirTimeOnce.Count; index++)
		{
			if(GamingStorageData.checkPointReachInAirTimeOnce[index] == 3f)
			{
				tempArray[0]+= 1;
			}
			if(GamingStorageData.checkPointReachInAirTimeOnce[index] == 4f)
			{
				tempArray[1]+= 1;
			}
			if(GamingStorageData.checkPointReachInAirTimeOnce[index] >= 5f)
			{
				tempArray[2]+= 1;
			}
		}
		if(tempArray[0] > 0)
		{
			commonCreateAccountList("腾空3秒 : " + tempArray[0], soarTimeThree[GameData.bigMapIndex] * tempArray[0], startPosition, ref diff, 1);
		}
		if(tempArray[1] > 0)
		{
			commonCreateAccountList("腾空4秒 : " + tempArray[1], soarTimeFour[GameData.bigMapIndex] * tempArray[1], startPosition, ref diff, 1);
		}
		if(tempArray[2] > 0)
		{
			commonCreateAccountList("腾空5秒 : " + tempArray[2], soarTimeFive[GameData.bigMapIndex] * tempArray[2], startPosition, ref diff, 1);
		}
		
		// 氮气
		if(GamingStorageData.checkPointUseFlamePushTime > 10)
		{
			commonCreateAccountList("总的氮气时间 : 10s", totalNitroTimeTen[GameData.bigMapIndex], startPosition, ref diff, 5);
		}
		else if(GamingStorageData.checkPointUseFlamePushTime > 5)
		{
			commonCreateAccountList("总的氮气时间 : 5s", totalNitroTimeFive[GameData.bigMapIndex], startPosition, ref diff, 5);
		}
		else if(GamingStorageData.checkPointUseFlamePushTime == 0)
		{
			commonCreateAccountList("没有使用氮气", noUseNitro[GameData.bigMapIndex], startPosition, ref diff, 5);
		}
		
		// 完成关
		if(!GameData.isTeach) 
		{
			commonCreateAccountList("完成关卡", Func.getCompleteLevel(), startPosition, ref diff, 6);
		}
		
		// 完成任务额外奖励
		int temp = 0;
		// Only missions marked as just completed in this run earn the star bonus. Missions that
		// were completed earlier are not counted.
		for(int index = 0; index < 3; index++)
		{
			if(controler.ct_result.completeSituation[index] == (int)ResultCount.MENT.JUST_COMPLETE_MEN)
			{
				temp++;
			}
		}
		if(temp != 0)
		{
			commonCreateAccountList("星星奖励", temp * Func.getStarCoin() , startPosition, ref diff, 7);
		}
		
		// The daily bonus is a fraction of the coins listed above it, and it must come after them.
		// The record bonuses added below are not included. For example, a total of 200 with
		// addBounds 0.5 gives an entry of 100 labelled "+50%".
		commonCreateAccountList("每日加成奖励 : +" + GameData.addBounds * 100 + "%", (int)(earnAllCoinCount * GameData.addBounds), startPosition, ref diff, 8);

		// 重试次数
		// 通关用时
		if(controler.ct_result.isFlushRetryCount)
		{			
			extraCount++;
			int coin = 50;
			earnAllCoinCount += coin;
			accountCoinCount.Add(coin);
			retryCountIndex = accountCoinCount.Count - 1;
		}
		if(controler.ct_result.isFlushCompleteTime)
		{
			extraCount++;
			int coin = 50;
			earnAllCoinCount += coin;
			accountCoinCount.Add(coin);
			timeSpendIndex = accountCoinCount.Count - 1;
		}
		
		// The whole total is banked here, before any animation runs, so skipping the display
		// cannot lose coins.
		setCoin(earnAllCoinCount);
		// The list stays hidden until displayAccount activates it again.
		accountParent.SetActiveRecursively(false);
	}
	
	// 创建动画
	public void createAccountAnimation()
	{
		// 把先前的删除掉
		float delta = 0.2f / accountCamera.rect.height;
		if(accountDisplayAnimation != null)
		{
			DestroyImmediate(accountDisplayAnimation);
		}
		accountDisplayAnimation = accountParent.gameObject.AddComponent<Animation>();
		accountDisplayAnimation.playAutomatically = false;
		
		// 创建结算条目出现动画
		AnimationClip clipAppear = new AnimationClip();
		AnimationCurve curveAppear = new AnimationCurve();
		Keyframe[] keysAppear = new Keyframe[2];
		// The appear clip runs for 1 s and lifts the list from 0 to the first-row position.
		keysAppear[0].time = 0f;
		keysAppear[0].value = 0f;
		keysAppear[1].time = 1f;
		keysAppear[1].value = accountAppearOverPosition;
		curveAppear.AddKey(keysAppear[0]);
		curveAppear.AddKey(keysAppear[1]);
		clipAppear.SetCurve(string.Empty, typeof(Transform), "localPosition.y", curveAppear);
		accountDisplayAnimation.AddClip(clipAppear, ACCOUNT_DISPLAY_APPEAR);
		accountAppearTime = 1f;

		// 创建结算条目动画
		clipAppear = new AnimationClip();
		AnimationCurve curve = new AnimationCurve();
		keysAppear = new Keyframe[2 * accountList.Count];
		// Two keys per entry produce a hold of accountUnitStayTime followed by a one-row move of
		// accountUnitMoveTime. With 0.25 and 0.15 the keys fall at times 0, 0.25, 0.4, 0.65, 0.8
		// with values over, over, over+delta, over+delta, over+2·delta, and so on.
		for(int index = 0; index < keysAppear.Length; index++)
		{
			keysAppear[index].time = (index / 2 + (index % 2)) * accountUnitStayTime + (index / 2) * accountUnitMoveTime;
			keysAppear[index].value = (index / 2) * delta + accountAppearOverPosition;
			curve.AddKey(keysAppear[index]);
		}

		clipAppear.SetCurve(string.Empty, typeof(Transform), "localPosition.y", curve);
		accountDisplayAnimation.AddClip(clipAppear, ACCOUNT_DISPLAY_SHOWING);
		// This is the time of the last key, which is n·0.25 + (n-1)·0.15 for n entries. For
		// example, 3 entries give 1.05 s.
		accountAnimationTime = ((2 * accountList.Count - 1) / 2 + ((2 * accountList.Count - 1) % 2)) * accountUnitStayTime + 
							   		  ((2 * accountList.Count - 1) / 2) * accountUnitMoveTime;
				
		
		// 最后一个
		clipAppear = new AnimationClip();
		AnimationCurve curveOver = new AnimationCurve();
		keysAppear = new Keyframe[2];
		keysAppear[0].time = 0;
		// The closing clip starts where the showing clip ends, (n-1)·delta + over, and over 0.4 s
		// lowers that by 64% of the first-row offset.
		keysAppear[0].value = ((2 * accountList.Count - 1) / 2) * delta + accountAppearOverPosition;
		keysAppear[1].time = 0.4f;
		keysAppear[1].value = ((2 * accountList.Count - 1) / 2) * delta + accountAppearOverPosition * 0.36f;
		curveOver.AddKey(keysAppear[0]);
		curveOver.AddKey(keysAppear[1]);
		clipAppear.SetCurve(string.Empty, typeof(Transform), "localPosition.y", curveOver);
		accountDisplayAnimation.AddClip(clipAppear, ACCOUNT_DISPLAY_OVER);
		accountOverTime = 0.4f;
		
		
		// These values are the resting scroll limits. The maximum is the final position of the
		// closing clip. With more than four entries, the minimum uses three rows instead of n-1,
		// so the view can be moved back toward the top of a long list.
		maxAccountPosition = ((2 * accountList.Count - 1) / 2) * delta + accountAppearOverPosition * 0.36f;
		if(accountList.Count <= 4)
		{
			minAccountPosition = ((2 * accountList.Count - 1) / 2) * delta + accountAppearOverPosition * 0.36f;
			
		}
		else
		{
			minAccountPosition = 3 * delta + accountAppearOverPosition * 0.36f;
		}
		// Only the appear clip starts here. Update starts the showing and closing clips once their
		// start times are reached.
		accountDisplayAnimation.Play(ACCOUNT_DISPLAY_APPEAR);
	}
	
	
	
	// 跳过结算列表显示
	public void skipAccountListDisplay()
	{
		// This guard makes repeated skip requests harmless, because the skip clip and the coin
		// jump are set up only once per round.
		if(isSkip)
			return;
		
		skipTime = Time.time;
		isSkip = true;
		
		// 创建结算条目跳过动画
		AnimationClip clipAppear = new AnimationClip();
		AnimationCurve curveAppear = new AnimationCurve();
		Keyframe[] keysAppear = new Keyframe[2];
		keysAppear[0].time = 0f;
		keysAppear[0].value = accountParent.transform.position.y;
		// The skip clip moves at a fixed 2 units per second toward the same resting position as
		// the closing clip. For example, a distance of 0.45 takes 0.225 s. accountSkipTime is
		// given the same value so that Update knows when the clip has finished.
		keysAppear[1].time = Mathf.Abs(accountParent.transform.position.y - 
			(((2 * accountList.Count - 1) / 2) * delta + accountAppearOverPosition * 0.36f)) / 2;
		keysAppear[1].value = ((2 * accountList.Count - 1) / 2) * delta + accountAppearOverPosition * 0.36f;
		curveAppear.AddKey(keysAppear[0]);
		curveAppear.AddKey(keysAppear[1]);
		clipAppear.SetCurve(string.Empty, typeof(Transform), "localPosition.y", curveAppear);
		accountDisplayAnimation.AddClip(clipAppear, ACCOUNT_DISPLAY_SKIP);
		accountSkipTime = Mathf.Abs(accountParent.transform.position.y - 
			(((2 * accountList.Count - 1) / 2) * delta + accountAppearOverPosition * 0.36f)) / 2;
		// The current clip is stopped first so that the skip clip drives localPosition.y without
		// being mixed with the showing or closing clip.
		accountDisplayAnimation.Stop();
		accountDisplayAnimation.Play(ACCOUNT_DISPLAY_SKIP);
		
		// 把金币加上
		isAddCoin = true;
		addCoinStartTime = Time.time;
		startCoinCount = nowCoinCount; // 开始金币数量
		endCoinCount = earnAllCoinCount; // 结束金币数量
		addCoinAllTime = accountUnitStayTime * 0.75f;
		commonClickUI.display(FileData.coinCount, (FileData.starCount - controler.ct_result.getStarCount));
		
		// 把完成条目都显示
		for(int index = 0; index < accountList.Count; index++)
		{
			setAlpha(index);	
		}
	}
	
	// 显示提示
	public void displayTipsUI()
	{
		// The two tip indices are chosen elsewhere. This method only prefixes them with 1. and 2.
		// and shows them.
		tipsText[0].text = "1." + Tips.tipsArray[Tips.tipOne];
		tipsText[1].text = "2." + Tips.tipsArray[Tips.tipTwo];
		tipsText[0].gameObject.active = true;
		tipsText[1].gameObject.active = true;
		tipsSign.gameObject.active = true;
	}
	
	// 显示基本UI
	public void displayBaseUI()
	{		
		textSigns.gameObject.SetActive(true);
		buttons.gameObject.SetActive(true);
		if(!GameData.isTeach)
		{
			levelDisplayText.gameObject.active = true;
			// The level number counts 15 levels per chapter. For example, chapter index 1 with
			// level index 4 shows level 20.
			levelDisplayText.text = "关卡 " + (GameData.bigMapIndex * 15 + GameData.smallMapIndex + 1) + " :";
		}
		else
		{
			levelDisplayText.gameObject.active = false;
		}
		buttons.gameObject.SetActive(true);
		if(GameData.isTeach)
		{
			// In the tutorial, the mission and star sections are skipped, the next button always
			// works and the menu button is hidden.
			displayTipsUI();
			canToMain();
			nextButtonText.text = "继续";
			menuButtonPic.gameObject.active = false;
			menuButtonText.gameObject.active = false;
			isNext = true;
		}
		else
		{
			starCount = 0;
			haveCount = 0;
			// A mission that was already complete counts toward both starCount and haveCount. A
			// mission completed in this run counts only toward starCount, gets the highlight
			// material and a MissionCompleteDisplay, and plays its marker clip.
			for(int index = 0; index < 3; index++)
			{
				missionIsDone[index].gameObject.active = true;
				missionText[index].gameObject.active = true;
				int temp = controler.ct_result.completeSituation[index];
				if(temp == (int)ResultCount.MENT.COMPLETE_MEN)
				{
					missionIsDone[index].texture = missionPic[1];
					starCount++;
					haveCount++;
					missionText[index].material = null;
				}
				else if(temp == (int)ResultCount.MENT.JUST_COMPLETE_MEN)
				{
					missionIsDone[index].texture = missionPic[1];
					starCount++;
					missionText[index].material = justCompleteMissionTips;
					missionText[index].gameObject.AddComponent<MissionCompleteDisplay>();
					
					missionIsDone[index].animation.Play("justCompleteMissionTips");
				}
				else
				{
					missionIsDone[index].texture = missionPic[0];
					missionText[index].material = null;
				}
				missionText[index].text = controler.ct_mission.missionDestribe[index];
			}
			// Stars from earlier runs are shown at once. New stars are queued in the chain, which
			// displayChainAnimation plays one after another.
			getStarCount = starCount - haveCount;
			for(int index = 0; index < haveCount; index++)
			{
				starAdd[index].display();
			}
			for(int index = haveCount; index < starCount; index++)
			{
				chain.chainList.Add(starAdd[index]);
			}
			// The switch to lastUIShow waits 0.5 s for each new star plus 0.1 s. For example, two
			// new stars give 1.1 s.
			float displayTime = (starCount - haveCount) * 0.5f + 0.1f;
			Invoke("canToMain", displayTime);
			isNext = true;
			// 第一章
			if(GameData.bigMapIndex == 0)
			{
				if(GameData.smallMapIndex == 9)
				{
					if(FileData.starCount < AdjustData.mapLockStar[GameData.bigMapIndex] + 20)
					{
						isNext = false;
						mustStarCount = AdjustData.mapLockStar[GameData.bigMapIndex] + 20;
					}
				}
			}
			else
			{
				if(GameData.smallMapIndex == 4)
				{
					if(FileData.starCount < AdjustData.mapLockStar[GameData.bigMapIndex] + 10)
					{
						isNext = false;
						mustStarCount = AdjustData.mapLockStar[GameData.bigMapIndex] + 10;
					}
				}
				if(GameData.smallMapIndex == 9)
				{
					if(FileData.starCount < AdjustData.mapLockStar[GameData.bigMapIndex] + 20)
					{
						isNext = false;
						mustStarCount = AdjustData.mapLockStar[GameData.bigMapIndex] + 20;
					}
				}
			}
			if(isNext)
			{
				nextButtonPic.texture = picBackground[0];
				nextButtonText.material = blue;
			}
			else
			{
				nextButtonPic.texture = picBackground[1];
				nextButtonText.material = black;
			}
		}
	}
	
	// 显示连锁动画
	public void displayChainAnimation()
	{
		chain.controler = controler;
		chain.startChain();
	}
	
	// 每帧更新
	void Update()
	{
		// 金币加速
		if(isAddCoin)
		{
			// The value moves linearly from startCoinCount to endCoinCount. For example, 100 to
			// 160 shows 130 halfway through the 0.1875 s. The counting sound is requested on every
			// frame of the tween and stopped when it ends.
			if(Time.time - addCoinStartTime < addCoinAllTime)
			{
				nowCoinCount = startCoinCount + (int)((Time.time - addCoinStartTime) / addCoinAllTime * (endCoinCount - startCoinCount));
				controler.myAudio.playSound(Audio.STATE_AUDIO_NAME.UI_NUMBERADD);
			}
			else
			{
				nowCoinCount = endCoinCount;
				isAddCoin = false;
				controler.myAudio.stopSound(Audio.STATE_AUDIO_NAME.UI_NUMBERADD);
			}
			crashEarned.text = string.Empty + nowCoinCount;
			
		}
		
		// 结算
		if(isAccountList)
		{
			// Each phase is chosen by how much time has passed since the list started. The
			// IsPlaying checks stop a clip from restarting every frame during its window.
			if(!isSkip)
			{
				// 结算动画显示
				if(Time.time - startDisplayAccountListTime >= accountAppearTime && Time.time - startDisplayAccountListTime < accountAppearTime + accountAnimationTime
					&& !accountDisplayAnimation.IsPlaying(ACCOUNT_DISPLAY_SHOWING))
				{
					accountDisplayAnimation.wrapMode = WrapMode.Once;
					accountDisplayAnimation.Play(ACCOUNT_DISPLAY_SHOWING);
				}
				if(Time.time - startDisplayAccountListTime >= accountAppearTime + accountAnimationTime &&
					Time.time - startDisplayAccountListTime < accountAppearTime + accountAnimationTime + accountOverTime
					&& !accountDisplayAnimation.IsPlaying(ACCOUNT_DISPLAY_OVER))
				{
					accountDisplayAnimation.wrapMode = WrapMode.Once;
					accountDisplayAnimation.Play(ACCOUNT_DISPLAY_OVER);
				}
				
				// 结算记录
				if(earnCount < accountCoinCount.Count &&
					Time.time - startDisplayAccountListTime >= accountAppearTime + earnCount * accountUnitStayTime + earnCount * accountUnitMoveTime)
				{
					if(earnCount < accountCoinCount.Count - extraCount)
					{
						lightAcross.gameObject.active = true;
						lightAcross.animation.Stop();
						lightAcross.animation.wrapMode = WrapMode.Once;
						lightAcross.animation.Play("Acorss");
					
						setAlpha(earnCount);
					}
					// addCoin restarts the tween for this step, so a step that arrives before the
					// previous tween ends starts again from that step's own starting sum.
					addCoin(earnCount);
					if(earnCount == timeSpendIndex)
					{
						timeSpendRecordGui.gameObject.active = true;
						timeSpendRecordGui.animation.Play("smallRecord");
					}
					else if(earnCount == retryCountIndex)
					{
						retryCountRecordGui.gameObject.active = true;
						retryCountRecordGui.animation.Play("smallRecord");
					}
					earnCount++;
				}
				
				// The list phase ends after the appear, showing and closing clips, plus 0.2 s for
				// each record bonus, so their coins can still be counted.
				if(Time.time - startDisplayAccountListTime > accountAppearTime + accountAnimationTime + accountOverTime + extraCount * 0.2f)
				{
					accountListDisplayOver();
					isAccountList = false;
				}
			}
			else // 跳过结算列表
			{
				// After a skip, any record marker that the normal reveal did not reach is shown
				// here. This makes both paths end with the same markers visible.
				if(Time.time - skipTime > accountSkipTime) // 判断结算是否结束
				{
					accountListDisplayOver();	
					isAccountList = false;
					
					if(!retryCountRecordGui.gameObject.active && retryCountIndex != -1)
					{
						retryCountRecordGui.gameObject.active = true;
						retryCountRecordGui.animation.Play("smallRecord");
					}	
					if(!timeSpendRecordGui.gameObject.active && timeSpendIndex != -1)
					{
						timeSpendRecordGui.gameObject.active = true;
						timeSpendRecordGui.animation.Play("smallRecord");
					}
				}
			}
		}
	}
	// 金币动画显示完成
	public void accountListDisplayOver()
	{
		float checkTime = 0.1f; // 间隔时间
		// The wait state lasts 0.1 s before canToLast allows the player to continue past the list.
		notifyResultClickUI(ResultClickUI.STATE.wait);
		Invoke("canToLast", checkTime);
	}
	
	// 可以显示lastUI
	public void canToLast()
	{
		notifyResultClickUI(ResultClickUI.STATE.accountListShow);
	}
	
	// 可以进入主菜单了 提示或评论显示时不切换
	public void canToMain()
	{
		// Delayed calls such as the star timer from displayBaseUI must not replace a tip or a
		// rating panel that is open, so those states are left as they are.
		if(controler.resultClickUI.resultState == ResultClickUI.STATE.tips)
		{
			return;
		}
		
		if(controler.resultClickUI.resultState == ResultClickUI.STATE.rate)
		{
			return;
		}
		notifyResultClickUI(ResultClickUI.STATE.lastUIShow);
	}
	
	// 最后UI跳转
	public void jumpToLast()
	{
		// The argument-free display overload is used here in place of the coin and star figures
		// shown during the list phase.
		commonClickUI.display();
		unDisplayAccount();
		lastUITrans.gameObject.SetActive(true);
		displayLastUI();	
		
		// The bike check runs before the level check. If both succeed, both call displayTips.
		// successCount is increased only when none of the three checks returned true.
		bool isNewBike = checkIsCanBuyNewBike();
		bool isNewLevel = checkIsLockNewLevel();
		bool isCanRate = checkRateUs();
		if(!isNewBike && !isNewLevel && !isCanRate)
		{
			GameData.successCount ++;
		}
	}
	
	// 检查是不是可以评论了
	public bool checkRateUs()
	{
		if(GameData.isTeach)
		{
			return false;
		}
		FileData.setRateAddCount();
		return false;
	}
	
	// 显示评论
	public void displayRate()
	{
		if(controler.resultClickUI.resultState == ResultClickUI.STATE.tips)
		{
			tipsBackground.SetActiveRecursively(false);
		}
		notifyResultClickUI(ResultClickUI.STATE.rate);
		rateObj.SetActiveRecursively(true);
		FileData.saveRate();
	}
	
	// 卸载评论 只有已经评论了才会调用
	public void unDisplayRate()
	{
		rateObj.SetActiveRecursively(false);
		notifyResultClickUI(ResultClickUI.STATE.lastUIShow);
	}
	
	// 是否解锁任务
	public bool checkIsLockNewLevel()
	{
		if(controler.ct_result.isLockNewLevel)
		{
			displayTips("解锁新的关卡!");
			return true;
		}
		return false;
	}
	
	// 检查是否能解锁新摩托车
	public bool checkIsCanBuyNewBike()
	{
		bool isCanBuy = false;
		int[] bikeArray = new int[]{0, 18000, 60000, 120000, 250000};
		// Motor indices are checked from the highest down to 1, so index 0 is never offered, and
		// only the first match is taken. A match must be missing from the haveMotor bitmask,
		// affordable by the coin threshold in bikeArray, and not yet flagged in remindBuyNewBike.
		// For example, 70000 coins with only bit 0 owned and no reminders picks index 2, the 60000
		// tier, assuming index 4 and index 3 are out of reach.
		for(int index = AdjustData.MOTOR_ALL_NUMBER - 1; index > 0; index--)
		{
			if(((1 << index) & FileData.haveMotor) == 0 && FileData.coinCount >= bikeArray[index] && 
				((FileData.remindBuyNewBike & (1 << index)) == 0))
			{
				FileData.setGarageIsNew(index);
				// The reminder bit is saved, so the same bike triggers this tip only once, even
				// across later results.
				FileData.remindBuyNewBike |= (1 << index);
				FileData.saveRemindBuyNewBike();
				isCanBuy = true;
				break;
			}
		}
		if(isCanBuy)
		{
			controler.resultDisplayUI.displayTips("解锁新的摩托车!");
			return true;
		}
		return false;
	}
	
	// 设置为完全可点击
	public void setAlpha(int count)
	{
		// Indices beyond the visible entries, meaning the record bonus steps, are ignored, so
		// callers can pass any step index.
		if(count <= accountList.Count - 1)
		{
			accountList[count].text.material = accountNormalMaterial;
			accountList[count].destribe.material = accountNormalMaterial;
			accountList[count].animation.Play("accountUnitAppear");	
		}
	}
	
	// 添加金币
	public void addCoin(int count)
	{
		// startAdd ends up as the running sum through this step and endAdd as the sum before it,
		// so the tween runs from the earlier sum to the later one. For example, coins [40, 20,
		// 100] with count 1 tween from 40 to 60.
		int startAdd = 0, endAdd = 0;
		for(int index = 0; index <= count; index++)
		{
			startAdd += accountCoinCount[index];
		}
		for(int index = 0; index <= count - 1; index++)
		{
			endAdd += accountCoinCount[index];
		}
		// At the last step the top bar is refreshed from the saved coins. Those coins already
		// include this round's total, which setCoin added while the list was built.
		if(count == accountCoinCount.Count - 1)
		{
			commonClickUI.display(FileData.coinCount, (FileData.starCount - controler.ct_result.getStarCount));
		}
		isAddCoin = true;
		addCoinStartTime = Time.time;
		startCoinCount = endAdd; // 开始金币数量
		endCoinCount = startAdd; // 结束金币数量
		addCoinAllTime = accountUnitStayTime * 0.75f;
		crashEarned.text = string.Empty + startAdd;
	}
	
	// 设置金币
	public void setCoin(int coinCount)
	{
		// The amount is added to the saved coin count and written out at once. It is not a display
		// value.
		FileData.coinCount += coinCount;
		FileData.saveCoin();
	}
	
	// 跳转到战斗界面
	public void missionDisplay(int index)
	{
		resultAllGui.SetActive(false);
		controler.loadingUI.resultMissionDisplay();
		// The jump to the loading screen waits 2 s, or 0.4 s when GameData.isSmallScreen is set,
		// after the loading UI's mission display starts.
		if(!GameData.isSmallScreen)
		{
			Invoke("resultJumpToStart", 2f);
		}
		else
		{	
			Invoke("resultJumpToStart", 0.4f);
		}
	}
	
	// 结果跳关
	public void resultJumpToStart()
	{
		controler.loadingUI.displayLoading(2);		
	}
}
