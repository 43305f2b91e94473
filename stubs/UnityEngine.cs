// Stand-in for the Unity engine: only what src/ and the host call.
using System.Collections;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class RequireComponent(Type type) : Attribute;
public record struct Vector3(float x, float y, float z);
public class Transform { public Vector3 position; }

public class GameObject(string name) {
	public string name = name;
	public Transform transform = new();
	public bool activeSelf = true;
	public List<MonoBehaviour> components = [];
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : MonoBehaviour, new() {
		components.Add(new T { gameObject = this });
		return (T)components[^1];
	}
	public void SendMessage(string methodName) {
		// A missing method is skipped silently, while Unity's default SendMessage logs an error
		// when nothing receives it.
		foreach (var c in components) c.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(c, null);
	}
}

public class MonoBehaviour {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	IEnumerator routine;
	float wait;
	public static void print(object message) => Console.WriteLine(message);
	/// <summary>
	/// This does nothing, while Unity keeps the object alive across scene loads.
	/// </summary>
	public static void DontDestroyOnLoad(object target) { }
	/// <summary>
	/// This throws when no such component exists, while Unity returns null.
	/// </summary>
	public T GetComponent<T>() => gameObject.components.OfType<T>().First();
	public void StartCoroutine(IEnumerator routine) {
		this.routine = routine.MoveNext() ? routine : null;
		wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
	}
	public void Pass(float seconds) {
		if (routine != null && (wait -= seconds * Time.timeScale) <= 0) StartCoroutine(routine);
	}
}

public record WaitForSeconds(float seconds);
public static class Time { public static float timeScale = 1; }
public enum KeyCode { C }

public static class Input {
	public static KeyCode? held;
	public static bool GetKey(KeyCode key) => held == key;
}

public static class PlayerPrefs {
	static Dictionary<string, object> prefs = new();
	public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
	public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
	public static void SetString(string key, string value) => prefs[key] = value;
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static void DeleteAll() => prefs.Clear();
}

public static class Application {
	static List<string> scenes = ["Start"];
	public static int loadedLevel;
	public static string loadedLevelName = "Start", openedURL;
	public static bool quit;
	public static void LoadLevel(string name) {
		if (!scenes.Contains(name)) scenes.Add(name);
		LoadLevel(scenes.IndexOf(name));
	}
	public static void LoadLevel(int index) {
		loadedLevelName = scenes[loadedLevel = index];
		Console.WriteLine($"Loaded scene {loadedLevelName} ({index})");
	}
	public static void OpenURL(string url) => Console.WriteLine("Opened " + (openedURL = url));
	public static void Quit() { quit = true; Console.WriteLine("Quit"); }
}
