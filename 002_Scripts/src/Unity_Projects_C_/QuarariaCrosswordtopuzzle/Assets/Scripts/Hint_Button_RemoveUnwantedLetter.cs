/*
 * Hint for Hint_Cost coins that rebuilds the bottom grid with only the answer letters visible.
 * ShowAnswer resets Top_Grid_Generation.isTopCellFilled and destroys the existing cells by their
 * "Given_Cell_" names. It then repeats Bottom_Grid_Generation's layout and random placement into
 * its own cellsList and deactivates each filler cell. No_of_Row and No_of_Column must match the
 * bottom grid so that every old cell is found and the new cells line up. With too few coins, a
 * need-more-coins message plays for 100 frames.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hint_Button_RemoveUnwantedLetter : MonoBehaviour {

	public GameObject Hint_Panel;
	GameObject givenCell;
	public GameObject Block;
	
	public GameObject Grid_Holder;
	
	List<GameObject> cellsList;
	
	public GameObject InsufficientCoin_Panel;
	
	bool show;
	GameObject NoMoreCoins;
	int i;
	
	public int No_of_Row = 2;
	public int No_of_Column = 8;
	
	public int Hint_Cost = 20;
	
	public Animator NeedMoreCoinMsg2_Anim;
	
	void Start () 
	{
		NeedMoreCoinMsg2_Anim.SetBool("Need_Coin_Msg2",false);
	}
	
	
	
	void Update ()
	{		
		if(show == true)
		{
			i++;
			
			NeedMoreCoinMsg2_Anim.SetBool("Need_Coin_Msg2",true);		
		}
		
		
		if(i >= 100)
		{
			i = 0;
			
			show = false;
			
			NeedMoreCoinMsg2_Anim.SetBool("Need_Coin_Msg2",false);
		}
	}
	
	void OnMouseUp () 
	{
		FlurryManager.logEvent("Hint Remove Unwanted Btn");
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
			
			PlayerPrefs.Save();
		}
		else
		{
			show = true;
		}
	}
	
	void ShowAnswer()
	{	
		string Word = Bottom_Grid_Generation.Word_Array[Level_Selection.Level_No];
		float cellSize = 9f / No_of_Column;
		
		cellsList = new List<GameObject>();

		// Replaces the top grid's fill flags with one false per answer letter, so a 5-letter
		// answer gets five entries.
		Top_Grid_Generation.isTopCellFilled = new List<bool>();
		for(int i=0; i < Word.Length; i++)
		{
			Top_Grid_Generation.isTopCellFilled.Add(false);
		}

		for (int Row = 0; Row < No_of_Row; Row++) 
		{
			for (int Column = 0; Column < No_of_Column; Column++) 
			{
				int i =  Row*No_of_Column + Column;

				GameObject go = GameObject.Find("Given_Cell_" + i);
				// Destroy is deferred to the end of the frame, so old and new cells with the same
				// name briefly coexist.
				Destroy (go);
			}
		}
		
		// Returns the holder to the origin so the new cells, placed at world positions and then
		// parented, get the same local offsets as in the first build before the move below.
		Grid_Holder.transform.position = new Vector3 (0, 0, Grid_Holder.transform.position.z);
		
		for (int Row = 0; Row < No_of_Row; Row++) 
		{
			for (int Column = 0; Column < No_of_Column; Column++) 
			{	
				int i =  Row*No_of_Column + Column;
				
				givenCell = (GameObject)Instantiate(Block, new Vector3(Column * cellSize, Row * cellSize, 0), Quaternion.identity);
				
				givenCell.name = "Given_Cell_" + i;
				givenCell.transform.parent = Grid_Holder.transform;
				givenCell.transform.localScale = new Vector3(cellSize, cellSize, 1);
				
				cellsList.Add(givenCell);

				givenCell.GetComponent<Cell_Info>().Cell_Index = i;
			}
		}
		Grid_Holder.transform.position = new Vector3 (-4.5f, -7f, Grid_Holder.transform.position.z);
			
			// Placement is random again, so answer letters usually land in different cells than
			// before.
			for(int i = 0; i < Word.Length; i++)
			{
				if(Word.Length <= (No_of_Row * No_of_Column))
				{
					char character = Word[i];
					PlaceLevelCharacter(character);
				}
				else
				{
					Debug.LogError("Word is too long..");
				}
			}
		
			for(int r = 0; r < cellsList.Count; r++)
			{		
				Transform text = cellsList[r].transform.Find("Text");
				string txt = text.GetComponent<TextMesh>().text;
				
				if(txt == "0")
				{
					string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
					char Ch = Alphabet[Random.Range(0, Alphabet.Length)];
					
					text.GetComponent<TextMesh>().text = Ch.ToString();
					cellsList[r].transform.tag = "Unwanted_Letter";

					// Deactivating the filler cells leaves only the answer letters on the board.
					cellsList[r].SetActive(false); 
				}
			}
	}

	#region //...Place_Level_Alphabets
	
	/// <summary>
	/// The same retry-until-empty placement as the bottom grid, run against this class's freshly
	/// built cellsList.
	/// </summary>
	void PlaceLevelCharacter (char pChar)
	{
		int randomIndex = Random.Range(0, No_of_Row * No_of_Column);
		
		Transform text = cellsList[randomIndex].transform.Find("Text");
		string txt = text.GetComponent<TextMesh>().text;
		
		if(txt == "0")
		{
			text.GetComponent<TextMesh>().text = pChar.ToString();
		}
		else
		{
			PlaceLevelCharacter(pChar);
		}
	}
	#endregion//...Place_Alphabets
}
