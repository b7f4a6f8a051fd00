// Stand-in for the Flurry analytics wrapper asset's FlurryManager, whose SDK and server cannot be had here:
// each event or error is written as one log line instead of being sent.
using System.Collections;
using System.Linq;
using UnityEngine;

public static class FlurryManager {

	public static void logEvent (string eventName)
	{
		Debug.Log ("Flurry event: " + eventName);
	}

	public static void logEvent (string eventName, Hashtable parameters)
	{
		Debug.Log ("Flurry event: " + eventName + " " + string.Join (", ", parameters.Keys.Cast<object> ().OrderBy (k => k.ToString ()).Select (k => k + "=" + parameters[k])));
	}

	public static void onError (string errorID, string message, string errorClass)
	{
		Debug.Log ("Flurry error: " + errorID + " " + message + " " + errorClass);
	}
}
