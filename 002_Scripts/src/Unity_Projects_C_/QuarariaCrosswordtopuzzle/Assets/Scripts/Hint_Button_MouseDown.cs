/*
 * Handles the hint button. A press plays TabSound, and 0.05 s after release Hint_Panel slides to x
 * 0 and the static playanim is set. Update copies playanim into the strip animator every frame,
 * and the hint buttons clear it when used.
 */
using UnityEngine;

public class Hint_Button_MouseDown : MonoBehaviour {

	public AudioClip TabSound;
	public GameObject Hint_Panel;
	public Animator StripAnim;
	
	/// <summary>
	/// Static so the hint buttons can switch the strip animation off.
	/// </summary>
	public static bool playanim;
	
	// Use this for initialization
	void Start () 
	{	
		playanim = false;

	}
	
	void OnMouseDown () 
	{
		audio.clip = TabSound;
		audio.Play();
	}
	
	void OnMouseUp () 
	{
		Invoke("LoadGamePlay",0.05f);	
	}
	
	void LoadGamePlay()
	{
		Hint_Panel.transform.position = new Vector3(0, Hint_Panel.transform.position.y, Hint_Panel.transform.position.z);
		
		playanim = true;
	}
	
	void Update () 
	{
		if(playanim == true)
		{
			StripAnim.SetBool("PlayStripAnim",true);
		}
		if(playanim == false)
		{
			StripAnim.SetBool("PlayStripAnim",false);
		}
	}
}
