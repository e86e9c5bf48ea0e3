/*
 * Main-menu state. On waking, it instantiates the Common prefab, links its CommonClickUI back to
 * this menu and starts the background music.
 */
using UnityEngine;

/// <summary>
/// 主菜单
/// </summary>
public class MainUI : MonoBehaviour
{
	public enum STATE
	{
		main,
		bounds,
		setting,
		exit,
		tips,
	}

	public Audio myAudio;
	public STATE state;
	//金币栏
	public CommonClickUI commonClickUI;

	/// <summary>
	/// myAudio must be set before Awake runs; Scenes does this by activating only after wiring.
	/// </summary>
	void Awake()
	{
		//加载金币栏
		GameObject commonClickObj = Instantiate(Func.resourceLoad("GUI/Common/Common")) as GameObject;
		commonClickUI = commonClickObj.GetComponent<CommonClickUI>();
		commonClickUI.init();
		commonClickUI.mainUi = this;
		commonClickUI.setSign(43);
		commonClickUI.display();
		//背景音乐
		myAudio.playSound(Audio.STATE_AUDIO_NAME.GUI_BACKGROUND);
	}

	/// <summary>
	/// 回到主菜单
	/// </summary>
	public void displayMain()
	{
		state = STATE.main;
	}
}
