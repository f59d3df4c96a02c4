/*
 * Tests the workshop scripts on the in-memory engine: bars scaled from stored values, preview bars
 * switched by the selected attribute, sound playback under the sound setting, price lookup by
 * level, and drag rotation gated by pause and by enable state. ClearedStore empties PlayerPrefs
 * and restores timeScale before each test that needs it.
 */
using System;
using UnityEngine;
using Xunit;

public class StatsPanelTests : ClearedStore
{
	StatsPanel panel = new GameObject().AddComponent<StatsPanel>();

	public StatsPanelTests()
	{
		// There are only two bars; bar 0 keeps the enum's default attribute, DAMAGE.
		panel.attributeStatsFiller = new TankUpgradesFillerBar[2];
		for (int i = 0; i < 2; i++)
		{
			panel.attributeStatsFiller[i] = new GameObject().AddComponent<TankUpgradesFillerBar>();
			panel.attributeStatsFiller[i].UpgradeNextValueBar = new GameObject();
		}
		panel.attributeStatsFiller[1].attribute = STATCONSTANTS.TANK_UPGRADES.ZOOM;
	}

	[Fact]
	public void BarsShowTheSelectedItemsStoredValueAndRedrawAfterAChange()
	{
		PreferenceManager.setAirGunDamage(2, 30f);
		// Start must run before updateFillerScales so the bars have loaded their values. Item 2
		// gives damage 30 / 60 = 0.5, and its unstored zoom gives 4 / 8 = 0.5.
		panel.gameObject.SendMessage("Start");
		panel.updateFillerScales(2);
		Assert.Equal(30f / STATCONSTANTS.MaxUpgradeValue[0], panel.attributeStatsFiller[0].transform.localScale.x);
		Assert.Equal(STATCONSTANTS.GunMaxBarrel[2] / STATCONSTANTS.MaxUpgradeValue[1], panel.attributeStatsFiller[1].transform.localScale.x);

		PreferenceManager.setAirGunDamage(2, 45f);
		// The overload without an argument reloads the values and redraws the last selected item,
		// so the bar becomes 45 / 60 = 0.75.
		panel.updateFillerScales();
		Assert.Equal(45f / STATCONSTANTS.MaxUpgradeValue[0], panel.attributeStatsFiller[0].transform.localScale.x);
	}

	[Fact]
	public void OnlyTheSelectedAttributeShowsItsPreview()
	{
		panel.upgradeAttributeSelectionChanged(STATCONSTANTS.TANK_UPGRADES.ZOOM);
		Assert.False(panel.attributeStatsFiller[0].UpgradeNextValueBar.activeSelf);
		Assert.True(panel.attributeStatsFiller[1].UpgradeNextValueBar.activeSelf);
	}
}

public class SoundManagerTests : ClearedStore
{
	Tank3DSoundManager sounds = new GameObject().AddComponent<Tank3DSoundManager>();

	public SoundManagerTests()
	{
		sounds.TurretFire = sounds.gameObject.AddComponent<AudioSource>();
		sounds.Garage = sounds.gameObject.AddComponent<AudioSource>();
		sounds.TankMove = sounds.gameObject.AddComponent<AudioSource>();
		// TurretFire and Garage share one clip, and TankMove is left without a clip.
		sounds.TurretFire.clip = sounds.Garage.clip = new AudioClip();
	}

	[Fact]
	public void PlayPlaysGarageTwiceAndNothingWhenSoundIsOff()
	{
		sounds.Play(Tank3DSoundManager.Sound.TurretFire);
		// The test expects a single Play call for Garage to record two plays.
		sounds.Play(Tank3DSoundManager.Sound.Garage);
		Assert.Equal(new[] { sounds.TurretFire.clip }, sounds.TurretFire.played);
		Assert.Equal(2, sounds.Garage.played.Count);

		// Storing 0 turns sound off through getSoundStatus, so TurretFire's play count stays at 1.
		PlayerPrefs.SetInt(PreferenceManager.KEY_SOUND_STATUS, 0);
		sounds.Play(Tank3DSoundManager.Sound.TurretFire);
		Assert.Single(sounds.TurretFire.played);
	}

	[Fact]
	public void TankMoveIsNotRestartedWhilePlayingAndStopStopsIt()
	{
		sounds.Play(Tank3DSoundManager.Sound.TankMove);
		// The second call comes while isPlaying is already true, and the test expects it to add no
		// play.
		sounds.Play(Tank3DSoundManager.Sound.TankMove);
		Assert.Single(sounds.TankMove.played);

		sounds.Stop(Tank3DSoundManager.Sound.TankMove);
		Assert.False(sounds.TankMove.isPlaying);
	}
}

public class UpgradePricesTests
{
	[Fact]
	public void PricesAreReadByLevelAndALevelPastTheTableThrows()
	{
		UpgradePrices prices = new GameObject().AddComponent<UpgradePrices>();
		prices.GunZoomCashCost = new[] { 0, 120 };
		prices.GunZoomGoldCost = new[] { 0, 2 };
		Assert.Equal(120, prices.GetZoomCost(1));
		Assert.Equal(2, prices.GetZoomCostGold(1));
		// The table has entries only for levels 0 and 1, so level 2 reads past its end.
		Assert.Throws<IndexOutOfRangeException>(() => prices.GetZoomCost(2));
	}
}

public class WorkshopTouchHandlerTests : ClearedStore
{
	GameObject item = new GameObject();
	WorkshopTouchHandler touch;

	public WorkshopTouchHandlerTests()
	{
		item.AddComponent<Rigidbody>();
		touch = item.AddComponent<WorkshopTouchHandler>();
		touch.drag = item.AddComponent<DragRecognizer>();
		touch.workShopCam = new GameObject();
		item.SendMessage("OnEnable");
		item.SendMessage("Start");
	}

	float TorqueOfDrag()
	{
		// The torque is zeroed first because AddRelativeTorque accumulates, so each call measures
		// one drag alone.
		item.GetComponent<Rigidbody>().relativeTorque = new Vector3();
		touch.drag.Drag(new Vector2(10, 5));
		return item.GetComponent<Rigidbody>().relativeTorque.y;
	}

	[Fact]
	public void DragTurnsTheItemUnlessPaused()
	{
		// A drag of 10 along x gives 10 × 0.016 × 7 = 1.12 torque around y.
		Assert.Equal(10 * (Time.deltaTime * 7), TorqueOfDrag());
		Time.timeScale = 0;
		Assert.Equal(0, TorqueOfDrag());
	}

	[Fact]
	public void DisableStopsTurningAndHidesTheCameraUntilEnabled()
	{
		touch.disableTouchHandler();
		Assert.Equal(0, TorqueOfDrag());
		Assert.False(touch.workShopCam.activeSelf);

		touch.enableTouchHandler();
		Assert.NotEqual(0, TorqueOfDrag());
		Assert.True(touch.workShopCam.activeSelf);

		// Disabling the component through OnDisable is also expected to stop the turning.
		item.SendMessage("OnDisable");
		Assert.Equal(0, TorqueOfDrag());
	}
}
