// Stand-in for the Unity engine's frame loop, prefs, clock, random numbers and log: only the
// members that the scripts, the tests and the start call. Engine.Step runs one frame and
// Engine.Reset clears scene, prefs and clock; the start and the tests use them in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new ();
		static readonly List<(float due, GameObject owner, Action act)> timers = new ();

		// Runs act the given seconds from now, unless owner is gone by then.
		internal static void After (float seconds, GameObject owner, Action act) => timers.Add ((Time.time + seconds, owner, act));

		internal static object Call (MonoBehaviour behaviour, string methodName, object value = null)
		{
			var method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			var args = method?.GetParameters ().Length > 0 ? new [] { value } : null;
			return method?.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static void Resume (GameObject owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				After ((routine.Current as WaitForSeconds)?.seconds ?? 0, owner, () => Resume (owner, routine));
		}

		// Enabled behaviours of active objects in the scene, checked again as each one's turn comes.
		static void ForEachLive (Action<MonoBehaviour> act)
		{
			foreach (var behaviour in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ())
				if (behaviour.enabled && behaviour.gameObject.activeSelf && objects.Contains (behaviour.gameObject))
					act (behaviour);
		}

		public static void Step (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			ForEachLive (b => {
				if (b.started)
					return;
				b.started = true;
				if (Call (b, "Start") is IEnumerator routine)
					Resume (b.gameObject, routine);
			});
			ForEachLive (b => Call (b, "Update"));
			foreach (var timer in timers.Where (t => t.due <= Time.time).ToList ()) {
				timers.Remove (timer);
				if (timer.owner == null || objects.Contains (timer.owner))
					timer.act ();
			}
		}

		public static void Reset ()
		{
			objects.Clear ();
			timers.Clear ();
			PlayerPrefs.prefs.Clear ();
			Time.time = Time.deltaTime = 0;
			Time.frameCount = 0;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new ();

		public static void SetString (string key, string value) => prefs [key] = value;

		public static string GetString (string key) => prefs.GetValueOrDefault (key) as string ?? "";

		public static void SetInt (string key, int value) => prefs [key] = value;

		public static int GetInt (string key) => prefs.GetValueOrDefault (key) is int value ? value : 0;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random source = new ();

		public static int Range (int min, int max) => source.Next (min, max);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}
}

namespace UnityEngine.UI { }
