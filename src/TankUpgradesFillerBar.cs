using UnityEngine;

/// <summary>
/// Shows one attribute's value of the selected item as the bar's horizontal scale;
/// UpgradeNextValueBar previews the value after the next upgrade.
/// </summary>
public class TankUpgradesFillerBar : MonoBehaviour {

	public STATCONSTANTS.TANK_UPGRADES attribute;
	public GameObject UpgradeNextValueBar;

	float[] values = new float[ItemUpgradeManager.itemsListLength];
	int selectedItem;

	public void loadValues()
	{
		for(int i=0 ; i < values.Length ; i++)
		{
			switch(attribute)
			{
			case STATCONSTANTS.TANK_UPGRADES.DAMAGE: values[i] = PreferenceManager.getAirGunDamage(i); break;
			case STATCONSTANTS.TANK_UPGRADES.ZOOM: values[i] = PreferenceManager.getAirGunZoom(i); break;
			case STATCONSTANTS.TANK_UPGRADES.CAPACITY: values[i] = PreferenceManager.getAirGunCapacity(i); break;
			case STATCONSTANTS.TANK_UPGRADES.STABILITY: values[i] = PreferenceManager.getAirGunStability(i); break;
			}
		}
	}

	public void updateBar(int item)
	{
		selectedItem = item;
		Vector3 scale = transform.localScale;
		transform.localScale = new Vector3(values[item] / STATCONSTANTS.MaxUpgradeValue[(int) attribute], scale.y, scale.z);
	}

	public void updateBar()
	{
		loadValues();
		updateBar(selectedItem);
	}
}
