// For using Flurry Analytics
using UnityEngine;



[System.Serializable]
public class flurry2 : MonoBehaviour{
	
	
	private string eventname;
    private float attempt;
    private string levelattempt;
    private float levelattemptname;
	
	
    public void Start(){
        levelattempt=Application.loadedLevelName;
        attempt=1+PlayerPrefs.GetFloat(levelattempt);
        PlayerPrefs.SetFloat(levelattempt,attempt);
        PlayerPrefs.Save();	
		
		levelattemptname=PlayerPrefs.GetFloat(levelattempt);
		FlurryManager.logEvent("Attempt:"+levelattemptname);
        print("No of attempt:"+levelattemptname);
	}

        public void Update(){
		
		}
	

}
