// Stand-in for the Unity engine: only the types and members that src/ uses, written from its
// calls. The vector math, input, prefs, coroutines and GUI hit tests work; drawing is a no-op.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		// Unsigned angle in degrees, 0 to 180; 0 where either vector is zero.
		public static float Angle(Vector2 a, Vector2 b) {
			float lengths = Distance(a, zero) * Distance(b, zero);
			if (lengths == 0) return 0;
			return (float)(Math.Acos(Math.Clamp((a.x * b.x + a.y * b.y) / lengths, -1, 1)) * 180 / Math.PI);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 center => new Vector2(x + width / 2, y + height / 2);
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green => new Color(0, 1, 0, 1);
	}

	public struct Matrix4x4 { }

	public static class Mathf {
		/// <summary>
		/// Unity's tolerance grows with the larger of the two magnitudes; this stub uses a fixed
		/// 1e-5, so large values compare differently.
		/// </summary>
		public static bool Approximately(float a, float b) => Math.Abs(a - b) < 1e-5f;
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp01(float f) => Math.Clamp(f, 0, 1);
	}

	public class Object {
		public string name;
		/// <summary>
		/// This is only a null check; in Unity an object that has been destroyed also converts to
		/// false.
		/// </summary>
		public static implicit operator bool(Object o) => (object)o != null;
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		public bool activeSelf = true;
		public Transform transform;
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public IEnumerable<Component> GetComponents() => components;
		// Calls the named method, private ones too, on each component that has it; a method that
		// returns IEnumerator runs as a coroutine, as the engine runs Start.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// Unity logs an error when no component has the method; this stub skips such
				// objects silently.
				if (m == null) continue;
				object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator coroutine) ((MonoBehaviour)c).StartCoroutine(coroutine);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public GUIText guiText => GetComponent(typeof(GUIText)) as GUIText;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Collider : Component { }

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour {
		// Each running coroutine with the scaled time at which it goes on.
		readonly List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>>();
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add(new KeyValuePair<IEnumerator, float>(routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		// Called by the host once a frame, after Update.
		public void RunCoroutines() {
			List<KeyValuePair<IEnumerator, float>> due = routines.FindAll(r => r.Value <= Time.time);
			routines.RemoveAll(r => r.Value <= Time.time);
			foreach (KeyValuePair<IEnumerator, float> r in due) StartCoroutine(r.Key);
		}
	}

	public class ExecuteInEditMode : Attribute { }

	public class Texture2D : Object { }
	public class GUIStyle { }
	public class GUISkin { }

	// A screen-space texture: screenRect is where the host puts it, in screen points.
	public class GUITexture : Behaviour {
		public Rect screenRect;
		public bool HitTest(Vector2 screenPoint) => screenRect.Contains(screenPoint);
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { S, W, Space }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host for each frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 480; Unity reports the real screen size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public static class Time {
		public static float deltaTime, timeScale = 1, time;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int v) ? v : defaultValue;
		/// <summary>
		/// Values are kept only in memory for this process; Unity stores them on disk.
		/// </summary>
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	// What the scripts asked of the application, kept for the host to read.
	public static class Application {
		public static string loadedLevelName, openedURL;
		public static bool quitRequested;
		/// <summary>
		/// Only the name is kept; Unity loads that scene and drops the current scene's objects.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class Gizmos {
		public static Color color;
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public static class GUIUtility {
		public static void RotateAroundPivot(float angle, Vector2 pivot) { }
	}

	public static class GUI {
		public static Matrix4x4 matrix;
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		public static GUISkin skin;
		// The click the host delivers in this frame, in GUI points; the first control it hits uses it.
		public static Vector2? click;
		// The buttons drawn in this frame, for the host to show.
		public static readonly List<KeyValuePair<string, Rect>> buttons = new List<KeyValuePair<string, Rect>>();
		static bool Hit(Rect r) {
			if (click == null || !r.Contains(click.Value)) return false;
			click = null;
			return true;
		}
		public static bool Button(Rect r, string text, GUIStyle style) {
			buttons.Add(new KeyValuePair<string, Rect>(text, r));
			return Hit(r);
		}
		public static bool Button(Rect r, Texture2D image, GUIStyle style) => Button(r, image ? image.name : "", style);
		public static float HorizontalSlider(Rect r, float value, float leftValue, float rightValue) {
			Vector2? point = click;
			if (!Hit(r)) return value;
			return leftValue + (point.Value.x - r.x) / r.width * (rightValue - leftValue);
		}
		public static void Label(Rect r, string text, GUIStyle style) { }
		public static void DrawTexture(Rect r, Texture2D image) { }
	}
}
