/// <summary>
/// The upgradeable attributes, each item's starting values, indexed by item, and each attribute's
/// maximum, indexed by TANK_UPGRADES.
/// </summary>
public class STATCONSTANTS {

	public enum TANK_UPGRADES { DAMAGE, ZOOM, CAPACITY, STABILITY };

	//starting damage
	public static float[] GunMinDamage = { 10f, 15f, 20f, 30f };

	//starting stability
	public static float[] GunMinArmor = { 20f, 25f, 30f, 40f };

	//starting capacity
	public static float[] GunMinEngine = { 10f, 20f, 30f, 40f };

	//starting zoom
	public static float[] GunMaxBarrel = { 2f, 3f, 4f, 5f };

	//the full bar of each attribute
	public static float[] MaxUpgradeValue = { 60f, 8f, 80f, 80f };
}
