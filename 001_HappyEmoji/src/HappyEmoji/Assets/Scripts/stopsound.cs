using UnityEngine;

[System.Serializable]
public class stopsound : MonoBehaviour {
    public bool sound=true; // If sound is off , then this becomes false.
	public float vol;
	[System.NonSerialized]
	public static int soundck; // For checking of the first stop sound 
	public GameObject bgtexture1; // To show when the sound is on.
	public GameObject bgtexture2; // To show when the sound is off.
	
	public void Start() {
		// The alpha comes from the Inspector value of vol, because Update has not yet loaded the
		// saved volume.
		Color c = bgtexture1.renderer.material.color;
		c.a=vol;  // alpha value of the sound
		bgtexture1.renderer.material.color=c;
	    // This counts how many times this object has started, saved as a float, so the first start
	    // gives 1.
	    soundck=(int)(PlayerPrefs.GetFloat("soundck")+1);
		PlayerPrefs.SetFloat("soundck",soundck);
		PlayerPrefs.Save();
		
		// Only on the first start is the saved volume set to 1.
		if(PlayerPrefs.GetFloat("soundck")<=1){ // If sound is played for the first time, then it will turn on
		PlayerPrefs.SetFloat("vol",1);
		PlayerPrefs.Save();
		sound=false;
		}
	}
	
	public void Update() {
		// The volume is read back every frame, so a value saved by OnMouseDown takes effect on the
		// next frame.
		vol=PlayerPrefs.GetFloat("vol");
		AudioListener.volume = vol;
	}
		 
	public void OnMouseDown() {
	
	

		if(sound==true){ //If the sound is on before , it condition will be executed
			sound=false;
			vol=0;
			PlayerPrefs.SetFloat("vol",vol);
			PlayerPrefs.Save();
			
			// Muting shows bgtexture1 fully and hides bgtexture2, and the else branch does the
			// reverse.
			Color c = bgtexture1.renderer.material.color;
			c.a=1;
			bgtexture1.renderer.material.color=c;
			
			Color c1 = bgtexture2.renderer.material.color;
			c1.a=0;
			bgtexture2.renderer.material.color=c1;
			
			
		}
		else if(sound==false){ //If the sound is off before , it condition will be executed
			sound=true;
			vol=1;
			PlayerPrefs.SetFloat("vol",vol);
			PlayerPrefs.Save();
			
			
			Color c2 = bgtexture1.renderer.material.color;
			c2.a=0;
			bgtexture1.renderer.material.color=c2;
			
			Color c3 = bgtexture2.renderer.material.color;
			c3.a=1;
			bgtexture2.renderer.material.color=c3;
			
			
		}
	
	}	 
	 
}
