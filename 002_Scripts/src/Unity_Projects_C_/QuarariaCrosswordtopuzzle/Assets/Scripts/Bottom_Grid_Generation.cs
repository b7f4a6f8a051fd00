/*
 * Builds the letter grid for the current level. It takes the answer from Word_Array at
 * Level_Selection.Level_No and lays out No_of_Row × No_of_Column copies of Block under
 * Grid_Holder. It drops each answer letter into a random empty cell, then fills every remaining
 * cell with a random letter tagged "Unwanted_Letter". A cell counts as empty while its child
 * "Text" TextMesh still reads "0", so Block must start with that text. Start also sets the level
 * animator and resets the shared UserMadeWord to one star per answer letter.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bottom_Grid_Generation : MonoBehaviour {

	/// <summary>
	/// Answers indexed by level number; Word_Break_Array is read with the same index, so the two
	/// must keep the same order and length.
	/// </summary>
	public static string[] Word_Array = {
//1 Pack
 "GOOGLE", "PEPSI", "NESTLE", "STARBUCKS", "ADIDAS", "COCACOLA", "SHELL", "CADBURY","TOYOTA", "DISCOVERY", 
 "DISNEY", "IBM", "WHATSAPP", "PUMA", "VODAFONE", "MERCEDES", "MOTOROLA", "APPLE", "TWITTER", "NIKE", 
//2 Pack
 "PHILIPS", "ROLEX", "BARBIE", "TATA",  "HOTWHEELS", "METRO", "PINTEREST", "WALLMART", "AMAZON", "INTEL", 
 "ADOBE", "KELLOGS",  "HYUNDAI", "FRISTOLAY", "VOLKSWAGEN", "KINGFISHER", "MITSUBISHI", "PILLSBURY", "HALLMARK", "SUZUKI", 
//3 Pack
 "BLOGSPOT", "HARSHEY", "BMW" ,"CARTOONNETWORK", "STARPLUS", "DOVE", "MASTERCARD", "FIREFOX", "CISCO", "DELMONTE", 
 "DREAMWORKS", "METLIFE", "MICROSOFT", "NVIDIA",  "FORD", "GUCCI", "YAHOO", "GULF", "GENEEALELECTRIC", "CHANEL", 
//4 Pack
 "HATHWAY", "XBOX", "MARRIOTT", "SIEMENS", "SOUTHWEST", "VMWARE", "VISA", "CAPGEMINI", "HUBSPOT",  "ACTIVISION", 
 "OPEL", "HSBC", "PAMPERS",  "TESCO", "AUTODESK", "LEGO", "UPS", "TOTAL", "NETAPP", "ORACLE",
//5 PACK
 "DELTA", "WELLA", "HYATT", "INGLESINA", "QUICKTRIP", "POLO", "WARNERBROS", "SAS", "ELECTRONICART", "UNITEDAIRLINES", 
 "QUALCOMM", "KATALYST",  "PORSCHE", "ABBVIE", "ACCENTURE", "CARREFOUR", "FEDEX", "COMCAST", "SAP" ,"UBISOFT"
};
	/// <summary>
	/// Per-level split point used by the reveal hint: 98 shows the word whole, and any other value
	/// is the count of letters placed before a space.
	/// </summary>
	public static int[] Word_Break_Array = {
 98, 98, 98, 4, 98, 98, 98, 98, 98, 3,
 98, 98, 98, 98, 98, 98, 98, 98, 98, 98,
 98, 98, 98, 98, 3, 98, 5, 98, 98, 98,
 98, 98, 98, 3, 5, 4, 5, 5, 98, 98,
 98, 98, 98, 7, 98, 98, 6, 98, 98, 98,
 5, 98, 5, 98, 98, 98, 98, 98, 7, 98,
 98, 98, 98, 98, 5, 98, 98, 3, 98,  4,
 98, 98, 98, 98, 98, 98, 98, 98, 98, 98,
 98, 98, 98, 5,  5, 98, 6, 98, 7, 6,
 98, 98, 98, 98, 5, 5, 98, 98, 98, 98
 };
	
	public GameObject Block;
	public GameObject Grid_Holder;

	private GameObject givenCell; 
	public int No_of_Row = 2;
	public int No_of_Column = 8;

	public int No_of_Character;
	public int No_of_Given_Character;
	
	private Transform textchild;

	private List<GameObject> cellsList = new List<GameObject>();
	
	private string Word;
	public static string UserMadeWord;
	
	public Animator Level_Anim;

	
	// Use this for initialization
	void Start () {
		
		// Level_No must be a valid index into Word_Array, or this line throws.
		Word = Word_Array[Level_Selection.Level_No];

		// The grid always spans 9 world units across; with 8 columns each cell is 1.125 units.
		float cellSize = 9f / No_of_Column;
		
		Load_Level_Image();
		FillUserMadeWordWithStars();

		
		 #region //...Generate Grids.............
        for (int Row = 0; Row < No_of_Row; Row++) {
            for (int Column = 0; Column < No_of_Column; Column++) {

				// Row-major index: with 8 columns, row 1 column 2 gives 10, which becomes both the
				// name suffix and Cell_Index.
				int i =  Row*No_of_Column + Column;
				
                givenCell = (GameObject)Instantiate(Block, new Vector3(Column * cellSize, Row * cellSize, 0), Quaternion.identity);
				
				givenCell.name = "Given_Cell_" + i;
				givenCell.transform.parent = Grid_Holder.transform;
				givenCell.transform.localScale = new Vector3(cellSize, cellSize, 1);

                cellsList.Add(givenCell);

				givenCell.GetComponent<Cell_Info>().Cell_Index = i;
            }
		}
		
		// Cells are created at world positions and then parented, so moving the holder afterwards
		// shifts the whole grid at once.
		Grid_Holder.transform.position = new Vector3 (-4.5f, -7f, Grid_Holder.transform.position.z);
		
			// Each letter claims its own empty cell, so a repeated letter in the answer fills
			// separate cells.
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

		// Runs after placement, so only cells still showing "0" get filler letters.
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
			}
		}
        #endregion//...Generate Grids.............
	}

	#region //...Place_Level_Alphabets

	/// <summary>
	/// Picks random indices, retrying through recursion until it hits a cell whose text is still
	/// "0". This ends only while an empty cell remains, which holds when the word length is at most
	/// rows × columns.
	/// </summary>
	private void PlaceLevelCharacter (char pChar)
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
	
	private void Load_Level_Image()
	{
		// The "Level" integer on the animator selects the picture shown for this level.
		Level_Anim.SetInteger("Level",Level_Selection.Level_No);
		print("Level_No:"+Level_Selection.Level_No);

	}
	
	/// <summary>
	/// Writes one star per answer letter; for example, a 5-letter answer gives "*****". The
	/// fill-letter hint compares this string against the answer position by position.
	/// </summary>
	private void FillUserMadeWordWithStars()
	{
		int wordLength = Word.Length;
		
		UserMadeWord = string.Empty;
		
		for(int i=0; i<wordLength; i++)
		{
			UserMadeWord += "*";
		}
		
		print("Display star" + UserMadeWord);
	}
}
