// Unity 引擎的替身（stand-in for the Unity engine）：动画只计时，不计算曲线；片段结束时调用其事件
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Once,
	}

	public struct Keyframe
	{
		public float time;
		public float value;
	}

	public class AnimationCurve
	{
		public List<Keyframe> keys = new List<Keyframe>();

		public int AddKey(Keyframe key)
		{
			keys.Add(key);
			return keys.Count - 1;
		}
	}

	public class AnimationEvent
	{
		public string functionName;
	}

	public class AnimationClip : Object
	{
		/// <summary>
		/// Writable here, unlike Unity, where a clip's length is read-only.
		/// </summary>
		public float length;
		public List<AnimationEvent> events = new List<AnimationEvent>();
		internal Dictionary<string, AnimationCurve> curves = new Dictionary<string, AnimationCurve>();

		public void SetCurve(string relativePath, System.Type type, string propertyName, AnimationCurve curve)
		{
			curves[relativePath + ":" + propertyName] = curve;
			foreach (Keyframe key in curve.keys)
			{
				if (key.time > length)
				{
					length = key.time;
				}
			}
		}

		public void AddEvent(AnimationEvent animationEvent)
		{
			events.Add(animationEvent);
		}
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public bool enabled;
		public float weight;
		public float normalizedTime;
		internal bool playing;
		internal float startTime;

		public float length
		{
			get { return clip.length; }
		}
	}

	public class Animation : Behaviour
	{
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		internal List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name]
		{
			get { return states.Find(state => state.name == name); }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(state => state.name == newName);
			states.Add(new AnimationState { name = newName, clip = clip });
		}

		public bool Play(string animationName)
		{
			AnimationState state = this[animationName];
			if (state == null)
			{
				return false;
			}
			Stop();
			state.enabled = true;
			state.playing = true;
			state.weight = 1;
			state.normalizedTime = 0;
			state.startTime = Time.time;
			return true;
		}

		public bool IsPlaying(string animationName)
		{
			AnimationState state = this[animationName];
			return state != null && state.enabled && state.normalizedTime < 1;
		}

		public void Stop()
		{
			foreach (AnimationState state in states)
			{
				state.enabled = false;
				state.playing = false;
			}
		}

		/// <summary>
		/// 每帧推进 Play 播放的片段；结束时调用片段的事件
		/// </summary>
		internal void advance()
		{
			foreach (AnimationState state in states.ToArray())
			{
				if (!state.playing)
				{
					continue;
				}
				state.normalizedTime = state.length > 0 ? (Time.time - state.startTime) / state.length : 1;
				if (state.normalizedTime >= 1)
				{
					state.normalizedTime = 1;
					state.enabled = false;
					state.playing = false;
					// Every event fires when the clip ends, unlike Unity, which fires each one at
					// its own time.
					foreach (AnimationEvent animationEvent in state.clip.events)
					{
						gameObject.SendMessage(animationEvent.functionName, null);
					}
				}
			}
		}

		internal override Component copy(GameObject owner)
		{
			Animation clone = (Animation)base.copy(owner);
			clone.states = new List<AnimationState>();
			foreach (AnimationState state in states)
			{
				clone.AddClip(state.clip, state.name);
			}
			return clone;
		}
	}
}
