// Stand-in for the Unity 4 engine (UnityEngine), which no registry serves: only the members that the
// game's scripts and the example call. No rendering, no physics simulation, no scenes: the example
// plays the engine's part (it loads levels, runs Awake, Start and Update, and sends the triggers).
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green
		{
			get { return new Color(0f, 1f, 0f, 1f); }
		}
	}

	public class Mathf
	{
		public const float PI = (float)System.Math.PI;

		public static float Sin(float f)
		{
			return (float)System.Math.Sin(f);
		}

		public static float Cos(float f)
		{
			return (float)System.Math.Cos(f);
		}

		public static float Atan2(float y, float x)
		{
			return (float)System.Math.Atan2(y, x);
		}

		public static float Sqrt(float f)
		{
			return (float)System.Math.Sqrt(f);
		}
	}

	public class Random
	{
		private static System.Random generator = new System.Random();

		// max excluded, as Unity's Range for whole numbers
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public class Time
	{
		// the seconds of the frame that runs: the host sets it
		public static float deltaTime;
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public class Screen
	{
		// the display: the host sets it
		public static Resolution currentResolution;
	}

	public class Application
	{
		// build index of the loaded level: the host sets it
		public static int loadedLevel;
		// what a script asked for: the host loads that level after the current frame or click, and ends on a quit
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	// a key store kept in memory: an absent key reads 0
	public class PlayerPrefs
	{
		private static Dictionary<string, int> keys = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			keys.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			keys[key] = value;
		}

		public static void DeleteKey(string key)
		{
			keys.Remove(key);
		}
	}

	public class Material
	{
	}

	// no parents here: an object's local position is its position
	public class Transform
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform();
		public bool activeSelf = true;
		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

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
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		// calls the method of that name on every behaviour of the object, with the value if the method takes one
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null)
				{
					object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
				}
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public enum ForceMode
	{
		Impulse
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// an impulse on a body of mass 1: the force is turned from the body's axes by its rotation about y
		public void AddRelativeForce(Vector3 force, ForceMode mode)
		{
			float a = transform.localEulerAngles.y * Mathf.PI / 180f;
			Vector3 turned = new Vector3(force.x * Mathf.Cos(a) + force.z * Mathf.Sin(a), force.y, force.z * Mathf.Cos(a) - force.x * Mathf.Sin(a));
			velocity = velocity + turned;
		}
	}
}
