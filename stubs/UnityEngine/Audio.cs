// Unity 引擎的替身（stand-in for the Unity engine）：声音只打印一行，代替扬声器
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		/// <summary>
		/// Only sets isPlaying and prints a line, unlike Unity, which plays the clip and clears
		/// isPlaying when playback ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("audio: play " + (clip != null ? clip.name : name));
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine("audio: stop " + (clip != null ? clip.name : name));
		}
	}
}
