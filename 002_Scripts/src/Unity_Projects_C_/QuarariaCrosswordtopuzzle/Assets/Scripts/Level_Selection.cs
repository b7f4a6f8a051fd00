/*
 * Keeps the current level index in the static Level_No and shows it one-based as "LEVEL-n"; a
 * click advances it, wraps past the last word to 0, and reloads the scene.
 */
using UnityEngine;

public class Level_Selection : MonoBehaviour {

	public GameObject textLevelNumberDisplay;

	
	// For Selecting Current Level
	public static int Level_No = 0;

	void Start () {
		
		textLevelNumberDisplay.GetComponent<TextMesh>().text = "LEVEL";
	}	


	void Update () 
	{
		// Level_No 0 shows "LEVEL-1".
		textLevelNumberDisplay.GetComponent<TextMesh>().text = "LEVEL-" + (Level_No + 1);
	}

	void OnMouseDown()
	{
		Level_No++;
		
		if(Level_No >= Bottom_Grid_Generation.Word_Array.Length)
		{
			Level_No = 0;
		}
			
		Application.LoadLevel(Application.loadedLevel);
	}
}
