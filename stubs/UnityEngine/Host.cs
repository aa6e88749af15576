// Stand-in for the Unity engine's player loop, time and log: the calls that the host itself makes
// (a frame step, a fresh scene), which tests and the example use to play Unity's part.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		internal static int frameCount;

		/// <summary>
		/// One frame of the given length: time advances, Start runs once before a script's first
		/// Update, then Update, the coroutines that are due and OnGUI; one-shot audio that has played
		/// is removed.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			SceneManager.Advance();
			foreach (MonoBehaviour b in Running())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					b.Call("Start", null);
				}
			foreach (MonoBehaviour b in Running())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					b.Call("Update", null);
			foreach (MonoBehaviour b in Running())
				foreach (Coroutine c in b.coroutines.ToArray())
					if (c.Ready())
						c.Step();
			foreach (MonoBehaviour b in Running())
				b.Call("OnGUI", null);
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.oneShot && !go.GetComponent<AudioSource>().isPlaying)
				{
					go.destroyed = true;
					GameObject.all.Remove(go);
				}
		}

		/// <summary>Frames of the given length until the given time has passed.</summary>
		public static void Run(float seconds, float deltaTime)
		{
			for (float t = 0; t < seconds; t += deltaTime)
				Frame(deltaTime);
		}

		/// <summary>An empty scene at time zero, with the devices back at rest.</summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			frameCount = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Random.generator = new System.Random(1);
			Input.Reset();
			WebCamTexture.devices = new WebCamDevice[0];
			SceneManager.Reset();
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled)
							list.Add((MonoBehaviour)c);
			return list;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
