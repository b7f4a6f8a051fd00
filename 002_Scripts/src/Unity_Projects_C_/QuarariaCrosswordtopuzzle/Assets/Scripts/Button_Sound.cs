/*
 * Shows SoundObject only while a press is held on this object's collider, hiding it at start and
 * again on release.
 */
using UnityEngine;

public class Button_Sound : MonoBehaviour {

	public GameObject SoundObject;
	
	void Start () 
	{
		SoundObject.SetActive(false);
	}

	
	void OnMouseDown()
    {
		SoundObject.SetActive(true);		
	}
	
	void OnMouseUp()
	{
		SoundObject.SetActive(false);	
	}
}
