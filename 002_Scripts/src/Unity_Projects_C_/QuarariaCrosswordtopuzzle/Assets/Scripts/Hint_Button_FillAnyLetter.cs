/*
 * Hint that uncovers one answer letter for Hint_Cost coins. On release it closes the hint panel
 * and, if the stored coin_count covers the cost, shows the masked answer, deducts the cost and
 * counts the hint in total_hint_used_count. With too few coins, Update plays the need-more-coins
 * message for 100 frames.
 */
using UnityEngine;

public class Hint_Button_FillAnyLetter : MonoBehaviour {

	public GameObject Hint_Panel;
	public GameObject Answer_Panel;
	
	public GameObject InsufficientCoin_Panel;

	bool show;
	GameObject NoMoreCoins;
	 /// <summary>
	 /// Frame counter for the message; it resets at 100.
	 /// </summary>
	 int i;
	
	public int Hint_Cost = 10;
	
	public Animator NeedMoreCoinMsg1_Anim;
	
	void Start () 
	{
		Answer_Panel.SetActive(false);
		
		NeedMoreCoinMsg1_Anim.SetBool("Need_Coin_Msg1",false);
	}
	
	
	
	void Update ()
	{		
		if(show == true)
		{
			i++;

			NeedMoreCoinMsg1_Anim.SetBool("Need_Coin_Msg1",true);
		}
		
		
		if(i >= 100)
		{
			i = 0;
			
			show = false;

			NeedMoreCoinMsg1_Anim.SetBool("Need_Coin_Msg1",false);
		}
	}
	
	void OnMouseUp () 
	{
		FlurryManager.logEvent("Hint Fill Any Btn");
		// Clearing this static flag stops the hint strip animation driven by
		// Hint_Button_MouseDown.Update.
		Hint_Button_MouseDown.playanim = false;
		Hint_Panel.transform.position = new Vector3(30, Hint_Panel.transform.position.y, Hint_Panel.transform.position.z);
		
		if(PlayerPrefs.GetInt("coin_count") >= Hint_Cost)
		{
			ShowAnswer();
			
			int coin = PlayerPrefs.GetInt ("coin_count") - Hint_Cost;

			PlayerPrefs.SetInt ("coin_count", coin);
			
			int total_hint_used_count = PlayerPrefs.GetInt("total_hint_used_count");
			total_hint_used_count++;
			
			PlayerPrefs.SetInt("total_hint_used_count",total_hint_used_count);
			
			print("%%%%%%%%%%%% cnt &&&&&" + total_hint_used_count);
			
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
		
		int Word_Pos = 0;
		char Word_Char = ' ';
		
		for(int i=0; i<word.Length; i++)
		{
			print("Answer[" + i + "] : " + word[i]);
			print("Bottom_Grid_Generation.UserMadeWord[" + i + "] : " + Bottom_Grid_Generation.UserMadeWord[i]);
			
			// Finds the first position where the player's word differs from the answer; a
			// still-starred word gives position 0. If no position differs, Word_Pos stays 0 and
			// Word_Char stays a space.
			if(word[i] != Bottom_Grid_Generation.UserMadeWord[i])
			{ 
				Word_Pos = i;
				Word_Char = word[i];	
				break;
			}
		}
		
		print("Hint Char Position : " + Word_Pos);
		print("Hint Char : " + Word_Char);
		
		//............Display Answer in Middle Panel.............//
		string str = string.Empty;
		
		// For a 5-letter answer whose first mismatch is at 2, this builds two stars, that letter,
		// then two stars.
		for (int i=0; i<word.Length; i++)
		{
			if(i != Word_Pos)
			{	
				str += "*"; 
			}
			else
			{
				str += Word_Char;
			}
			
		}
		
		Answer_Panel.GetComponent<TextMesh>().text = str;
	}
}
