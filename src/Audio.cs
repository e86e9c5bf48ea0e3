/*
 * Plays and stops the game's sounds, one AudioSource per enum value, and checks the music or sound
 * switch in FileData before each play.
 */
using UnityEngine;

/// <summary>
/// 声音，每个声音一个 AudioSource
/// </summary>
public class Audio : MonoBehaviour
{
	public enum STATE_AUDIO_NAME
	{
		GUI_BUTTON,
		GUI_BACKGROUND,
		UI_NUMBERADD,
	}

	//按枚举的顺序
	public AudioSource[] audioSources = new AudioSource[3];

	/// <summary>
	/// 播放声音：背景音乐看音乐开关，其它看音效开关
	/// </summary>
	public void playSound(STATE_AUDIO_NAME name)
	{
		// Only the value 1 allows play. Background music follows the music switch, and every other
		// sound follows the sounds switch.
		if (name == STATE_AUDIO_NAME.GUI_BACKGROUND ? FileData.music != 1 : FileData.sounds != 1)
		{
			return;
		}
		AudioSource source = audioSources[(int)name];
		//循环的声音正在播放时不重新开始
		if (source.loop && source.isPlaying)
		{
			return;
		}
		source.Play();
	}

	public void stopSound(STATE_AUDIO_NAME name)
	{
		if (audioSources[(int)name].isPlaying)
		{
			audioSources[(int)name].Stop();
		}
	}
}
