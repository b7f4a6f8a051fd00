/*
 * Sets up the 20 thumbnails of the selected pack. For pack p, thumb i gets the zero-based level
 * (p-1)*20+i. That level drives the thumb's animator and is stored one-based for Load_Level. A
 * tick mark shows when the PlayerPrefs key "Level_Lock_" plus that one-based level holds 1.
 */
using UnityEngine;

public class Load_Level_Thumb : MonoBehaviour {

	int Pack_No_Click;

	int No_Of_Thumbs = 20;
	GameObject Pack_No_Display;
	
	void Start () 
	{
		// Pack numbers start at 1 here, so pack 1 covers levels 0 to 19.
		Pack_No_Click = Pack_Selection.Pack_Selected;
		
		Pack_No_Display = GameObject.Find("Pack_Number_Display");
		
		for(int i=0; i < No_Of_Thumbs; i++)
		{
			// Pack 2, thumb index 3 gives level 23, which is stored as 24.
			int j = ((Pack_No_Click - 1) * No_Of_Thumbs) + i;
			
			GameObject thumb = GameObject.Find ("Level_Thumb_" + (i+1));
			Animator thumb_anim = thumb.GetComponent<Animator>();

			thumb_anim.SetInteger("Level",j);

			// fill Level_Index of Level Thumbs.
			thumb.GetComponent<Level_Thumb_Info>().Level_Thumb_Index = j+1;
			
			
			if(PlayerPrefs.GetInt("Level_Lock_" + (j+1)) == 1)
			{
				GameObject Tick_Mark = GameObject.Find("Tick_Mark_" + (i+1));
				Tick_Mark.GetComponent<SpriteRenderer>().enabled = true;
			}	
			else
			{
				GameObject Tick_Mark = GameObject.Find("Tick_Mark_" + (i+1));
				Tick_Mark.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
	}
	
	
	void Update () 
	{
		Pack_No_Display.GetComponent<TextMesh>().text = "PACK-"+ Pack_No_Click;	
	}
}
