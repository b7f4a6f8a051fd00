/*
 * Checks once per launch whether the daily reward is due. It grants 10 coins when at least one day
 * has passed since the stored reward date. It then stores today and raises the static
 * Give_Daily_Free_Coins for other scripts to read.
 */
using UnityEngine;
using System;

public class Daily_Free_Coins : MonoBehaviour {
	
	private int increase_coin = 10;
	public static bool Give_Daily_Free_Coins = false;

	void Start ()
	{
		// These two dates only build a 24-hour TimeSpan; apart from their one-day gap, their
		// values have no effect.
		DateTime d1 = new DateTime (1988,6,10,5,0,0);
		DateTime d2 = new DateTime (1988,6,11,5,0,0);
		TimeSpan oneDay = d2 - d1;
		
		string last_time_game_played_day = PlayerPrefs.GetString("Last_Time_Game_Played_Day_String");
		
		// On first run there is no stored date, so DateTime.MinValue is stored; the gap below then
		// far exceeds a day and the reward fires.
		if(last_time_game_played_day == string.Empty || last_time_game_played_day == null)
		{
			string Min_Time = DateTime.MinValue.ToString();
			
			PlayerPrefs.SetString("Last_Time_Game_Played_Day_String",Min_Time);
			PlayerPrefs.Save();
			last_time_game_played_day = PlayerPrefs.GetString("Last_Time_Game_Played_Day_String");
		}
		
		DateTime Last_Time_Game_Played_Day = DateTime.Parse(last_time_game_played_day);
		print("Last_Time_Game_Played_Day = " + Last_Time_Game_Played_Day);
		
		// Today is midnight of the current date, so a reward given today yields a gap of zero
		// until the date changes.
		DateTime Today = DateTime.Today;
		
		TimeSpan Day_Gap = Today - Last_Time_Game_Played_Day;
		
		print("Day_Gap = " + Day_Gap);

		if(Day_Gap >= oneDay)
		{
			string TodayString = Today.ToString();
			
			PlayerPrefs.SetString("Last_Time_Game_Played_Day_String",TodayString);
			PlayerPrefs.Save();
			
			print("Give 10 coins");
			Give_Daily_Free_Coins = true;	
			
			
			int coin = PlayerPrefs.GetInt ("coin_count");
			coin += increase_coin;
			PlayerPrefs.SetInt ("coin_count", coin);
			PlayerPrefs.Save();
		}
	}
}
