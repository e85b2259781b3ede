// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game calls,
// enough to run its scripts. The host (example/) builds the scenes and asks for the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return base.Equals(other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only a Resources.Prefab can be cloned here, by calling its builder for a fresh object;
		/// any other object throws InvalidCastException, where Unity copies any object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject clone = ((Resources.Prefab)original).build();
			clone.name = original.name + "(Clone)";
			return clone;
		}

		/// <summary>
		/// Destroys at once, sending OnDestroy and removing the object from Find before returning,
		/// while Unity waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					Destroy(child.gameObject);
				}
				foreach (Component component in go.components)
				{
					component.Send("OnDestroy");
					component.destroyed = true;
				}
				go.transform.parent = null;
				GameObject.all.Remove(go);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Takes only a GameObject here; Unity also accepts a component and keeps that component's
		/// game object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		internal bool kept;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform { gameObject = this };
			all.Add(this);
		}

		public bool active { get; private set; } = true;

		internal bool activeInHierarchy
		{
			get { return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive(bool value) { this.active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			this.components.Add(component);
			// Awake runs even on an inactive object, which Unity delays until the object is
			// activated.
			component.Send("Awake");
			return component;
		}

		public T GetComponent<T>() { return this.components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Searches inactive children too, where Unity's default skips them.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T found = this.GetComponent<T>();
			foreach (Transform child in this.transform.children)
			{
				if (found == null)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		/// <summary>
		/// Calls the public method of that name on each component, as a button's message does; text
		/// arguments are read as the parameters' types.
		/// </summary>
		public void SendMessage(string methodName, params object[] args)
		{
			bool received = false;
			foreach (Component component in this.components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
				if (method != null)
				{
					ParameterInfo[] parameters = method.GetParameters();
					method.Invoke(component, args.Select((arg, i) => Read(arg, parameters[i].ParameterType)).ToArray());
					received = true;
				}
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		static object Read(object arg, Type type)
		{
			string text = arg as string;
			if (text == null || type == typeof(string) || type == typeof(object))
			{
				return arg;
			}
			return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Finds inactive objects too; Unity's Find returns active ones only.
		/// </summary>
		public static GameObject Find(string name) { return all.FirstOrDefault(go => go.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal bool started;

		public Transform transform { get { return this.gameObject.transform; } }

		internal void Send(string methodName)
		{
			MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
			{
				method.Invoke(this, null);
			}
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component, IEnumerable
	{
		private Transform parentTransform;

		internal List<Transform> children = new List<Transform>();

		public Vector3 localScale = Vector3.one;

		public Vector3 position;

		public Transform parent
		{
			get { return this.parentTransform; }
			set
			{
				if (this.parentTransform != null)
				{
					this.parentTransform.children.Remove(this);
				}
				this.parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public IEnumerator GetEnumerator() { return this.children.GetEnumerator(); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }

		public static int Abs(int value) { return Math.Abs(value); }

		public static int Clamp(int value, int min, int max) { return Math.Clamp(value, min, max); }
	}

	public static class Resources
	{
		/// <summary>
		/// Given by the host: what builds the prefab at each path.
		/// </summary>
		public static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

		internal class Prefab : Object
		{
			internal Func<GameObject> build;
		}

		public static Object Load(string path)
		{
			Func<GameObject> build;
			return prefabs.TryGetValue(path, out build) ? new Prefab { name = path, build = build } : null;
		}

		public static void UnloadUnusedAssets() { GC.Collect(); }
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>
		/// Given by the host: builds the scene of that name.
		/// </summary>
		public static Action<string> sceneBuilder;

		private static string levelToLoad;

		public static void LoadLevel(string name) { levelToLoad = name; }

		/// <summary>
		/// The player loop's frame, run when the host asks: Start once, then Update, on the active
		/// objects; a level asked for is loaded at its end, when what it doesn't keep is destroyed.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (GameObject go in GameObject.all.ToArray())
			{
				foreach (Component component in go.components.ToArray())
				{
					if (component is MonoBehaviour && !component.destroyed && go.activeInHierarchy)
					{
						if (!component.started)
						{
							component.started = true;
							component.Send("Start");
						}
						component.Send("Update");
					}
				}
			}
			if (levelToLoad != null)
			{
				loadedLevelName = levelToLoad;
				levelToLoad = null;
				foreach (GameObject go in GameObject.all.ToArray())
				{
					if (!go.kept && go.transform.parent == null)
					{
						Object.Destroy(go);
					}
				}
				sceneBuilder(loadedLevelName);
			}
		}
	}

	/// <summary>
	/// Keeps its values in a key=value text file in the working directory, read on first use and
	/// written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					foreach (string line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
					{
						int split = line.IndexOf('=');
						if (split > 0)
						{
							values[line.Substring(0, split)] = line.Substring(split + 1);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { return int.Parse(GetString(key, defaultValue.ToString())); }

		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static float GetFloat(string key, float defaultValue = 0) { return float.Parse(GetString(key, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture); }

		public static void SetFloat(string key, float value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save() { File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value)); }

		public static void DeleteAll() { values = new Dictionary<string, string>(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float deltaTime;
	}
}
