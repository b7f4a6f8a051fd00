/*
 * Per-cell data; the grid builders set Cell_Index to the cell's row-major position.
 */
using UnityEngine;

public class Cell_Info : MonoBehaviour {

	public int Cell_Index;
	public int Cell_Index_in_up_grid = 99;
	void Start () {
	
	}
}
