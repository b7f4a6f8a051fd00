/*
 * Handles a level thumbnail: a press plays TabSound, and 0.05 s after release it sets
 * Level_Selection.Level_No to the thumb's one-based index minus one and loads "Game_Play".
 */
using UnityEngine;

public class Load_Level : MonoBehaviour
{
	public AudioClip TabSound;
	
	void Start () {

	}

	void OnMouseDown () 
	{
		audio.clip = TabSound;
		audio.Play();
	}
	
	void OnMouseUp () 
	{
		Invoke ("LoadGamePlay", 0.05f);
	}
	
	void LoadGamePlay () 
	{
		Level_Selection.Level_No = transform.GetComponent<Level_Thumb_Info>().Level_Thumb_Index - 1;
		
		Application.LoadLevel("Game_Play");
	}
}
