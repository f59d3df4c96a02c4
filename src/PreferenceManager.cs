/*
 * Keeps each item's four attribute values (floats) and their upgrade levels (ints) in PlayerPrefs,
 * one key per attribute and item index, so the stats bars, the workshop's purchase steps and the
 * upgrade backup all read and write the same entries. Each value getter falls back to that item's
 * starting value in STATCONSTANTS when nothing is stored, and each level getter falls back to 0.
 */
using UnityEngine;

/// <summary>
/// The live per-item upgrade values, under the keys that ItemUpgradeManager backs up with its
/// backUp prefix, and the sound setting.
/// </summary>
public class PreferenceManager {

	public static string KEY_SOUND_STATUS="SoundStatus";

	// Sound is on unless it is stored off (0).
	public static bool getSoundStatus() {
		// With no key stored the default 1 means sound on, and any stored value other than 0 also
		// counts as on.
		return PlayerPrefs.GetInt (KEY_SOUND_STATUS, 1) != 0;
	}

	/*
	 * Get/modify Damage
	*/
	public static float getAirGunDamage(int index)
	{
		// The key is the attribute name followed by the item index; for item 2 it is
		// "AirGunDamage2", and when nothing is stored the result is GunMinDamage[2] = 20. The
		// default argument is evaluated before the lookup, so an index outside 0..3 throws
		// IndexOutOfRangeException even when a value is stored.
		return PlayerPrefs.GetFloat("AirGunDamage" + index.ToString(), STATCONSTANTS.GunMinDamage[index]);
	}
	
	public static void setAirGunDamage(int index, float pDamage)
	{
		PlayerPrefs.SetFloat("AirGunDamage" + index.ToString(), pDamage);
	}
	
	public static int getAirGunDamageLevel(int index)
	{
		// Level 0 means not yet upgraded; callers take the stored level + 1 as the next level and
		// read the price tables at that index.
		return PlayerPrefs.GetInt("AirGunDamageLevel" + index.ToString(), 0);
	}
	
	public static void setAirGunDamageLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt("AirGunDamageLevel" + index.ToString(), pLevel);
	}

	/*
	 * Get/modify Zoom
	*/
	public static float getAirGunZoom(int index)
	{
		// An unstored zoom starts at GunMaxBarrel for the item, so item 1 gives 3.
		return PlayerPrefs.GetFloat("AirGunZoom" + index.ToString(), STATCONSTANTS.GunMaxBarrel[index]);
	}
	
	public static void setAirGunZoom(int index, float pZoom)
	{
		PlayerPrefs.SetFloat("AirGunZoom" + index.ToString(), pZoom);
	}
	
	public static int getAirGunZoomLevel(int index)
	{
		return PlayerPrefs.GetInt("AirGunZoomLevel" + index.ToString(), 0);
	}
	
	public static void setAirGunZoomLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt("AirGunZoomLevel" + index.ToString(), pLevel);
	}

	/*
	 * Get/modify Capacity
	*/
	public static float getAirGunCapacity(int index)
	{
		// An unstored capacity starts at GunMinEngine for the item, so item 3 gives 40.
		return PlayerPrefs.GetFloat("AirGunCapacity" + index.ToString(), STATCONSTANTS.GunMinEngine[index]);
	}
	
	public static void setAirGunCapacity(int index, float pCapacity)
	{
		PlayerPrefs.SetFloat("AirGunCapacity" + index.ToString(), pCapacity);
	}
	
	public static int getAirGunCapacityLevel(int index)
	{
		return PlayerPrefs.GetInt("AirGunCapacityLevel" + index.ToString(), 0);
	}
	
	public static void setAirGunCapacityLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt("AirGunCapacityLevel" + index.ToString(), pLevel);
	}

	/*
	 * Get/modify Stability
	*/
	public static float getAirGunStability(int index)
	{
		// An unstored stability starts at GunMinArmor for the item, so item 0 gives 20.
		return PlayerPrefs.GetFloat("AirGunStability" + index.ToString(), STATCONSTANTS.GunMinArmor[index]);
	}
	
	public static void setAirGunStability(int index, float pStability)
	{
		PlayerPrefs.SetFloat("AirGunStability" + index.ToString(), pStability);
	}
	
	public static int getAirGunStabilityLevel(int index)
	{
		return PlayerPrefs.GetInt("AirGunStabilityLevel" + index.ToString(), 0);
	}
	
	public static void setAirGunStabilityLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt("AirGunStabilityLevel" + index.ToString(), pLevel);
	}
}
