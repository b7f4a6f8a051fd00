// For using Flurry Analytics
using UnityEngine;



[System.Serializable]
public class flurry2 : MonoBehaviour{
	
	
	private string eventname;
    private float attempt;
    private string levelname;
    private float levelattemptcount;
	
	
    /// <summary>
    /// Counts attempts per scene using a saved float keyed by the loaded level name, which reads 0
    /// when missing, plus one. The first run logs "Attempt:1", the next "Attempt:2".
    /// </summary>
    public void Start(){
        levelname=Application.loadedLevelName;
        attempt=1+PlayerPrefs.GetFloat(levelname);
        PlayerPrefs.SetFloat(levelname,attempt);
        PlayerPrefs.Save();	
		
		// Reads back the value just saved, so it equals attempt.
		levelattemptcount=PlayerPrefs.GetFloat(levelname);
		FlurryManager.logEvent("Attempt:"+levelattemptcount);
        print("No of attempt:"+levelattemptcount);
	}

        public void Update(){
		
		}
	

}
