using UnityEngine;

/// <summary>
/// The player's coins (gold) and cash, kept in PlayerPrefs.
/// </summary>
public class Constants {

	public static int getPlayerCoins() {
		return PlayerPrefs.GetInt ("PlayerCoins", 0);
	}
	
	public static void setPlayerCoins(int value) {
		PlayerPrefs.SetInt ("PlayerCoins", value);
	}
	
	public static int getPlayerCash() {
		return PlayerPrefs.GetInt ("PlayerCash", 0);
	}
	
	public static void setPlayerCash(int value) {
		PlayerPrefs.SetInt ("PlayerCash", value);
	}
}
