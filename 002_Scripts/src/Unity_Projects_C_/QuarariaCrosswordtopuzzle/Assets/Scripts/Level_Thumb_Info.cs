/*
 * Stores the one-based level a thumbnail opens; Load_Level_Thumb sets it and Load_Level subtracts
 * one.
 */
using UnityEngine;

public class Level_Thumb_Info : MonoBehaviour {

	public int Level_Thumb_Index;

	void Start () {
	
	}
}
