/*
 * Drives a set of TankUpgradesFillerBar components assigned in the inspector. Start has each bar
 * load its values, the update methods refresh every bar (optionally for a given tank), and a
 * selection change shows the next-value bar only on bars whose attribute matches.
 */
using UnityEngine;

public class StatsPanel : MonoBehaviour {

	public TankUpgradesFillerBar[] attributeStatsFiller;


	void Start () {
        foreach(TankUpgradesFillerBar tufb in attributeStatsFiller)
        {
            tufb.loadValues();
        }
	}

    public void updateFillerScales()
    {
        foreach(TankUpgradesFillerBar tufb in attributeStatsFiller)
        {
            tufb.updateBar();
        }
    }

    public void updateFillerScales(int selectedTank)
    {
        foreach (TankUpgradesFillerBar tufb in attributeStatsFiller)
        {
            tufb.updateBar(selectedTank);
        }
    }

    public void upgradeAttributeSelectionChanged(STATCONSTANTS.TANK_UPGRADES selectedAttribute)
    {
        foreach(TankUpgradesFillerBar tufb in attributeStatsFiller)
        {
            // Several bars sharing the attribute would all show theirs, and with no match every
            // next-value bar is hidden.
            if(tufb.attribute == selectedAttribute)
            {
                tufb.UpgradeNextValueBar.SetActive(true);
            }
            else
            {
                
                tufb.UpgradeNextValueBar.SetActive(false);
            }
        }
    }
}
