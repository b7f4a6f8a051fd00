/*
 * Hint that shows the full answer in Answer_Panel for Hint_Cost coins, splitting it by the level's
 * Word_Break_Array value. With too few coins, it plays a need-more-coins message for 100 frames.
 */
using UnityEngine;

public class Hint_Button_RevealAnswer : MonoBehaviour {

	public GameObject Hint_Panel;
	
	public GameObject Answer_Panel;
	
	public GameObject InsufficientCoin_Panel;

	bool show;
	GameObject NoMoreCoins;
	int i;
	
	public int Hint_Cost = 50;
	
	public Animator NeedMoreCoinMsg3_Anim;
	
	void Start () 
	{
		Answer_Panel.SetActive(false);
		NeedMoreCoinMsg3_Anim.SetBool("Need_Coin_Msg3",false);
	}
	

	
	void Update ()
	{
		
		if(show == true)
		{
			i++;
			
			NeedMoreCoinMsg3_Anim.SetBool("Need_Coin_Msg3",true);
		}
		
		
		if(i >= 100)
		{
			i = 0;

			show = false;
			
			NeedMoreCoinMsg3_Anim.SetBool("Need_Coin_Msg3",false);
		}
	}
	
	void OnMouseUp () 
	{
		FlurryManager.logEvent("Hint Reveal Answer Btn");
		Hint_Button_MouseDown.playanim = false;
		// The panel moves aside before the coin check, so it closes whether or not the hint is
		// bought.
		Hint_Panel.transform.position = new Vector3(30, Hint_Panel.transform.position.y, Hint_Panel.transform.position.z);
		
		if(PlayerPrefs.GetInt("coin_count") >= Hint_Cost)
		{	
			ShowAnswer();
			
			int coin = PlayerPrefs.GetInt ("coin_count") - Hint_Cost;

			PlayerPrefs.SetInt ("coin_count", coin);
			
			int total_hint_used_count = PlayerPrefs.GetInt("total_hint_used_count");
			total_hint_used_count++;
			PlayerPrefs.SetInt("total_hint_used_count",total_hint_used_count);
			
			PlayerPrefs.Save();
		}
		else
		{
			show = true;
		}
	}
	
	void ShowAnswer()
	{		
		Answer_Panel.SetActive(true);
		
		string word = Bottom_Grid_Generation.Word_Array[Level_Selection.Level_No];
		
		// Uses the same level index as the answer, so this entry belongs to the same word.
		int BreakIndex = Bottom_Grid_Generation.Word_Break_Array[Level_Selection.Level_No];
		if(BreakIndex != 98)	// it means it has a break in the word like CARTOONNETWORK, etc.
		{
			// A 9-letter word with a break of 4 shows four letters, a space, then the remaining
			// five.
			string string_one = word.Substring(0, BreakIndex);
			
			string string_two = word.Substring(BreakIndex); 
			
			Answer_Panel.GetComponent<TextMesh>().text = string_one + " " + string_two; 
		}
		
		else	// no break in word => as usual Display it.
		{
			Answer_Panel.GetComponent<TextMesh>().text = word; 
		}
	}
}
