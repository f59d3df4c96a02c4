// Stand-in for the Unity engine (UnityEngine.dll): only the members the scripts call, in memory,
// with no scene, physics, audio or rendering. The host (example/ or a test) does the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class GameObject
	{
		List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject() { activeSelf = true; transform = AddComponent<Transform>(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}

		public void SetActive(bool value) { activeSelf = value; }

		// Calls the named method on every script of this object, as the engine calls Start or OnEnable.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null && component is MonoBehaviour) method.Invoke(component, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		// In this engine version the Rigidbody of the same GameObject.
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public class Transform : Component
	{
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component
	{
		// The sum of the relative torque applied, as it would act in the next physics step.
		public Vector3 relativeTorque;
		public void AddRelativeTorque(float x, float y, float z)
		{
			relativeTorque = new Vector3(relativeTorque.x + x, relativeTorque.y + y, relativeTorque.z + z);
		}
	}

	public class MonoBehaviour : Component
	{
		// Runs the routine through at once; a yielded wait does not wait.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
		public void Play() { played.Add(clip); isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class Time
	{
		public static float deltaTime = 0.016f;
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	// Kept in memory for the run instead of on the device.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) { object value; return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key, float defaultValue) { object value; return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	// The platform's sign-in and scores service is not reached: sign-in always succeeds and every
	// report is kept here and answered true.
	public static class Social
	{
		public static LocalUser localUser = new LocalUser();
		public static List<KeyValuePair<string, long>> reportedScores = new List<KeyValuePair<string, long>>();
		public static List<KeyValuePair<string, double>> reportedProgress = new List<KeyValuePair<string, double>>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reportedScores.Add(new KeyValuePair<string, long>(board, score));
			callback(true);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reportedProgress.Add(new KeyValuePair<string, double>(achievementID, progress));
			callback(true);
		}

		public static void ShowLeaderboardUI() { Console.WriteLine("Social: leaderboards shown"); }
		public static void ShowAchievementsUI() { Console.WriteLine("Social: achievements shown"); }
	}

	public class LocalUser
	{
		public bool authenticated { get; private set; }
		public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
	}
}
