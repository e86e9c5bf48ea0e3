/*
 * Shows the queued stars one at a time. startChain waits 0.5 s before the first, and each addStar
 * schedules the next until the list runs out.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 连锁：新获得的星星一个接一个出现
/// </summary>
public class Chain : MonoBehaviour
{
	//星星出现的间隔
	private const float CHAIN_TIME = 0.5f;

	public List<StarAdd> chainList = new List<StarAdd>();
	public Controler controler;
	//下一个要显示的星星
	private int chainIndex;

	public void reset()
	{
		chainList.Clear();
		chainIndex = 0;
	}

	public void startChain()
	{
		chainIndex = 0;
		// An empty list schedules nothing.
		if (chainList.Count > 0)
		{
			Invoke("addStar", CHAIN_TIME);
		}
	}

	/// <summary>
	/// 显示下一个星星
	/// </summary>
	public void addStar()
	{
		if (chainIndex >= chainList.Count)
		{
			return;
		}
		chainList[chainIndex].display();
		chainIndex++;
		if (chainIndex < chainList.Count)
		{
			Invoke("addStar", CHAIN_TIME);
		}
	}
}
