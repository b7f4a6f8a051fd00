// This script is used to play sound in one of the level or menus 

using UnityEngine;
[System.Serializable]
public class soundloop : MonoBehaviour {

	 public AudioClip sou1; // Reference of the sound1 
	 public AudioClip sou2; // Reference of the sound2
	 private float tim1; 
	 private float tim2;
	[System.NonSerialized]
	public static float soundnum;

	// Use this for initialization
	public void Start() {
        DontDestroyOnLoad(transform.gameObject); 
		tim1=0;
		tim2=0;
		Screen.sleepTimeout =-1; // The screen won't go off until closing the app
	
	}

		/// <summary>
		/// Each clip starts only once per switch, because setting its counter to 3 keeps it from
		/// reaching 1 again. Clearing the other counter lets that clip restart later.
		/// </summary>
		public void FixedUpdate() {
		if(soundnum==1){
			tim1+=1;
			if(tim1==1){
				audio.clip=sou1;
				audio.Play();
				tim1=3;
				tim2=0;
			
			}
		}
		if(soundnum==2){
			tim2+=1;
			if(tim2==1){
				audio.clip=sou2;
				audio.Play();
				tim2=3;
				tim1=0;
			}
		}
		
	}
	
}
