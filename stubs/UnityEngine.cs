// A plain stand-in for the Unity engine: the members the scripts call, and the state the example sets.
// What the engine would play, draw, open or load writes one line to the console instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public AudioSource audio = new AudioSource();

		// Finds the coroutine method by its name and runs it, waiting out each WaitForSeconds.
		public void StartCoroutine(string methodName)
		{
			// Unity runs a coroutine across frames and returns at its first yield. This stub
			// instead runs it to the end before returning, blocking the thread for each
			// WaitForSeconds.
			IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName).Invoke(this, null);
			while(routine.MoveNext())
			{
				if(routine.Current is WaitForSeconds wait)
				{
					Thread.Sleep((int)(wait.seconds * 1000));
				}
			}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class RPCAttribute : Attribute { }

	public class Texture { public string name; }
	public class Texture2D : Texture { }
	public class AudioClip { public string name; }
	public class AsyncOperation { }

	public class AudioSource
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound: " + clip.name); }
	}

	public class GameObject
	{
		public bool activeSelf = true;
		public void SetActive(bool value) { activeSelf = value; }
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUITexture
	{
		public Texture texture;
		public Rect screenRect;
		public bool HitTest(Vector2 p) { return p.x >= screenRect.x && p.x < screenRect.x + screenRect.width && p.y >= screenRect.y && p.y < screenRect.y + screenRect.height; }
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) { Console.WriteLine("draw: " + image.name); }
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static KeyCode keyDown;
		public static int touchCount { get { return touches.Length; } }
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static void OpenURL(string url) { Console.WriteLine("url: " + url); }
		public static void LoadLevel(string name) { Console.WriteLine("level: " + name); }
		/// <summary>
		/// Unity loads the scene in the background. This stub just prints the level at once and
		/// returns an empty operation.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class PlayerPrefs
	{
		public static Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object value) && value is string text ? text : ""; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
