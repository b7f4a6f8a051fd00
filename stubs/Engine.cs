// Stand-in for the Unity engine's loop, which the Player and the tests drive: the scene list, frames, taps, keys and GUI taps.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>> ();
		internal static readonly List<KeyCode> keys = new List<KeyCode> ();
		internal static Vector3? guiTap;
		internal static int? next;
		internal static double time;

		public static void AddScene (string name, Action build) { scenes.Add (new KeyValuePair<string, Action> (name, build)); }

		// Keeps a prefab out of the scene: Find does not see it and it gets no messages.
		public static void Prefab (GameObject prefab) { Remove (prefab); }

		internal static void Remove (GameObject go)
		{
			objects.Remove (go);
			foreach (Transform child in go.transform)
				Remove (child.gameObject);
		}

		public static void Frame ()
		{
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started)) {
				b.started = true;
				b.Call ("Start");
			}
			// Unity may run FixedUpdate zero or several times a frame and OnGUI once per GUI
			// event; here each one runs exactly once per frame, in this order.
			foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" })
				foreach (MonoBehaviour b in Behaviours ().Where (b => b.started))
					b.Call (message);
			// Time advances a fixed 0.02 each frame, unlike Unity's real frame time.
			time += 0.02;
			foreach (var i in invokes.Where (i => i.Item3 <= time + 1e-6).ToList ()) {
				invokes.Remove (i);
				if (objects.Contains (i.Item1.gameObject))
					i.Item1.Call (i.Item2);
			}
			keys.Clear ();
			guiTap = null;
			if (next != null) {
				objects.RemoveAll (o => !Root (o).kept);
				Application.loadedLevel = next.Value;
				next = null;
				scenes[Application.loadedLevel].Value ();
			}
		}

		public static void Frames (int count)
		{
			for (int i = 0; i < count; i++)
				Frame ();
		}

		public static void Tap (GameObject go)
		{
			go.SendMessage ("OnMouseDown");
			Frame ();
			if (go.activeInHierarchy && objects.Contains (go))
				go.SendMessage ("OnMouseUp");
		}

		public static void Key (KeyCode key) { keys.Add (key); }
		public static void GuiTap (float x, float y) { guiTap = new Vector3 (x, y, 0); }

		static GameObject Root (GameObject go) { return go.transform.parent == null ? go : Root (go.transform.parent.gameObject); }

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
		}
	}
}
