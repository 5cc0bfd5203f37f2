// Stand-in for the Unity engine (a host program, not rebuilt): only the members this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {

	public class MonoBehaviour {

		public static void print(object message) {
			Debug.Log(message);
		}

		public void SendMessage(string methodName) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}

		/// <summary>
		/// Calls back on a thread-pool thread, unlike Unity, which runs the method on the main
		/// thread in a later frame.
		/// </summary>
		public void Invoke(string methodName, float time) {
			Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(task => SendMessage(methodName));
		}
	}

	public static class Debug {

		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {

		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Application {

		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(int index) {
			loadedLevel = index;
		}
	}
}
