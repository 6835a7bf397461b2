// Small working replacement for DOTween (not DOTween's code): the tween types, written from the
// calls the game's scripts make. One updater object in the level runs them every frame; it goes
// with the level and is made again by the next tween.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear, InQuad, OutQuad, InOutQuad }
	public enum LoopType { Restart, Yoyo }
	public enum PathType { CatmullRom }
	public enum AxisConstraint { None }

	public abstract class Tween
	{
		public float easeOvershootOrAmplitude = 1.70158f;
		public float easePeriod;
		internal Ease ease = Ease.OutQuad;
		internal float duration;
		internal int loops = 1;
		internal LoopType loopType;
		internal bool autoKill = true, isRelative, started, complete, nested;
		/// <summary>Time played, over all loops.</summary>
		internal float position;

		internal abstract void Startup();
		/// <summary>Applies the value at a time within one loop, 0 to duration.</summary>
		internal abstract void Apply(float elapsed);

		internal float FullDuration { get { return loops < 0 ? float.PositiveInfinity : duration * loops; } }

		internal void Goto(float time)
		{
			if (!started) {
				started = true;
				Startup();
			}
			complete = loops >= 0 && time >= FullDuration;
			int loop = complete ? Math.Max(loops - 1, 0) : duration > 0 ? (int)(time / duration) : 0;
			float local = complete ? duration : time - loop * duration;
			if (loopType == LoopType.Yoyo && loop % 2 == 1)
				local = duration - local;
			Apply(local);
		}

		/// <summary>Plays the tween again from its start.</summary>
		public void Restart()
		{
			position = 0;
			complete = false;
			Goto(0);
		}
	}

	public abstract class Tweener : Tween
	{
		public abstract Tweener ChangeEndValue(object newEndValue, bool snapStartValue);
	}

	/// <summary>Tweens in it run on its time, at the positions they were added at.</summary>
	public sealed class Sequence : Tween
	{
		readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();

		public Sequence Append(Tween t)
		{
			return Insert(duration, t);
		}

		public Sequence Insert(float atPosition, Tween t)
		{
			t.nested = true;
			items.Add(new KeyValuePair<float, Tween>(atPosition, t));
			duration = Math.Max(duration, atPosition + t.FullDuration);
			return this;
		}

		internal override void Startup()
		{
		}

		internal override void Apply(float elapsed)
		{
			foreach (var item in items)
				if (elapsed >= item.Key || item.Value.started)
					item.Value.Goto(Math.Min(Math.Max(elapsed - item.Key, 0f), item.Value.FullDuration));
		}
	}

	public static class DOTween
	{
		public static TweenerCore<T1, T2, TPlugOptions> To<T1, T2, TPlugOptions>(ABSTweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
		{
			var t = new TweenerCore<T1, T2, TPlugOptions> { plugin = plugin, getter = getter, setter = setter, endValue = endValue, duration = duration };
			Updater.Add(t);
			return t;
		}

		public static Sequence Sequence()
		{
			var s = new Sequence();
			Updater.Add(s);
			return s;
		}
	}

	sealed class Updater : MonoBehaviour
	{
		static Updater current;
		readonly List<Tween> tweens = new List<Tween>();

		internal static void Add(Tween t)
		{
			if (current == null)
				current = new GameObject("[DOTween]").AddComponent<Updater>();
			current.tweens.Add(t);
		}

		void Update()
		{
			foreach (var t in tweens.ToArray()) {
				if (t.nested || (t.complete && t.autoKill)) {
					tweens.Remove(t);
					continue;
				}
				if (t.complete)
					continue;
				t.position += Time.deltaTime;
				t.Goto(t.position);
			}
		}
	}
}

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	public class TweenerCore<T1, T2, TPlugOptions> : Tweener
	{
		public T2 startValue, endValue, changeValue;
		public DOGetter<T1> getter;
		public DOSetter<T1> setter;
		internal ABSTweenPlugin<T1, T2, TPlugOptions> plugin;

		internal override void Startup()
		{
			startValue = plugin.ConvertToStartValue(this, getter());
			if (isRelative)
				plugin.SetRelativeEndValue(this);
			plugin.SetChangeValue(this);
		}

		internal override void Apply(float elapsed)
		{
			plugin.EvaluateAndApply(default(TPlugOptions), this, isRelative, getter, setter, elapsed, startValue, changeValue, duration, false, UpdateNotice.None);
		}

		/// <summary>With snapStartValue the current value becomes the new start.</summary>
		public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue)
		{
			// DOTween rewinds a tween when its end value changes; this one keeps the time already
			// played and goes on from there toward the new end. Marking it started keeps Startup
			// from replacing the new start later.
			endValue = (T2)newEndValue;
			if (snapStartValue) {
				started = true;
				startValue = plugin.ConvertToStartValue(this, getter());
			}
			plugin.SetChangeValue(this);
			return this;
		}
	}
}

namespace DG.Tweening.Core.Enums
{
	public enum UpdateNotice { None }
}

namespace DG.Tweening.Core.Easing
{
	public static class EaseManager
	{
		public static float Evaluate(Tween t, float time, float duration, float overshootOrAmplitude, float period)
		{
			float p = duration > 0 ? Math.Min(Math.Max(time / duration, 0f), 1f) : 1f;
			switch (t.ease) {
			case Ease.Linear:
				return p;
			case Ease.InQuad:
				return p * p;
			case Ease.InOutQuad:
				return p < 0.5f ? 2f * p * p : -1f + (4f - 2f * p) * p;
			default:
				return -p * (p - 2f);
			}
		}
	}
}

namespace DG.Tweening.Plugins.Core
{
	public abstract class ABSTweenPlugin<T1, T2, TPlugOptions>
	{
		public abstract void Reset(TweenerCore<T1, T2, TPlugOptions> t);
		public abstract void SetFrom(TweenerCore<T1, T2, TPlugOptions> t, bool isRelative);
		public abstract T2 ConvertToStartValue(TweenerCore<T1, T2, TPlugOptions> t, T1 value);
		public abstract void SetRelativeEndValue(TweenerCore<T1, T2, TPlugOptions> t);
		public abstract void SetChangeValue(TweenerCore<T1, T2, TPlugOptions> t);
		public abstract float GetSpeedBasedDuration(TPlugOptions options, float unitsXSecond, T2 changeValue);
		public abstract void EvaluateAndApply(TPlugOptions options, Tween t, bool isRelative, DOGetter<T1> getter, DOSetter<T1> setter, float elapsed, T2 startValue, T2 changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice);
	}
}

namespace DG.Tweening.Plugins.Options
{
	public struct NoOptions
	{
	}
}
