// Stand-in for the Unity engine, which cannot be had here. Engine is the engine's own part, played
// by the host program (example/, the tests): it starts play, steps frames and quits. The host
// advances the clocks, so a run repeats exactly.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isPlaying { get; internal set; }
	}

	public static class Time
	{
		/// <summary>
		/// Game time: each frame adds its seconds times timeScale.
		/// </summary>
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Engine
	{
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		public static void Play()
		{
			Application.isPlaying = true;
		}

		/// <summary>
		/// One frame of the given seconds of real time: the clocks advance, then the coroutines
		/// that are due go on.
		/// </summary>
		public static void Step(float seconds)
		{
			Time.realtimeSinceStartup += seconds;
			Time.time += seconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				behaviour.Step();
		}

		/// <summary>
		/// Sends OnApplicationQuit to the live behaviours, and play ends.
		/// </summary>
		public static void Quit()
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (behaviour != null)
					behaviour.Send("OnApplicationQuit");
			Application.isPlaying = false;
		}
	}
}
