/*
 * Clicking this object stores its pack number globally, then loads the named scene.
 */
using UnityEngine;

public class Pack_Selection : MonoBehaviour {

	public static int Pack_Selected = 1;

	public int Pack_Number;
	public string str;

	void OnMouseUp ()
	{
		Pack_Selected = Pack_Number;
		Application.LoadLevel (str);
	}
}
