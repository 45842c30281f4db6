// Stand-in for the Unity engine (UnityEngine), which can't be had here: game objects, components,
// the frame loop with its lifecycle calls, PlayerPrefs, Resources and the few device calls the
// scripts make. Engine at the bottom is the host's side of it: load objects, step frames, tap an
// object, press a key, pause.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if(aNull || bNull)
				return aNull == bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other)
		{
			if(other != null && !(other is Object))
				return false;
			return this == (Object)other;
		}

		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj)
		{
			if(obj != null)
				Engine.doomed.Add(obj);
		}

		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		/// <summary>
		/// Only a GameObject can be cloned in this stub, and any other Object throws
		/// InvalidCastException, unlike Unity, which also clones components and assets.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Clone((GameObject)original); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Switching an object on here only runs Awake on scripts not yet woken, with no OnEnable
		/// or OnDisable, unlike Unity, which calls them as the object turns on or off.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			Engine.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>
		/// The new component gets Awake but no OnEnable in this stub, unlike Unity, which calls
		/// both when a component is added to an active object.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			Engine.AwakeTree(this);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
			{
				if(component is T)
					return (T)component;
			}
			return null;
		}

		/// <summary>Calls the named method, private or not, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach(Component component in components.ToArray())
			{
				if(component is MonoBehaviour)
					Engine.Call((MonoBehaviour)component, methodName, value);
			}
		}

		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach(GameObject root in Engine.roots.ToArray())
			{
				GameObject found = FindTagged(root, tag);
				if(found != null)
					return found;
			}
			return null;
		}

		static GameObject FindTagged(GameObject go, string tag)
		{
			if(!go.active)
				return null;
			if(go.tag == tag)
				return go;
			foreach(Transform child in go.transform.children)
			{
				GameObject found = FindTagged(child.gameObject, tag);
				if(found != null)
					return found;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		/// <summary>Switching it calls the script's OnEnable or OnDisable, as Unity does.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				// This stub calls OnEnable or OnDisable even on an inactive object, unlike Unity,
				// which calls them only while the object is active.
				if(isEnabled == value)
					return;
				isEnabled = value;
				if(this is MonoBehaviour)
					Engine.Call((MonoBehaviour)this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { Engine.timers.Add(new Engine.Timer { target = this, method = methodName, due = Engine.Now + time }); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				// The local position is kept here, so the world position shifts with the new
				// parent, unlike Unity, where setting parent keeps the world position.
				bool inScene = Engine.InScene(gameObject);
				if(_parent != null)
					_parent.children.Remove(this);
				else
					Engine.roots.Remove(gameObject);
				_parent = value;
				if(value != null)
					value.children.Add(this);
				else if(inScene)
					Engine.roots.Add(gameObject);
				Engine.AwakeTree(gameObject);
			}
		}

		public Vector3 position
		{
			// Only positions add up here; Unity also applies the parents' rotation and scale.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public int childCount { get { return children.Count; } }

		public int GetChildCount() { return children.Count; }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Finds a child by name or by a path such as "a/b", inactive children included.</summary>
		public Transform Find(string path)
		{
			Transform current = this;
			foreach(string part in path.Split('/'))
			{
				current = current.children.Find(child => child.name == part);
				if(current == null)
					return null;
			}
			return current;
		}

		public Transform FindChild(string path) { return Find(path); }

		public Vector3 InverseTransformPoint(Vector3 point) { return point - position; }
	}

	public class BoxCollider : Component
	{
		public Vector3 size;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Texture : Object
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t) { return from + (to - from) * t; }

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android,
		WP8Player,
	}

	public enum KeyCode
	{
		Escape,
	}

	public enum AndroidActivityIndicatorStyle
	{
		Small,
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts exactly 0.02 s in this stub, unlike Unity, where deltaTime is the
		/// measured frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.FixedStep; } }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Application
	{
		/// <summary>The device the game runs on; the host sets it.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			Engine.OpenedUrls.Add(url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.Broadcast("OnApplicationQuit", null);
			Engine.HasQuit = true;
		}
	}

	/// <summary>The device's vibration and activity indicator: printed only.</summary>
	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Debug.Log("Handheld.SetActivityIndicatorStyle " + style); }
		public static void StartActivityIndicator() { Debug.Log("Handheld.StartActivityIndicator"); }
		public static void StopActivityIndicator() { Debug.Log("Handheld.StopActivityIndicator"); }
	}

	/// <summary>Keeps values in memory, and in a file when the host names one in FilePath.</summary>
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints = new Dictionary<string, int>();
			public Dictionary<string, string> strings = new Dictionary<string, string>();
		}

		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
		static Store store = new Store();
		static string filePath;

		public static string FilePath
		{
			get { return filePath; }
			set
			{
				filePath = value;
				store = File.Exists(value) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(value), options) : new Store();
			}
		}

		public static bool HasKey(string key) { return store.ints.ContainsKey(key) || store.strings.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return store.ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return store.strings.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			store.strings.Remove(key);
			store.ints[key] = value;
			// This stub writes the file on every change, unlike Unity, which writes PlayerPrefs on
			// PlayerPrefs.Save or when the application quits.
			Save();
		}

		public static void SetString(string key, string value)
		{
			store.ints.Remove(key);
			store.strings[key] = value;
			Save();
		}

		static void Save()
		{
			if(filePath != null)
				File.WriteAllText(filePath, JsonSerializer.Serialize(store, options));
		}
	}

	/// <summary>Reads the files under Resources/ beside the program: text from .json, pictures from .png.</summary>
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			// Only .json text and .png pictures are found in this stub, and the texture holds just
			// a name, unlike Unity, which also loads other formats and the image data.
			if(systemTypeInstance == typeof(TextAsset))
				return File.Exists(file + ".json") ? new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".json") } : null;
			return File.Exists(file + ".png") ? new Texture { name = Path.GetFileName(path) } : null;
		}
	}

	/// <summary>Fetches a URL (file or http); done at once, with the text or an error.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text = "";
		public string error;
		public bool isDone = true;

		public WWW(string url)
		{
			try
			{
				Uri uri = new Uri(url);
				text = uri.IsFile ? File.ReadAllText(uri.LocalPath) : client.GetStringAsync(uri).Result;
			}
			catch(Exception e)
			{
				error = e.Message;
			}
		}

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}

	/// <summary>
	/// The host's side of the engine stand-in: the running scene, the frame loop at a fixed step, and
	/// the player's taps, keys and pauses. Objects built with new GameObject are templates (prefabs)
	/// until Load puts them in the scene; clones from Instantiate start in the scene.
	/// </summary>
	public static class Engine
	{
		public const float FixedStep = 0.02f;

		internal class Timer
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static readonly List<string> OpenedUrls = new List<string>();
		public static int FrameCount { get; private set; }
		public static double Now { get { return FrameCount * (double)FixedStep; } }
		public static bool HasQuit { get; internal set; }

		/// <summary>Empties the scene and the frame loop, and forgets what the services recorded.</summary>
		public static void Reset()
		{
			roots.Clear();
			doomed.Clear();
			timers.Clear();
			routines.Clear();
			keysDown.Clear();
			OpenedUrls.Clear();
			FrameCount = 0;
			HasQuit = false;
			AudioListener.volume = 1f;
			Application.platform = RuntimePlatform.Android;
			GA.API.Design.Events.Clear();
			AdSdk.Reset();
			AdColony.Reset();
			HZIncentivizedAd.Reset();
			GameThrive.Reset();
		}

		/// <summary>Puts a template in the running scene, as Unity loads a scene's objects.</summary>
		public static GameObject Load(GameObject root)
		{
			roots.Add(root);
			AwakeTree(root);
			return root;
		}

		/// <summary>The object at a path from a scene root, such as "GTFS/GameMenuContent", hidden or not.</summary>
		public static GameObject Find(string path)
		{
			int slash = path.IndexOf('/');
			GameObject root = roots.Find(go => go.name == (slash < 0 ? path : path.Substring(0, slash)));
			if(root == null || slash < 0)
				return root;
			Transform found = root.transform.Find(path.Substring(slash + 1));
			return found == null ? null : found.gameObject;
		}

		public static IEnumerable<GameObject> Roots { get { return roots; } }

		/// <summary>A tap: OnClick on the active object at the path; false when there is none.</summary>
		public static bool Tap(string path)
		{
			GameObject go = Find(path);
			if(go == null || !go.activeInHierarchy)
				return false;
			go.SendMessage("OnClick");
			return true;
		}

		/// <summary>The key reads as pressed during the next frame.</summary>
		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused); }

		public static void Wait(float seconds) { Step((int)Math.Ceiling(seconds / FixedStep - 0.001)); }

		/// <summary>Runs frames: Start where due, FixedUpdate, Update, timers, coroutines, then destroys.</summary>
		public static void Step(int frames = 1)
		{
			for(int f = 0; f < frames; f++)
			{
				List<MonoBehaviour> live = Live();
				foreach(MonoBehaviour b in live)
				{
					if(!b.started && Runs(b))
					{
						b.started = true;
						Call(b, "Start", null);
					}
				}
				foreach(MonoBehaviour b in live)
				{
					if(b.started && Runs(b))
						Call(b, "FixedUpdate", null);
				}
				foreach(MonoBehaviour b in live)
				{
					if(b.started && Runs(b))
						Call(b, "Update", null);
				}
				FrameCount++;
				foreach(Timer timer in timers.FindAll(t => t.due <= Now + 0.0001))
				{
					timers.Remove(timer);
					if(timer.target != null)
						Call(timer.target, timer.method, null);
				}
				foreach(Coroutine routine in routines.ToArray())
				{
					WWW waiting = routine.routine.Current as WWW;
					// In this stub a coroutine stops only when its owner is destroyed, unlike
					// Unity, which also stops it when the owner's GameObject is deactivated.
					if(routine.owner == null || (waiting == null || waiting.isDone) && !routine.routine.MoveNext())
						routines.Remove(routine);
				}
				keysDown.Clear();
				foreach(Object obj in doomed.ToArray())
					DestroyNow(obj);
				doomed.Clear();
			}
		}

		static bool Runs(MonoBehaviour b) { return b.gameObject != null && !b.destroyed && b.isEnabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach(GameObject root in roots.ToArray())
				Collect(root, live);
			return live;
		}

		static void Collect(GameObject go, List<MonoBehaviour> live)
		{
			if(!go.active)
				return;
			foreach(Component c in go.components)
			{
				if(c is MonoBehaviour)
					live.Add((MonoBehaviour)c);
			}
			foreach(Transform child in go.transform.children)
				Collect(child.gameObject, live);
		}

		internal static void Broadcast(string message, object arg)
		{
			foreach(MonoBehaviour b in Live())
			{
				if(b.awoken)
					Call(b, message, arg);
			}
		}

		internal static bool InScene(GameObject go)
		{
			Transform t = go.transform;
			while(t.parent != null)
				t = t.parent;
			return roots.Contains(t.gameObject);
		}

		/// <summary>Awake on each script not yet awoken, on an active object in the scene and its children.</summary>
		internal static void AwakeTree(GameObject go)
		{
			if(!go.activeInHierarchy || !InScene(go))
				return;
			foreach(Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if(b != null && !b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake", null);
				}
			}
			foreach(Transform child in go.transform.children.ToArray())
				AwakeTree(child.gameObject);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			if(routine.MoveNext())
				routines.Add(coroutine);
			return coroutine;
		}

		/// <summary>Calls a method by name, private ones and those of base classes included, with or without the argument.</summary>
		internal static void Call(MonoBehaviour target, string methodName, object arg)
		{
			string key = target.GetType().FullName + "." + methodName;
			MethodInfo method;
			if(!methods.TryGetValue(key, out method))
			{
				for(Type t = target.GetType(); method == null && t != null; t = t.BaseType)
				{
					foreach(MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if(m.Name == methodName && m.GetParameters().Length <= 1)
							method = m;
					}
				}
				methods[key] = method;
			}
			if(method == null)
				return;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch(TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, copies);
			foreach(KeyValuePair<Object, Object> pair in copies)
			{
				if(pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, copies);
			}
			copy.name = original.name + "(Clone)";
			roots.Add(copy);
			AwakeTree(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			if(parent != null)
				copy.transform.parent = parent;
			foreach(Component c in original.components)
			{
				if(c is Transform)
					continue;
				Component component = (Component)Activator.CreateInstance(c.GetType(), true);
				component.gameObject = copy;
				copy.components.Add(component);
				copies[c] = component;
			}
			foreach(Transform child in original.transform.children)
				CopyTree(child.gameObject, copy.transform, copies);
			return copy;
		}

		/// <summary>Public fields are copied, references into the copied tree pointing at the copy; delegates are not.</summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
		{
			// In this stub a public list or other reference is shared by the template and the
			// clone, and private SerializeField fields are not copied, unlike Unity's Instantiate,
			// which gives the clone its own copy of every serialized field.
			for(Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach(FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if(typeof(Delegate).IsAssignableFrom(field.FieldType))
						continue;
					object value = field.GetValue(from);
					Object mapped;
					if(value is Object && copies.TryGetValue((Object)value, out mapped))
						value = mapped;
					field.SetValue(to, value);
				}
			}
			if(from is Behaviour)
				((Behaviour)to).isEnabled = ((Behaviour)from).isEnabled;
		}

		internal static void DestroyNow(Object obj)
		{
			// Destroying a component in this stub removes its whole GameObject, unlike Unity,
			// which removes only that component.
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			if(go.destroyed)
				return;
			if(go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			roots.Remove(go);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			foreach(Component c in go.components)
			{
				MonoBehaviour b = c as MonoBehaviour;
				if(b != null && b.awoken)
					Call(b, "OnDestroy", null);
				c.destroyed = true;
			}
			go.destroyed = true;
			foreach(Transform child in go.transform.children)
				MarkDestroyed(child.gameObject);
		}
	}
}
