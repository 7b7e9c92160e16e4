// Stand-in for Unity with only what the scripts call: nothing is drawn or played, no time passes, a scene load is only reported.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool(Object o) => o != null;
		public static T FindObjectOfType<T>() => Component.registered.OfType<T>().FirstOrDefault();
		public static GameObject Instantiate(GameObject original, Vector3 position = default, Quaternion rotation = default)
		{
			var copy = new GameObject();
			copy.transform.position = position;
			foreach (var component in original.components)
				copy.Add((Component)component.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new();
		public Transform transform = new();
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() => Add(new T());
		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			Component.registered.Add(component);
			component.SendMessage("Awake");
			return component;
		}
		public T GetComponentInChildren<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => components.OfType<T>().ToArray();
	}

	public class Component : Object
	{
		internal static List<Component> registered = new();
		public GameObject gameObject;
		/// <summary>
		/// Calls only this component's own method and ignores a missing one, unlike Unity, which
		/// messages every component on the object.
		/// </summary>
		public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Runs the routine to its end at once, unlike Unity, which resumes it on later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) ; }
	}

	public class Transform { public Vector3 position; }
	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
	public class AudioSource { public void Play() { } }
	public class ParticleSystem { public void Play() { } }
	public class SpaceAttribute : System.Attribute { }
	public class SerializeField : System.Attribute { }
	public class HideInInspector : System.Attribute { }
	public struct Quaternion { public static Quaternion identity => default; }

	public struct Vector3
	{
		public float x;
		public static Vector3 right => new() { x = 1 };
		public static Vector3 operator +(Vector3 a, Vector3 b) => new() { x = a.x + b.x };
		public static Vector3 operator *(Vector3 a, float f) => new() { x = a.x * f };
	}

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// Value is not clamped to maxValue, unlike Unity's Slider.
	/// </summary>
	public class Slider : Component { public float value, maxValue; }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public int buildIndex; }

	public static class SceneManager
	{
		static Scene active;
		public static Scene GetActiveScene() => active;
		public static void LoadScene(int buildIndex)
		{
			active.buildIndex = buildIndex;
			System.Console.WriteLine("load scene " + buildIndex);
		}
	}
}
