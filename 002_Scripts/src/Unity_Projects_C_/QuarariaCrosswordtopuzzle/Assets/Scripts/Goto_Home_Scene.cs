using UnityEngine;

public class Goto_Home_Scene : MonoBehaviour {

	public string str;

	public AudioClip TabSound;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnMouseDown () 
	{
		audio.clip = TabSound;
		audio.Play();
	}
	
	void OnMouseUp () 
	{
		// The short delay lets the tap sound start before the scene changes.
		Invoke ("LoadGamePlay", 0.06f);
	}
	
	void LoadGamePlay () 
	{
		Application.LoadLevel (str);
		
		// This event is logged only for the object named Share_And_Earn_Btn.
		if (this.transform.name == "Share_And_Earn_Btn")
		{
			FlurryManager.logEvent("Share and Earn Button");				
		}
	}
}
