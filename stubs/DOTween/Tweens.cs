// Stand-in for the DOTween tween library: the Transform shortcuts that the scripts call and the
// tween settings they chain. Tweens advance with the engine's frames through a hidden object.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public class Tween
	{
		internal Transform target;
		internal float duration;
		internal Action begin;
		internal Action<float> apply;
		float delay, elapsed;
		int loops = 1;
		bool begun;
		Action onComplete;

		public Tween OnComplete (Action action)
		{
			onComplete = action;
			return this;
		}

		// -1 restarts forever.
		public Tween SetLoops (int count)
		{
			loops = count;
			return this;
		}

		public Tween SetDelay (float seconds)
		{
			delay = seconds;
			return this;
		}

		// Moves one frame on. Returns true once the tween has ended.
		internal bool Advance (float deltaTime)
		{
			if (delay > 0) {
				delay -= deltaTime;
				return false;
			}
			if (!begun) {
				begun = true;
				begin ();
			}
			elapsed += deltaTime;
			float t = duration <= 0 ? 1 : Math.Min (1, elapsed / duration);
			apply (t);
			if (t < 1)
				return false;
			if (loops < 0 || --loops > 0) {
				elapsed = 0;
				return false;
			}
			if (onComplete != null)
				onComplete ();
			return true;
		}
	}

	// The hidden object's behaviour that advances every tween once a frame.
	class TweenRunner : MonoBehaviour
	{
		static TweenRunner current;
		readonly List<Tween> tweens = new List<Tween> ();

		// Engine.Clear drops the hidden object, and its tweens with it.
		internal static List<Tween> Tweens {
			get {
				if (current == null || !Engine.objects.Contains (current.gameObject))
					current = new GameObject ("[DOTween]").AddComponent<TweenRunner> ();
				return current.tweens;
			}
		}

		void Update ()
		{
			foreach (Tween tween in tweens.ToList ())
				if (tween.Advance (Time.deltaTime))
					tweens.Remove (tween);
		}
	}

	public static class ShortcutExtensions
	{
		static Tween Make<T> (Transform target, float duration, Func<T> read, Action<T, float> write)
		{
			T start = default (T);
			Tween tween = new Tween { target = target, duration = duration };
			tween.begin = () => start = read ();
			tween.apply = t => write (start, t);
			TweenRunner.Tweens.Add (tween);
			return tween;
		}

		// The end value itself once the tween is through.
		static float Lerp (float from, float to, float t)
		{
			return t < 1 ? from + (to - from) * t : to;
		}

		static Vector3 Lerp (Vector3 from, Vector3 to, float t)
		{
			return t < 1 ? from + (to - from) * t : to;
		}

		// numJumps arcs of jumpPower height on the way from the start to the end.
		static Vector3 Jump (Vector3 from, Vector3 to, float jumpPower, int numJumps, float t)
		{
			float part = t * numJumps % 1;
			return Lerp (from, to, t) + new Vector3 (0, 4 * jumpPower * part * (1 - part), 0);
		}

		public static Tween DOMove (this Transform target, Vector3 endValue, float duration)
		{
			return Make (target, duration, () => target.position, (Vector3 s, float t) => target.position = Lerp (s, endValue, t));
		}

		public static Tween DOMoveX (this Transform target, float endValue, float duration)
		{
			return Make (target, duration, () => target.position.x, (float s, float t) => {
				Vector3 p = target.position;
				target.position = new Vector3 (Lerp (s, endValue, t), p.y, p.z);
			});
		}

		public static Tween DOLocalMoveY (this Transform target, float endValue, float duration)
		{
			return Make (target, duration, () => target.localPosition.y, (float s, float t) => target.localPosition.y = Lerp (s, endValue, t));
		}

		public static Tween DOJump (this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
		{
			return Make (target, duration, () => target.position, (Vector3 s, float t) => target.position = Jump (s, endValue, jumpPower, numJumps, t));
		}

		public static Tween DOLocalJump (this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
		{
			return Make (target, duration, () => target.localPosition, (Vector3 s, float t) => target.localPosition = Jump (s, endValue, jumpPower, numJumps, t));
		}

		public static Tween DORotate (this Transform target, Vector3 endValue, float duration)
		{
			return Make (target, duration, () => target.rotation.eulerAngles, (Vector3 s, float t) => target.rotation = Quaternion.Euler (Lerp (s, endValue, t)));
		}

		public static Tween DOScale (this Transform target, float endValue, float duration)
		{
			return Make (target, duration, () => target.localScale, (Vector3 s, float t) => target.localScale = Lerp (s, new Vector3 (endValue, endValue, endValue), t));
		}

		public static Tween DOScaleX (this Transform target, float endValue, float duration)
		{
			return Make (target, duration, () => target.localScale.x, (float s, float t) => target.localScale.x = Lerp (s, endValue, t));
		}

		public static Tween DOScaleY (this Transform target, float endValue, float duration)
		{
			return Make (target, duration, () => target.localScale.y, (float s, float t) => target.localScale.y = Lerp (s, endValue, t));
		}

		// Turns back and forth around the start rotation, vibrato times, within the strength, and
		// ends on the start rotation. Randomness and fade out are not played.
		public static Tween DOShakeRotation (this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
		{
			return Make (target, duration, () => target.rotation.eulerAngles, (Vector3 s, float t) =>
				target.rotation = Quaternion.Euler (t < 1 ? s + strength * (float)Math.Sin (2 * Math.PI * vibrato * t) : s));
		}

		// Drops the target's tweens without finishing them.
		public static void DOKill (this Transform target)
		{
			TweenRunner.Tweens.RemoveAll (tween => tween.target == target);
		}
	}
}
