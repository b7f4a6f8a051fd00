/*
 * Declares one shared static list of booleans, which stays null until other code assigns it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Top_Grid_Generation : MonoBehaviour {

	public static List<bool> isTopCellFilled;
}
