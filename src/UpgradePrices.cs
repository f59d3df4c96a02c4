/*
 * Holds per-level upgrade prices in cash and in gold for four gun attributes, filled in the
 * inspector, and returns the entry at the given level.
 */
using UnityEngine;

public class UpgradePrices : MonoBehaviour {

    public int[] GunDamageCashCost;
    public int[] GunDamageGoldCost;

    public int[] GunStabilityCashCost;
    public int[] GunStabilityGoldCost;

    public int[] GunZoomCashCost;
    public int[] GunZoomGoldCost;

    public int[] GunClipSizeCashCost;
    public int[] GunClipSizeGoldCost;


	void Start () {
	}
	
	void Update () {
	
	}

    /// <summary>
    /// level indexes the array directly, so a negative level or one at or beyond the array length
    /// throws IndexOutOfRangeException. Each array therefore needs one entry per purchasable level.
    /// </summary>
    public int GetDamageCost(int level)
    {
        return GunDamageCashCost[level];
    }

    public int GetStabilityCost(int level)
    {
        return GunStabilityCashCost[level];
    }

    public int GetZoomCost(int level)
    {
        return GunZoomCashCost[level];
    }

    public int GetClipSizeCost(int level)
    {
        return GunClipSizeCashCost[level];
    }

    /// <summary>
    /// The gold getters mirror the cash ones using the parallel gold arrays, which can have
    /// different lengths.
    /// </summary>
    public int GetDamageCostGold(int level)
    {
        return GunDamageGoldCost[level];
    }

    public int GetStabilityCostGold(int level)
    {
        return GunStabilityGoldCost[level];
    }

    public int GetZoomCostGold(int level)
    {
        return GunZoomGoldCost[level];
    }

    public int GetClipSizeCostGold(int level)
    {
        return GunClipSizeGoldCost[level];
    }
}
