using UnityEngine;


[System.Serializable]
public class Sample : MonoBehaviour
{

	/// <summary>
	/// this method will create four buttons; three log an event and one logs an error
	/// </summary>
	public void OnGUI ()
	{
		// Each button is one tenth of the screen tall and sits in rows 0, 2, 3 and 5, so rows 1
		// and 4 stay empty.
		if (GUI.Button (new Rect (0, 0, Screen.width, Screen.height/10), "Event 1")) {
			Debug.Log ("event 1");
			//called when one or more events need to be logged
			FlurryManager.logEvent ("Event 1");
			
		}
		if (GUI.Button (new Rect (0, Screen.height * 2 / 10, Screen.width, Screen.height/10), "Event 2 - A")) {
			Debug.Log ("event 2 - A");
			//called when one or more events need to be logged with parameters
			FlurryManager.logEvent ("Event 2", new Boo.Lang.Hash () {
				{"type", "A"},
				{"level", "3"}
			});
		}
		if (GUI.Button (new Rect (0, Screen.height * 3 / 10, Screen.width, Screen.height/10), "Event 2 - B")) {
			Debug.Log ("event 2 - B");
			// This uses the same event name as the A button, so only the parameter values tell the
			// two apart.
			FlurryManager.logEvent ("Event 2", new Boo.Lang.Hash () {
				{"type", "B"},
				{"level",  "1"}
			});
		}
		if (GUI.Button (new Rect (0, Screen.height * 5 / 10, Screen.width, Screen.height/10), "Error")) {
			Debug.Log ("sample error");
			//called when error need to logged
			FlurryManager.onError ("error","sample error","Sample Exception");
		
		}

		
	}
}
