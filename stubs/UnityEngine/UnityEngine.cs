// A stand-in for the Unity engine's API, not the engine: only the members that the game's scripts and
// the example call. Standard output is its screen; the example sets each frame's input.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public override string ToString () => $"({x}, {y}, {z})";
}

public struct Color {
	public float r, g, b, a;
}

public struct Rect {
	public float x, y, width, height;
	public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains (Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	public override string ToString () => $"({x}, {y}, {width}, {height})";
}

public class ExecuteInEditMode : Attribute { }

public class RequireComponent (Type type) : Attribute {
	public Type type = type;
}

public class GameObject {
	public string name;
	public bool activeSelf = true;
	public Transform transform;
	List<Component> components = new List<Component>();

	public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); }
	public GameObject gameObject => this;
	/// <summary>
	/// Only sets the flag here; Unity also calls OnEnable or OnDisable on the object's scripts.
	/// </summary>
	public void SetActive (bool value) { activeSelf = value; }

	// Adds the components that T requires first, where the object lacks them.
	public T AddComponent<T> () where T : Component => (T)AddComponent(typeof(T));
	Component AddComponent (Type type) {
		foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (GetComponent(required.type) == null) AddComponent(required.type);
		// Unlike Unity, which calls Awake on a script added to an active object, this stub runs no
		// script method when adding.
		Component component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		return component;
	}
	public T GetComponent<T> () where T : Component => (T)GetComponent(typeof(T));
	Component GetComponent (Type type) => components.Find(type.IsInstanceOfType);

	// Calls the method, private ones too, on each script of the object; nothing on an inactive one.
	public void SendMessage (string methodName) {
		if (!activeSelf) return;
		// A method that no script has is skipped silently here, whereas Unity's SendMessage by
		// default logs an error when nothing receives it.
		foreach (Component component in components)
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.GetComponent<Renderer>();
	public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
}

public class MonoBehaviour : Component { }

public class Transform : Component {
	public Vector3 position;
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Material {
	public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
}

public class Texture2D {
	public string name;
}

public class GUIStyle { }

public class GUISkin { }

public class GUITexture : Component {
	public Texture2D texture;
	public Rect pixelInset;
	public bool HitTest (Vector3 screenPosition) => pixelInset.Contains(screenPosition);
}

public static class GUI {
	public static void Label (Rect position, string text, GUIStyle style) => Console.WriteLine($"Label \"{text}\" {position}");
	public static bool Button (Rect position, string text) {
		Console.WriteLine($"Button \"{text}\" {position}");
		return Input.click is Vector3 click && position.Contains(click);
	}
}

public static class Screen {
	/// <summary>
	/// Assignable fields here; in Unity these are read-only and come from the display.
	/// </summary>
	public static int width = 800, height = 600;
}

public static class Application {
	public static string loadedLevelName;
	public static void LoadLevel (string name) => Console.WriteLine("LoadLevel " + (loadedLevelName = name));
	public static void OpenURL (string url) => Console.WriteLine("OpenURL " + url);
}

public enum TouchPhase { Began, Stationary }

public struct Touch {
	public TouchPhase phase;
	public Vector3 position;
}

// This frame's input, set by the example: the click in GUI coordinates, the touches in screen
// coordinates, the keys pressed.
public static class Input {
	public static Vector3? click;
	public static List<Touch> touches = new List<Touch>();
	public static List<string> keys = new List<string>();
	public static int touchCount => touches.Count;
	public static Touch GetTouch (int index) => touches[index];
	public static bool GetKeyDown (string name) => keys.Contains(name);
}

}
