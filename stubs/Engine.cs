// Stand-in for the Unity engine (a whole engine, not rebuilt): the members these scripts call, and the
// life cycle they rely on. Engine is this stand-in's own entry: the host registers its scene builder there
// and runs frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builds the named scene: creates its objects and wires them. Registered by the host.</summary>
		public static Action<string> SceneBuilder;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool building;
		static string pendingLevel;
		static int frame;
		static double now;

		/// <summary>Every live object, in creation order.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		/// <summary>Runs one frame of the given length: Start where due, Update, then coroutines, then a pending
		/// level load.</summary>
		public static void RunFrame(float seconds)
		{
			frame++;
			now += seconds;
			Time.deltaTime = seconds;
			bool any = true;
			while (any)
			{
				any = false;
				foreach (MonoBehaviour mb in Live())
				{
					if (!mb.started && Running(mb))
					{
						mb.started = true;
						any = true;
						Call(mb, "Start");
					}
				}
			}
			foreach (MonoBehaviour mb in Live())
			{
				if (mb.started && Running(mb))
					Call(mb, "Update");
			}
			foreach (Routine r in routines.ToArray())
			{
				if (routines.Contains(r) && frame >= r.frame && now >= r.wakeAt - 1e-6)
					Step(r);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>Destroys every object, kept ones too, and drops a pending load: a new start in this
		/// process.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				Destroy(go);
			routines.Clear();
			pendingLevel = null;
		}

		internal static void LoadLevel(string level)
		{
			pendingLevel = level;
		}

		static void Load(string level)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && !Kept(go))
					Destroy(go);
			}
			int first = objects.Count;
			building = true;
			try
			{
				SceneBuilder(level);
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
			{
				if (!go.destroyed && go.activeInHierarchy)
					Enable(go);
			}
		}

		static bool Kept(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
			{
				if (t.gameObject.kept)
					return true;
			}
			return false;
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour mb && mb.enabled)
						list.Add(mb);
				}
			}
			return list;
		}

		static bool Running(MonoBehaviour mb)
		{
			return !mb.gameObject.destroyed && mb.gameObject.activeInHierarchy && mb.enabled;
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Added(Component c)
		{
			if (!building && c is MonoBehaviour mb && c.gameObject.activeInHierarchy)
				Enable(mb);
		}

		internal static void ActivationChanged(GameObject go, bool active)
		{
			if (building)
				return;
			if (active)
				Enable(go);
			else
				Disable(go);
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
					ActivationChanged(child.gameObject, active);
			}
		}

		static void Enable(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb)
					Enable(mb);
			}
		}

		static void Enable(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (!mb.onEnabled && Running(mb))
			{
				mb.onEnabled = true;
				Call(mb, "OnEnable");
			}
		}

		static void Disable(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && mb.onEnabled)
				{
					mb.onEnabled = false;
					routines.RemoveAll(r => r.owner == mb);
					Call(mb, "OnDisable");
				}
			}
		}

		internal static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go == null || go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
			if (go.activeInHierarchy)
				Disable(go);
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			objects.Remove(go);
		}

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			methods[(type, name)] = found;
			return found;
		}

		internal static object Call(object target, string name)
		{
			MethodInfo method = Find(target.GetType(), name);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (!r.it.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.frame = frame + 1;
			r.wakeAt = now + (r.it.Current is WaitForSeconds w ? w.seconds : 0f);
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator it;
			public int frame;
			public double wakeAt;
		}
	}

	public class Object
	{
		/// <summary>
		/// A component's name here is its own and stays null until set, whereas in Unity a
		/// component's name is its GameObject's name.
		/// </summary>
		public string name { get; set; }
		internal bool destroyed;

		/// <summary>
		/// Destroys at once, as DestroyImmediate does, while Unity waits until the end of the
		/// current frame, so here the object already reads as null right after the call.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>As in Unity, a destroyed object equals null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool liveA = a, liveB = b;
			return liveA && liveB ? ReferenceEquals(a, b) : liveA == liveB;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			Engine.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Engine.ActivationChanged(this, value);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (c is T t)
					return t;
			}
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T t)
					found.Add(t);
			}
			return found.ToArray();
		}

		/// <summary>Calls the named method on every script of this object.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour)
					Engine.Call(c, methodName);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			// Reparenting here leaves position and localPosition unchanged and calls no OnEnable
			// or OnDisable, unlike Unity, which keeps the world position and updates activity
			// under the new parent.
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain flag in this stub: switching it calls neither OnEnable nor OnDisable, as Unity
		/// does.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnabled, started;

		/// <summary>
		/// A yielded Coroutine only waits one frame here, like any yielded value other than
		/// WaitForSeconds, while Unity waits until that coroutine has finished.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
			return new Coroutine();
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}
	}

	public class YieldInstruction
	{
	}

	public class Coroutine : YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public enum SystemLanguage
	{
		English,
		Japanese,
		Korean
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		/// <summary>Loads the scene at the end of the frame; only objects kept by DontDestroyOnLoad stay.</summary>
		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		/// <summary>
		/// Only prints the address to standard output, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		/// <summary>The maximum is excluded; an empty range gives min.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}

		/// <summary>
		/// Never returns max here, since NextDouble stays below 1, while Unity's float Range can
		/// return max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;

		/// <summary>
		/// Plays nothing here, where Unity starts the clip.
		/// </summary>
		public void Play()
		{
		}
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public class BoxCollider2D : Behaviour
	{
	}

	public class Texture2D : Object
	{
		/// <summary>The stand-in holds no pixels, so there is nothing to upload.</summary>
		public void Apply()
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
	}
}

namespace UnityEngine.SceneManagement
{
	internal static class SceneManagementNamespace
	{
	}
}
