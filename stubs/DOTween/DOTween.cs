// DOTween replacement: DOTween is not served by NuGet, so this is a small tween library of our own,
// written from its callers (Basics, Sequences, PrealoadScene) with only the members they call.
// Tweens are linear and advance with the engine stand-in's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum LogBehaviour
	{
		ErrorsOnly
	}

	public enum LoopType
	{
		Yoyo
	}

	public static class DOTween
	{
		public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour)
		{
		}

		public static Tween To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
		{
			return TweenRunner.Play(new Tweener(getter, setter, endValue, duration));
		}

		public static Sequence Sequence()
		{
			return TweenRunner.Play(new Sequence());
		}
	}

	/// <summary>
	/// X-, Y- and alpha-only tweens carry their value in x and leave the other axes as they are.
	/// </summary>
	public static class ShortcutExtensions
	{
		public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.To(() => target.position, v => target.position = v, endValue, duration);
		}

		public static Tween DOMoveX(this Transform target, float endValue, float duration)
		{
			return DOTween.To(() => new Vector3(target.position.x, 0, 0), v => target.position = new Vector3(v.x, target.position.y, target.position.z), new Vector3(endValue, 0, 0), duration);
		}

		public static Tween DOMoveY(this Transform target, float endValue, float duration)
		{
			return DOTween.To(() => new Vector3(target.position.y, 0, 0), v => target.position = new Vector3(target.position.x, v.x, target.position.z), new Vector3(endValue, 0, 0), duration);
		}

		public static Tween DORotate(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.To(() => target.eulerAngles, v => target.eulerAngles = v, endValue, duration);
		}

		public static Tween DOScaleY(this Transform target, float endValue, float duration)
		{
			return DOTween.To(() => new Vector3(target.localScale.y, 0, 0), v => target.localScale = new Vector3(target.localScale.x, v.x, target.localScale.z), new Vector3(endValue, 0, 0), duration);
		}

		public static Tween DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return DOTween.To(() => new Vector3(target.alpha, 0, 0), v => target.alpha = v.x, new Vector3(endValue, 0, 0), duration);
		}
	}

	public abstract class Tween
	{
		internal float duration;
		internal bool started;
		internal bool relative;
		int loops = 1;
		bool yoyo;
		float elapsed;
		TweenCallback onComplete;

		public Tween SetRelative()
		{
			relative = true;
			return this;
		}

		/// <summary>
		/// -1 loops forever; Yoyo plays every odd loop backwards.
		/// </summary>
		public Tween SetLoops(int loops, LoopType loopType)
		{
			this.loops = loops;
			yoyo = loopType == LoopType.Yoyo;
			return this;
		}

		public Tween OnComplete(TweenCallback action)
		{
			onComplete = action;
			return this;
		}

		// True once the last loop has ended.
		internal bool Advance(float deltaTime)
		{
			elapsed += deltaTime;
			bool complete = loops >= 0 && elapsed >= duration * loops;
			int loop = complete ? loops - 1 : (int)(elapsed / duration);
			float time = complete ? duration : elapsed - loop * duration;
			Goto(yoyo && loop % 2 == 1 ? duration - time : time);
			if (complete && onComplete != null)
				onComplete();
			return complete;
		}

		internal abstract void Goto(float time);
	}

	public class Tweener : Tween
	{
		readonly Func<Vector3> getter;
		readonly Action<Vector3> setter;
		Vector3 startValue, endValue;

		internal Tweener(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
		{
			this.getter = getter;
			this.setter = setter;
			this.endValue = endValue;
			this.duration = duration;
		}

		// The start value is taken the first time the tween is played; a relative end adds to it.
		internal override void Goto(float time)
		{
			if (!started)
			{
				started = true;
				startValue = getter();
				if (relative)
					endValue = startValue + endValue;
			}
			setter(startValue + (endValue - startValue) * (duration > 0 ? time / duration : 1));
		}
	}

	public class Sequence : Tween
	{
		class Item
		{
			public float at;
			public Tween tween;
			public TweenCallback callback;
		}

		readonly List<Item> items = new List<Item>();
		float lastAppend;
		float lastTime = -1;

		public Sequence Append(Tween tween)
		{
			lastAppend = duration;
			return Insert(duration, tween);
		}

		public Sequence Join(Tween tween)
		{
			return Insert(lastAppend, tween);
		}

		public Sequence Insert(float atPosition, Tween tween)
		{
			TweenRunner.Nest(tween);
			items.Add(new Item { at = atPosition, tween = tween });
			duration = Math.Max(duration, atPosition + tween.duration);
			return this;
		}

		public Sequence AppendCallback(TweenCallback callback)
		{
			items.Add(new Item { at = duration, callback = callback });
			return this;
		}

		public float Duration()
		{
			return duration;
		}

		// A tween plays once the sequence has reached it; a callback fires as the time passes it.
		internal override void Goto(float time)
		{
			foreach (Item item in items)
			{
				if (item.tween != null && (item.tween.started || time >= item.at))
					item.tween.Goto(Math.Clamp(time - item.at, 0, item.tween.duration));
				else if (item.callback != null && lastTime < item.at && item.at <= time)
					item.callback();
			}
			lastTime = time;
		}
	}

	/// <summary>
	/// Lives on a DontDestroyOnLoad object made with the first tween; its Update advances every
	/// playing tween by Time.deltaTime.
	/// </summary>
	internal class TweenRunner : MonoBehaviour
	{
		static TweenRunner instance;
		readonly List<Tween> playing = new List<Tween>();

		internal static T Play<T>(T tween) where T : Tween
		{
			if (instance == null)
			{
				GameObject go = new GameObject("[Tweens]");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<TweenRunner>();
			}
			instance.playing.Add(tween);
			return tween;
		}

		// A tween put in a sequence is played by the sequence.
		internal static void Nest(Tween tween)
		{
			instance.playing.Remove(tween);
		}

		void Update()
		{
			foreach (Tween tween in playing.ToArray())
			{
				if (tween.Advance(Time.deltaTime))
					playing.Remove(tween);
			}
		}

		void OnDestroy()
		{
			instance = null;
		}
	}
}
