/*
 * Start parks Coins_Panel at x -30, and a release moves it to x 0 while pushing Hint_Panel to x 30
 * and FreeCoin_Panel to y 30, so only the coins panel stays in place.
 */
using UnityEngine;

public class Coins_Button_MouseDown : MonoBehaviour {

	public GameObject Coins_Panel;
	public GameObject Hint_Panel;
	public GameObject FreeCoin_Panel;
	
	// Use this for initialization
	void Start () 
	{
		Coins_Panel.transform.position = new Vector3(-30f, Coins_Panel.transform.position.y, Coins_Panel.transform.position.z);
	}

	void OnMouseUp () 
	{
		Coins_Panel.transform.position = new Vector3(0, Coins_Panel.transform.position.y, Coins_Panel.transform.position.z);
		Hint_Panel.transform.position = new Vector3(30, Hint_Panel.transform.position.y, Hint_Panel.transform.position.z);
		FreeCoin_Panel.transform.position = new Vector3(FreeCoin_Panel.transform.position.x, 30f, FreeCoin_Panel.transform.position.z);
	}
}
