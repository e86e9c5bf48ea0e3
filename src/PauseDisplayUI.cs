/*
 * Shows or hides the pause menu together with all its children.
 */
using UnityEngine;

/// <summary>
/// 暂停界面
/// </summary>
public class PauseDisplayUI : MonoBehaviour
{
	//暂停菜单
	public GameObject pauseMenu;

	public void displayUI(bool isDisplay)
	{
		pauseMenu.SetActiveRecursively(isDisplay);
	}
}
