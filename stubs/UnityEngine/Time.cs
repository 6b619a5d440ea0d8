// Stand-in for the Unity engine (UnityEngine): Time (frame time, scaled by timeScale), Debug (to standard error) and
// the attributes the scripts carry.
using System;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}

		internal static void LogError(object message) {
			Console.Error.WriteLine("Error: " + message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute {
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RPC : Attribute {
	}
}
