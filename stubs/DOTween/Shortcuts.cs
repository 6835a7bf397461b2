// Small working replacement for DOTween (not DOTween's code): the settings and the shortcuts on
// Transform and Material that the game's scripts call, each run through a plugin as DOTween.To is.
using System;
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
		{
			t.autoKill = autoKillOnCompletion;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		/// <summary>-1 loops forever.</summary>
		public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
		{
			t.loops = loops == 0 ? 1 : loops;
			t.loopType = loopType;
			return t;
		}

		/// <summary>The end becomes the start plus the given value.</summary>
		public static T SetRelative<T>(this T t) where T : Tween
		{
			t.isRelative = true;
			return t;
		}

		/// <summary>A closed path goes back to where it started.</summary>
		public static TweenerCore<Vector3, Vector3[], NoOptions> SetOptions(this TweenerCore<Vector3, Vector3[], NoOptions> t, bool closePath, AxisConstraint lockPosition, AxisConstraint lockRotation)
		{
			((PathPlugin)t.plugin).closed = closePath;
			// lockPosition and lockRotation are ignored here; DOTween uses them to stop the object
			// moving or turning on the chosen axes.
			return t;
		}

		/// <summary>The object faces the point that lies lookAhead (a fraction of the path) further on.</summary>
		public static TweenerCore<Vector3, Vector3[], NoOptions> SetLookAt(this TweenerCore<Vector3, Vector3[], NoOptions> t, float lookAhead)
		{
			((PathPlugin)t.plugin).lookAhead = lookAhead;
			return t;
		}
	}

	public static class ShortcutExtensions
	{
		static readonly LerpPlugin<Vector3> vectors = new LerpPlugin<Vector3>((a, b) => a + b, (a, b) => a - b, (a, f) => a * f);
		static readonly LerpPlugin<float> floats = new LerpPlugin<float>((a, b) => a + b, (a, b) => a - b, (a, f) => a * f);
		static readonly LerpPlugin<Color> colors = new LerpPlugin<Color>(
			(a, b) => new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a),
			(a, b) => new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a),
			(a, f) => new Color(a.r * f, a.g * f, a.b * f, a.a * f));

		public static TweenerCore<Vector3, Vector3, NoOptions> DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.To(vectors, () => target.position, x => target.position = x, endValue, duration);
		}

		public static TweenerCore<float, float, NoOptions> DOMoveX(this Transform target, float endValue, float duration)
		{
			return DOTween.To(floats, () => target.position.x, x => target.position = new Vector3(x, target.position.y, target.position.z), endValue, duration);
		}

		/// <summary>Euler angles.</summary>
		public static TweenerCore<Vector3, Vector3, NoOptions> DORotate(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.To(vectors, () => target.eulerAngles, x => target.eulerAngles = x, endValue, duration);
		}

		public static TweenerCore<Color, Color, NoOptions> DOColor(this Material target, Color endValue, float duration)
		{
			return DOTween.To(colors, () => target.color, x => target.color = x, endValue, duration);
		}

		/// <summary>Reaches endValue after duration, rising numJumps times up to jumpPower above the straight line.</summary>
		public static TweenerCore<Vector3, Vector3, NoOptions> DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			// A single tweener stands in here for the Sequence that DOTween's DOJump returns. The
			// height added to the straight line is power times |sin(pi x jumps x progress)|, so
			// two jumps peak at a quarter and three quarters of the time.
			var jump = new JumpPlugin { power = jumpPower, jumps = numJumps, snapping = snapping };
			return DOTween.To(jump, () => target.position, x => target.position = x, endValue, duration);
		}

		/// <summary>From the object's position through the waypoints, along a Catmull-Rom curve.</summary>
		public static TweenerCore<Vector3, Vector3[], NoOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType)
		{
			// pathType is ignored and every path is a Catmull-Rom curve, while DOTween can also
			// draw a path as straight segments.
			return DOTween.To(new PathPlugin { target = target }, () => target.position, x => target.position = x, path, duration);
		}
	}

	/// <summary>Runs a value from its start to its end: start + change x eased time.</summary>
	class LerpPlugin<T> : ABSTweenPlugin<T, T, NoOptions>
	{
		readonly Func<T, T, T> add, subtract;
		readonly Func<T, float, T> scale;

		internal LerpPlugin(Func<T, T, T> add, Func<T, T, T> subtract, Func<T, float, T> scale)
		{
			this.add = add;
			this.subtract = subtract;
			this.scale = scale;
		}

		public override void Reset(TweenerCore<T, T, NoOptions> t) { }

		public override void SetFrom(TweenerCore<T, T, NoOptions> t, bool isRelative) { }

		public override T ConvertToStartValue(TweenerCore<T, T, NoOptions> t, T value) { return value; }
		public override void SetRelativeEndValue(TweenerCore<T, T, NoOptions> t) { t.endValue = add(t.startValue, t.endValue); }
		public override void SetChangeValue(TweenerCore<T, T, NoOptions> t) { t.changeValue = subtract(t.endValue, t.startValue); }
		public override float GetSpeedBasedDuration(NoOptions options, float unitsXSecond, T changeValue) { return unitsXSecond; }

		public override void EvaluateAndApply(NoOptions options, Tween t, bool isRelative, DOGetter<T> getter, DOSetter<T> setter, float elapsed, T startValue, T changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
		{
			setter(add(startValue, scale(changeValue, EaseManager.Evaluate(t, elapsed, duration, t.easeOvershootOrAmplitude, t.easePeriod))));
		}
	}

	sealed class JumpPlugin : LerpPlugin<Vector3>
	{
		internal float power;
		internal int jumps;
		internal bool snapping;

		internal JumpPlugin() : base((a, b) => a + b, (a, b) => a - b, (a, f) => a * f) { }

		public override void EvaluateAndApply(NoOptions options, Tween t, bool isRelative, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float elapsed, Vector3 startValue, Vector3 changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
		{
			float p = duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f;
			Vector3 v = p >= 1f ? ((TweenerCore<Vector3, Vector3, NoOptions>)t).endValue
				: startValue + changeValue * EaseManager.Evaluate(t, elapsed, duration, 0, 0);
			v.y += power * (float)Math.Abs(Math.Sin(Math.PI * jumps * p));
			if (snapping)
				v = new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
			setter(v);
		}
	}

	/// <summary>The change value holds the whole path: the start, the waypoints and, closed, the start again.</summary>
	sealed class PathPlugin : ABSTweenPlugin<Vector3, Vector3[], NoOptions>
	{
		internal Transform target;
		internal bool closed;
		internal float lookAhead = -1f;

		public override void Reset(TweenerCore<Vector3, Vector3[], NoOptions> t) { }
		public override void SetFrom(TweenerCore<Vector3, Vector3[], NoOptions> t, bool isRelative) { }
		public override Vector3[] ConvertToStartValue(TweenerCore<Vector3, Vector3[], NoOptions> t, Vector3 value) { return new[] { value }; }
		public override void SetRelativeEndValue(TweenerCore<Vector3, Vector3[], NoOptions> t) { }
		public override float GetSpeedBasedDuration(NoOptions options, float unitsXSecond, Vector3[] changeValue) { return unitsXSecond; }

		public override void SetChangeValue(TweenerCore<Vector3, Vector3[], NoOptions> t)
		{
			var points = new System.Collections.Generic.List<Vector3>(t.startValue);
			points.AddRange(t.endValue);
			if (closed)
				points.Add(t.startValue[0]);
			t.changeValue = points.ToArray();
		}

		public override void EvaluateAndApply(NoOptions options, Tween t, bool isRelative, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float elapsed, Vector3[] startValue, Vector3[] changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
		{
			float p = EaseManager.Evaluate(t, elapsed, duration, 0, 0);
			Vector3 here = Point(changeValue, p);
			setter(here);
			if (lookAhead < 0)
				return;
			float further = p + lookAhead;
			Vector3 d = Point(changeValue, closed ? further % 1f : Math.Min(further, 1f)) - here;
			if (d.magnitude > 1e-6f)
				target.eulerAngles = new Vector3(
					(float)(Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI),
					(float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}

		Vector3 Point(Vector3[] points, float p)
		{
			int segments = points.Length - 1;
			if (segments < 1)
				return points[0];
			float s = Math.Min(Math.Max(p, 0f), 1f) * segments;
			int i = Math.Min((int)s, segments - 1);
			float u = s - i;
			Vector3 p0 = i > 0 ? points[i - 1] : closed ? points[segments - 1] : points[0];
			Vector3 p3 = i + 2 <= segments ? points[i + 2] : closed ? points[1] : points[segments];
			Vector3 p1 = points[i], p2 = points[i + 1];
			return (p1 * 2f + (p2 - p0) * u + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * (u * u) + (-p0 + p1 * 3f - p2 * 3f + p3) * (u * u * u)) * 0.5f;
		}
	}
}
