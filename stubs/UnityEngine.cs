// Stand-in for the Unity 4 engine (UnityEngine.dll), which cannot be had here: only what the game's scripts,
// the Player and the tests call, working in memory, plus the small engine loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Unity clones any Object and applies the rotation; this stub casts to GameObject, so a
		/// component throws, and it ignores the rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Copy ((GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Skip (1))
				copy.components.Add (c.CopyTo (copy));
			foreach (Transform child in original.transform.children.ToList ())
				Copy (child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>
		/// Unity defers destruction to the end of the frame and also destroys components; here a
		/// GameObject leaves the scene at once and anything else is ignored.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null) {
				go.transform.parent = null;
				Engine.Remove (go);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ())
				b.Call (methodName);
		}

		/// <summary>
		/// Unity also accepts a path with slashes; this matches the whole name only.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal Component CopyTo (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}

		public override string ToString () { return GetType ().Name; }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (Tuple.Create (this, methodName, Engine.time + time));
		}

		internal void Call (string methodName)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				m.Invoke (this, null);
		}
	}

	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		/// <summary>
		/// Unity also follows paths such as a/b; this checks direct children only.
		/// </summary>
		public Transform Find (string name) { return children.FirstOrDefault (c => c.name == name); }
		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }
		public override string ToString () { return "position " + position + " scale " + localScale; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public override string ToString () { return string.Format ("({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Material : Object {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Renderer : Component {
		public bool enabled = true;
		Material instance;

		public Material material { get { return instance ?? (instance = new Material ()); } }
		public override string ToString () { return GetType ().Name + " enabled " + enabled + " alpha " + material.color.a; }
	}

	public class SpriteRenderer : Renderer {
	}

	public class TextMesh : Component {
		public string text = "";

		public override string ToString () { return "text \"" + text + "\""; }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();

		public void SetBool (string name, bool value) { parameters[name] = value; }
		public void SetInteger (string name, int value) { parameters[name] = value; }
		public bool GetBool (string name) { object v; return parameters.TryGetValue (name, out v) && (bool)v; }
		public int GetInteger (string name) { object v; return parameters.TryGetValue (name, out v) ? (int)v : 0; }
		public override string ToString () { return "Animator " + string.Join (" ", parameters.Select (p => p.Key + "=" + p.Value)); }
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;

		/// <summary>
		/// Playback never ends here, whereas in Unity isPlaying turns false when the clip finishes.
		/// </summary>
		public void Play () { isPlaying = true; }
		public override string ToString () { return "AudioSource " + (clip == null ? "none" : clip.name) + (isPlaying ? " playing" : ""); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains (key); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		static NetworkReachability? reachability;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Engine.scenes[loadedLevel].Key; } }
		public static event Action quitting;

		/// <summary>
		/// Unity has no setter for this; here tests can force a value, and otherwise any up,
		/// non-loopback interface counts as LAN reachability.
		/// </summary>
		public static NetworkReachability internetReachability {
			get {
				return reachability ?? (NetworkInterface.GetAllNetworkInterfaces ().Any (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
			}
			set { reachability = value; }
		}

		public static void LoadLevel (int index) { Engine.next = index; }

		public static void LoadLevel (string name)
		{
			int index = Engine.scenes.FindIndex (s => s.Key == name);
			if (index < 0)
				Debug.LogError ("Level '" + name + "' is not in the scene list");
			else
				LoadLevel (index);
		}

		/// <summary>
		/// Only raises quitting and leaves the process running, whereas Unity ends the player.
		/// </summary>
		public static void Quit () { if (quitting != null) quitting (); }
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class Screen {
		public static int width = 800, height = 600, sleepTimeout;
	}

	public static class GUI {
		/// <summary>
		/// Unlike Unity, this draws nothing; it returns true in any frame whose tap falls inside
		/// the rectangle, with the left and top edges included.
		/// </summary>
		public static bool Button (Rect position, string text)
		{
			Vector3? tap = Engine.guiTap;
			return tap != null && tap.Value.x >= position.x && tap.Value.x < position.x + position.width && tap.Value.y >= position.y && tap.Value.y < position.y + position.height;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class PlayerPrefs {
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, object> store;

		static Dictionary<string, object> Store {
			get {
				if (store == null) {
					store = new Dictionary<string, object> ();
					if (System.IO.File.Exists (File))
						foreach (string[] line in System.IO.File.ReadAllLines (File).Select (l => l.Split ('\t')))
							store[line[0]] = line[1] == "i" ? int.Parse (line[2]) : line[1] == "f" ? float.Parse (line[2], System.Globalization.CultureInfo.InvariantCulture) : (object)line[2];
				}
				return store;
			}
		}

		static T Get<T> (string key, T empty) { object v; return Store.TryGetValue (key, out v) && v is T ? (T)v : empty; }

		public static int GetInt (string key) { return Get (key, 0); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static string GetString (string key) { return Get (key, ""); }
		public static void SetInt (string key, int value) { Store[key] = value; }
		public static void SetFloat (string key, float value) { Store[key] = value; }
		public static void SetString (string key, string value) { Store[key] = value; }
		public static void DeleteAll () { store = new Dictionary<string, object> (); }

		public static void Save ()
		{
			System.IO.File.WriteAllLines (File, Store.Select (p => p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Convert.ToString (p.Value, System.Globalization.CultureInfo.InvariantCulture)));
		}
	}
}
