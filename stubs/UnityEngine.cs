// A plain stand-in for the Unity engine: only the members called. Each GUI call writes a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object { public string name; }

	public class Component : Object {
		public GameObject gameObject;
		public Component[] GetComponents(Type type) => gameObject.components.Where(type.IsInstanceOfType).ToArray();
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the whole routine at once, so yielded waits last no time, unlike Unity, which steps
		/// it across frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject : Object {
		internal List<Component> components = new();
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) { this.name = name; }
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			components.Add(new T { gameObject = this });
			return (T)components.Last();
		}
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	// Kept in a file beside the program, so they survive a restart.
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> prefs = File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new();

		public static string GetString(string key) => prefs.TryGetValue(key, out string value) ? value : string.Empty;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static void Save() => File.WriteAllLines(file, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		public static void DeleteAll() => prefs = new();
	}

	/// <summary>
	/// Settable fields here, unlike Unity's read-only ones; the host sets them.
	/// </summary>
	public static class Screen { public static int width, height; }

	public enum KeyCode { None, Escape }

	// Set by the host for each frame.
	public static class Input {
		public static KeyCode keyDown;
		public static (float x, float y)? tap;
		public static bool GetKeyDown(KeyCode key) => key == keyDown;
	}

	public record struct Rect(float x, float y, float width, float height) {
		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUIStyleState { public Texture2D background; }
	public record GUIContent(string text);
	public class GUISkin { }

	public class GUIStyle {
		public string name;
		public int fontSize;
		public GUIStyleState normal = new(), hover = new();
		public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
	}

	public static class GUI {
		public static GUISkin skin;
		public static void DrawTexture(Rect position, Texture image) => Console.WriteLine("texture " + image?.name + " " + position);
		public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine("label " + text.Replace("\n", " ") + " " + position);

		public static bool Button(Rect position, string text, GUIStyle style) {
			Console.WriteLine("button " + style.name + " " + position);
			return Input.tap is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public static class GUILayoutUtility {
		/// <summary>
		/// Gives 8 units per character by 16 whatever the style, unlike Unity, which measures with
		/// the style.
		/// </summary>
		public static Rect GetRect(GUIContent content, GUIStyle style) => new Rect(0, 0, content.text.Length * 8, 16);
	}

	public static class Resources {
		/// <summary>
		/// Ignores the type and gives a Texture2D only for a PNG under Resources, unlike Unity,
		/// which loads any asset of that type.
		/// </summary>
		public static Object Load(string path, Type type = null) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
	}

	public static class Application {
		public static int loadedLevel;
		public static bool quit;
		public static void LoadLevel(int index) => loadedLevel = index;
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
		public static void Quit() => quit = true;
	}

	public enum AndroidActivityIndicatorStyle { DontShow, Large }

	public static class Handheld {
		public static AndroidActivityIndicatorStyle style;
		public static bool indicatorStarted;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator() => indicatorStarted = true;
	}

	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
}
