/*
 * Handles one key of an on-screen numeric keypad, chosen by the key's own TextMesh label. Labels
 * "0" to "9" append that digit to editTextField while it holds fewer than charactersLimit
 * characters, and "b" deletes the last character. Start clears the shared field.
 */
using UnityEngine;

public class EditText : MonoBehaviour 
{
	public GameObject editTextField;
	private TextMesh textToEdit;
	private TextMesh btnName;
	
	/// <summary>
	/// Once 8 digits are shown, further digit presses are ignored.
	/// </summary>
	private int charactersLimit = 8;

	void Start()
	{
		textToEdit = editTextField.GetComponent<TextMesh>();
		textToEdit.text = string.Empty;
		
		btnName = transform.GetComponent<TextMesh>();
	}

	void OnMouseDown()
	{
		// Matches the label exactly, so any other label falls to default and only logs.
		switch(btnName.text)
		{
			case "1":
				print("btn 1");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "1";
				}
				break;
				
			case "2":
				print("btn 2");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "2";
				}
				break;
				
			case "3":
				print("btn 3");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "3";
				}
				break;
				
			case "4":
				print("btn 4");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "4";
				}
				break;
				
			case "5":
				print("btn 5");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "5";
				}
				break;
				
			case "6":
				print("btn 6");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "6";
				}
				break;
				
			case "7":
				print("btn 7");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "7";
				}
				break;
				
			case "8":
				print("btn 8");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "8";
				}
				break;
				
			case "9":
				print("btn 9");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "9";
				}
				break;
				
			case "0":
				print("btn 0");
				if(textToEdit.text.Length < charactersLimit)
				{
					textToEdit.text += "0";
				}
				break;
				
			case "b":
				// The guard keeps Substring from running on an empty field; "123" becomes "12".
				if(!string.IsNullOrEmpty(textToEdit.text))
				{
					string string_text = textToEdit.text;
		
					textToEdit.text = string_text.Substring(0,(string_text.Length-1));
				}
				else
				{
					print("btn back : string empty or null");
				}
				break;

			default :
				print("?????");
				break;
		}
	}
}
