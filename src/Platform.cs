/*
 * Static bridge from Unity to the Android activity, reached through AndroidJavaClass. platFormInit
 * must run first to fetch the current activity. Every later call checks that activity, so
 * off-device each call does nothing and returns false or 0. Ad-related calls also do nothing when
 * FileData.adFree is 1. The event methods each forward one string to a Java method of the same
 * name. Static flags make the first interstitial and the map-unlock event one-shot per process.
 */
using UnityEngine;

public class Platform : MonoBehaviour
{
	public void onAndroidCreate(string message)
	{
		
		// Acts only if the loading wait has already ended and platFormInit created jc. It
		// refetches the activity, starts billing and hides the loading screen again.
		if (hasWaitFakeLoadingOver && null != jc)
		{
			currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			startBilling();
			hideFakeLoading();
		}
		
	}
	
	/// <summary>
	/// Seconds the launch loading screen should stay up, from which launchWaitTime is derived.
	/// </summary>
	private const float FAKE_LOADING_TIME = 5.0f;
	
	//Android信息
	public static AndroidJavaClass jc;
	public static AndroidJavaObject currentActivity;
	/// <summary>
	/// Set the first time firstScreenShowView shows an ad, so it shows only once.
	/// </summary>
	public static bool isFirstScreenShow = false;
	public static bool isScreenShow = false;
	/// <summary>
	/// Set after the first map-unlock event, so later unlocks send nothing.
	/// </summary>
	public static bool isLockMapSend = false;

	//启动等待时间
	public static float launchWaitTime = 0.0f;
	//是否已经等完fake loading
	public static bool hasWaitFakeLoadingOver = false;

	public static void platFormInit()
	{
		// launchWaitTime is zeroed before the early return, so a second call leaves it at 0.
		launchWaitTime = 0;
		if (currentActivity != null) return;
		jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		if (null != jc) currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if (currentActivity != null)
		{
			// The Java value is divided by 1000 and subtracted from 5 s. For example, 2000 gives a
			// wait of 3 s; anything over 5000 gives a negative result, clamped to 0 below.
			launchWaitTime = FAKE_LOADING_TIME - currentActivity.Call<float>("internalGetLeftTime") / 1000.0f;
		}
		else launchWaitTime = 0;
		if (launchWaitTime < 0) launchWaitTime = 0;
	}
	//JOY统计  开  //
	public static void joySend()
	{
		if (currentActivity != null)
		{
			currentActivity.Call("internalJoy");
		}
	}
	
//===================================================================插屏 开
	//=============================插屏=========================
	//第一个出现的插屏
	public static void firstScreenShowView()
	{
		if (currentActivity != null && !isFirstScreenShow)
		{			
			if (FileData.adFree == 1){ return;}
			isFirstScreenShow = true;
			currentActivity.Call("internalShowFullScreenSmall");
		}
	}
	//过关插屏
	public static void overScreenShowView()
	{
		if (currentActivity != null )
		{			
			if (FileData.adFree == 1){ return;}
			currentActivity.Call("internalShowFullScreenSmall");
		}
	}
	//游戏结束时若插屏已就绪则显示
	//返回值为true表示已显示,false表示未显示
	public static bool gameOverScreenShowSmallView()
	{
		if (currentActivity != null)
		{			
			if (FileData.adFree == 1){ return false;}
			// Shows the exit interstitial only if the Java side reports it ready; the return value
			// tells the caller whether it appeared.
			bool isReady = currentActivity.Call<bool>("internalIsFulScreenSmallReady");
			if (isReady)
			{
				currentActivity.Call("internalShowFullScreenSmallExit");
				return true;
			}
			else return false;
		}
		else return false;
	}
	//检测插屏是否正在显示
	//返回true正在显示,false没有显示
	public static bool checkScreenViewIsShowing()
	{
		if (currentActivity != null)
		{			
			if (FileData.adFree == 1){ return  false;}
			// Always false when ads are disabled or there is no activity.
			return currentActivity.Call<bool>("internalIsFulScreenShwoing");
		}
		return false;
	}
	//插屏关闭
	public static void closeScreenView()
	{
		if (currentActivity != null)
		{			
			if (FileData.adFree == 1){ return;}
			currentActivity.Call("internalHideFullScreenSmall");
		}
	}
//===================================================================插屏 结
	
	//=====================================更多精品游戏=====================================
	//边框上的+按钮显示更多精品游戏
	public static void showFeatureView(int index)
	{
		if (currentActivity != null)
		{		
			if (FileData.adFree == 1){ return;}	
			currentActivity.Call("internalShowFeatureView",index);
		}
	}
	//打开更多精品游戏后自动关闭更多精品游戏
	public static void hideFeatureView()
	{
		if (currentActivity != null)
		{		
			if (FileData.adFree == 1){ return;}
			currentActivity.Call("internalHideFeatureView");
		}
	}
	//点击跳转更多游戏界面
	public static void showMoreGame()
	{
		// Unlike the other ad-related calls, this one ignores adFree.
		if (currentActivity != null)
		{		
		
			currentActivity.Call("internalMoreGames");
		}
	}
	//=========================================================
	//点击跳转RATE
	public static void rate()
	{
		if (currentActivity != null)
		{
			currentActivity.Call("internalDirectToMarket");
		}
	}
	//======================================================谷歌IAP 开
	//开启支付
	public static void startBilling()
	{
		if (currentActivity != null)
		{
			currentActivity.Call("startBilling");
		}
	}

	//结束支付
	public static void endBilling()
	{
		if (currentActivity != null)
		{
			currentActivity.Call("disposeIAP");
		}
	}

	//支付调用
	public static void callBilling(int index)
	{
		
		if (currentActivity != null)
		{
	
			// index is passed through to the Java purchase method unchanged.
			currentActivity.Call("purchase",index);
		}
	}
	//======================================================谷歌IAP 结
	
	//==================================================FLURRY SEND 开
	public static void useGravityFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("useGravityFlurrySend",s);
		}
	}
	//=======================================================================================================购买参数统计
	//统计点击了 N Cash Gold Gold的数量
	public static void purchaseFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("purchaseFlurrySend",s);
		}
	}
	//统计购买了摩托车
	public static void buyCarFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("buyCarFlurrySend",s);
		}
	}
	//=======================================================================================================
	public static void startGameFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("startGameFlurrySend",s);
		}
	}
	public static void endGameFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("endGameFlurrySend",s);
		}
	}
	//统计点击了Daily Bouns
	public static void dailyBounsFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("dailyBounsFlurrySend",s);
		}
	}

	//统计limit点击  提示玩家耗尽生命值
	public static void limitFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("limitFlurrySend",s);
		}
	}

	//统计点击了CONTINUE
	public static void continueLevelFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("continueLevelFlurrySend",s);
		}
	}

	//统计点击了TryAgain
	public static void endLevelFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("endLevelFlurrySend",s);
		}
	}

	//统计rate us
	public static void rateUsFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("rateUsFlurrySend",s);
		}
	}

	//统计点击跳转credit界面
	public static void creditFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("creditFlurrySend",s);
		}
	}
	//====================================================
	//统计点击了STORE(还有USE POWERUP - GO!)
	public static void clickStoreFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("clickStoreFlurrySend",s);
		}
	}
	//========================================================================
	//五次Click sound效果按钮
	public static void soundFlurrySend(string s)
	{
		if (currentActivity != null )
		{
			currentActivity.Call("soundFlurrySend",s);
		}
		
	}
	//========================================================
	//解锁地图后统计一次地图解锁
	public static void lockMapFlurrySend(string s)
	{
		if (currentActivity != null && !isLockMapSend)
		{
			// The flag is set before the call, so even a failing call is not retried.
			isLockMapSend = true;
			currentActivity.Call("lockMapFlurrySend",s);
		}
	}
	//==================================================FLURRY SEND 结
	//检测每日奖励是否可以显示
	public static bool isCanShowBonus()
	{
		if (currentActivity != null)
		{
			return currentActivity.Call<bool>("internalCanShowBonus");
		}
		return false;
	}
	//获取每日奖励显示的天数
	public static int getDailyBonusDay()
	{
		if (currentActivity != null)
		{
			// Subtracts 1 from the Java value. For example, day 1 returns 0; with no activity the
			// result is 0 as well.
			return currentActivity.Call<int>("internalGetDailyBonusDay") - 1;
		}
		return 0;
	}
	//======================================================等待时间
	//隐藏FAKE Loading 界面
	public static void hideFakeLoading()
	{
		if (currentActivity != null)
		{
			currentActivity.Call("internalHideFakeLoading");
		}
		// Marks the wait as over even with no activity, which lets onAndroidCreate act later.
		hasWaitFakeLoadingOver = true;
	}


}
