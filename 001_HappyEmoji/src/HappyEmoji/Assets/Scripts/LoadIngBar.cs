using UnityEngine;


[System.Serializable]
public class LoadIngBar : MonoBehaviour {
	
	public string str;
		// Use this for initialization
		public void Start() {
		
		}
	
		// Update is called once per frame
		public void Update() {
		if(transform.localScale.x<=5)
			  transform.localScale += new Vector3(0.002f, 0, 0);
	
		// The scene loads once the width reaches 0.2975, well below the growth cap of 5.
		if(transform.localScale.x>=0.2975f)
		Application.LoadLevel(str);
		
		}
}
