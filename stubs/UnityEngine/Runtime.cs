// Stand-in for Unity's static services: Time, Input (set by the host), Mathf, Random, Debug,
// Application (records the level asked for), PlayerPrefs (in memory), iPhoneSettings (the device's
// model: none known, unless a test sets one), yields.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Moved }

	public enum KeyCode { Escape, Home, Menu }

	public enum iPhoneGeneration { Unknown, iPad1Gen, iPad2Gen, iPad3Gen, iPhone5 }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
	}

	// The host sets what the player does; "pressed this frame" and touches last one step.
	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static bool mouseDown;

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetButton(string buttonName)
		{
			// A button name that was never set gives false here, where Unity throws for a name
			// missing from its input settings.
			return held.Contains(buttonName);
		}

		public static bool GetMouseButtonDown(int button)
		{
			// Only button 0 is ever down here, and only in the step after PressMouse; Unity also
			// reports buttons 1 and 2.
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static void AddTouch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
		{
			touches.Add(new Touch { phase = phase, position = position, deltaPosition = deltaPosition });
		}

		public static void SetButton(string buttonName, bool down)
		{
			if (down)
				held.Add(buttonName);
			else
				held.Remove(buttonName);
		}

		public static void PressMouse()
		{
			mouseDown = true;
		}

		public static void PressKey(KeyCode key)
		{
			keys.Add(key);
		}

		internal static void EndFrame()
		{
			touches.Clear();
			keys.Clear();
			mouseDown = false;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float PingPong(float t, float length)
		{
			float r = t - (float)Math.Floor(t / (length * 2)) * length * 2;
			return length - Math.Abs(r - length);
		}

		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}

		// A critically damped spring toward the target, reaching it in about smoothTime.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float dt = Time.deltaTime;
			float omega = 2 / Math.Max(0.0001f, smoothTime);
			float x = omega * dt;
			float decay = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * dt;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			float output = target + (change + temp) * decay;
			if (target - current > 0 == output > target)
			{
				output = target;
				currentVelocity = 0;
			}
			return output;
		}
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static void InitState(int seed)
		{
			source = new System.Random(seed);
		}

		// min..max-1; with min above max, as Unity does, max+1..min.
		public static int Range(int min, int max)
		{
			return min <= max ? (min == max ? min : source.Next(min, max)) : min - source.Next(min - max);
		}

		public static float Range(float min, float max)
		{
			// NextDouble stays below 1, so max itself never comes out here, while Unity's float
			// Range can return max.
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			// Writes to the console just as Log does, with nothing marking it as an error, unlike
			// Unity's error log.
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static object levelAsked;
		public static string lastURL;

		public static void LoadLevel(int index)
		{
			levelAsked = index;
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			levelAsked = levelName;
			return new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
			lastURL = url;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> keys = new Dictionary<string, string>();

		public static bool HasKey(string key)
		{
			return keys.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			string value;
			return keys.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			keys[key] = value;
		}

		public static void DeleteAll()
		{
			keys.Clear();
		}
	}

	public static class iPhoneSettings
	{
		public static iPhoneGeneration generation { get; set; }
	}
}
