/*
 * Static statistics for the current level: running totals next to lists with one entry per flip
 * streak or jump. The lists are created once, so only clearing them empties them between levels.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 本关的统计数据
/// </summary>
public class GamingStorageData
{
	//通关用时
	public static float checkPointReachTime;
	//重试次数
	public static int retryCount;
	//吃到的金币道具数
	public static int checkPointGetCoinCount;
	//本关所有的金币道具
	public static List<GameObject> checkPointPickUpCoin = new List<GameObject>();
	//前滚翻总数与每次连续的圈数
	public static int checkPointForwardRotationCount;
	public static List<int> checkPointForwardRotationCountOnce = new List<int>();
	//后滚翻总数与每次连续的圈数
	public static int checkPointNegativeRotationCount;
	public static List<int> checkPointNegativeRotationCountOnce = new List<int>();
	//腾空总时间与每次腾空的时间
	public static float checkPointReachInAirTime;
	public static List<float> checkPointReachInAirTimeOnce = new List<float>();
	//使用氮气的时间
	public static float checkPointUseFlamePushTime;
}
