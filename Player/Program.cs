/*
 * Drives the game from standard input. It registers the scenes, loads the scene named by the first
 * argument or "Loading", and runs one frame. It then reads one command per line and turns it into
 * an engine tap, key press, GUI tap or run of frames, or prints an object tree.
 */
using System;
using System.Linq;
using UnityEngine;

// The host's part: starts a scene, then takes typed taps, keys, GUI taps and frames until the input ends or the game quits.
Scenes.Register ();
bool quit = false;
// Checked before each read, so a quit raised while a command runs ends the loop before the next
// line.
Application.quitting += () => quit = true;
Application.LoadLevel (args.Length > 0 ? args[0] : "Loading");
Engine.Frame ();

string line;
while (!quit && (line = Console.ReadLine ()) != null) {
	string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	string command = words.Length > 0 ? words[0] : "";
	// Rejoins the rest with single spaces, so "show  Home  Btn" looks up "Home Btn"; Find runs for
	// every command, even ones that ignore it.
	string name = string.Join (" ", words.Skip (1));
	GameObject go = GameObject.Find (name);
	KeyCode key;
	int count;
	float x = 0, y = 0;
	if ((command == "click" || command == "show") && go == null)
		Console.WriteLine ("no active object " + name);
	else if (command == "click") {
		Engine.Tap (go);
		Engine.Frames (5);
	} else if (command == "show")
		Show (go.transform, "");
	else if (command == "key" && Enum.TryParse (name, out key)) {
		Engine.Key (key);
		Engine.Frame ();
	} else if (command == "gui" && words.Length == 3 && float.TryParse (words[1], out x) && float.TryParse (words[2], out y)) {
		Engine.GuiTap (x, y);
		Engine.Frame ();
	} else if (command == "frames" && int.TryParse (name, out count))
		Engine.Frames (count);
	else
		Console.WriteLine ("unknown command: " + line);
}

// Prints one line per object, then recurses into each child with two more spaces of indent.
static void Show (Transform t, string indent)
{
	GameObject go = t.gameObject;
	Console.WriteLine (indent + go.name + (go.activeSelf ? " active" : " inactive") + " tag " + go.tag + " | " + string.Join (" | ", go.GetComponents<Component> ().Select (c => c.ToString ())));
	foreach (Transform child in t)
		Show (child, indent + "  ");
}
