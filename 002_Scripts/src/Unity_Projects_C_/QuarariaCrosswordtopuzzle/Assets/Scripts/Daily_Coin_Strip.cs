using UnityEngine;

public class Daily_Coin_Strip : MonoBehaviour {

	private int i;
	public Animator Daily_Free_Coin_Strip;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Daily_Free_Coins.Give_Daily_Free_Coins == true) 
		{
			i++;
			
			Daily_Free_Coin_Strip.SetBool ("Strip_Anim", true);
		}
		
		// The counter only grows while the flag is set. After 150 frames this resets it, clears
		// the flag and stops the strip animation.
		if (i >= 150) 
		{
			i = 0;
			Daily_Free_Coins.Give_Daily_Free_Coins = false;

			Daily_Free_Coin_Strip.SetBool ("Strip_Anim", false);
			
		}
	}
}
