/*
 * Handles the like button. A press plays TabSound, and 0.05 s after release the code checks
 * network reachability. If a network is reachable and this object is named
 * "Like-Us-&-Get-50-Coins", it moves Likeus_Panel to y -30, opens the page, adds 50 coins and
 * stores "Like" as 1. When no network is reachable, it plays the Likeus animation for 100 frames
 * instead.
 */
using UnityEngine;

public class Likeus : MonoBehaviour {
	
	public static bool isInternetOn;
	GameObject msg;
	int i;
	bool show; 
	public bool internetPossiblyAvailable;
	
	public GameObject Likeus_Panel;
	public Animator Likeus_Anim;
	int increase_coin = 50;
	
	string LIKE_US_PAGE_LINK = "https://www.facebook.com/wordgamestudio";
	public AudioClip TabSound;
	
	public void Start ()
	{
		Likeus_Anim.SetBool("Likeus_Anim_Play",false);
	}
	
	void Update ()
	{
		
		if(show == true)
		{
			i++;
			
			Likeus_Anim.SetBool("Likeus_Anim_Play",true);
		}
		
		
		if(i >= 100)
		{
			i = 0;
			
			show = false;		
			
			Likeus_Anim.SetBool("Likeus_Anim_Play",false);
		}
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
		// Only carrier data or a local network count as reachable; this reports a possible route,
		// not that the page will load.
		switch (Application.internetReachability) 
		{
			case NetworkReachability.ReachableViaCarrierDataNetwork:
				internetPossiblyAvailable = true;
				break;
			case NetworkReachability.ReachableViaLocalAreaNetwork:
				internetPossiblyAvailable = true;
				break;
			default: 
				internetPossiblyAvailable = false;
				break;
		}
		print("+++++++++++++=" + internetPossiblyAvailable);
		if (internetPossiblyAvailable) 
		{
			InternetAvailable();
		} 
		else 
		{
			show = true;
			
			InternetIsNotAvailable();
		}
		
		// isInternetOn was set just above, so this test reflects the current check.
		if (isInternetOn == true && transform.name == "Like-Us-&-Get-50-Coins") 
		{	
			Likeus_Panel.transform.position = new Vector3(Likeus_Panel.transform.position.x, -30f, Likeus_Panel.transform.position.z);

			Application.OpenURL (LIKE_US_PAGE_LINK);
			
			int coin = PlayerPrefs.GetInt ("coin_count");
			coin += increase_coin;
			
			PlayerPrefs.SetInt ("coin_count", coin);
			PlayerPrefs.SetInt ("Like", 1);
				
			PlayerPrefs.Save();
		}
	}
	
	void InternetIsNotAvailable () {
		isInternetOn = false;
	}
	
	void InternetAvailable () {
		isInternetOn = true;
	}
}
