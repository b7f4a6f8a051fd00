// This script is used to have the sound of background music 
using UnityEngine;
[System.Serializable]
public class soundchange : MonoBehaviour {
	public float soundnum;

	public void Start() {
		soundloop.soundnum=soundnum;
	}
	
	public void Update() {
		// This runs every frame, so this object's value overrides any other writer of
		// soundloop.soundnum.
		soundloop.soundnum=soundnum;
	}
}
