// The start: does the engine's part for the workshop screen, what its scene would do, then hands
// the scripts what a player does and prints what each did.
using System;
using UnityEngine;

// sign in at launch, as the game does
Social.localUser.Authenticate(success => Console.WriteLine("signed in: " + success));

// the garage item, turned by drags
GameObject item = new GameObject();
Rigidbody body = item.AddComponent<Rigidbody>();
WorkshopTouchHandler touch = item.AddComponent<WorkshopTouchHandler>();
touch.drag = item.AddComponent<DragRecognizer>();
touch.workShopCam = new GameObject();

// the stats panel, one bar per attribute
StatsPanel panel = new GameObject().AddComponent<StatsPanel>();
panel.attributeStatsFiller = new TankUpgradesFillerBar[4];
for (int i = 0; i < 4; i++)
{
	TankUpgradesFillerBar bar = new GameObject().AddComponent<TankUpgradesFillerBar>();
	bar.attribute = (STATCONSTANTS.TANK_UPGRADES)i;
	bar.UpgradeNextValueBar = new GameObject();
	panel.attributeStatsFiller[i] = bar;
}

// the sound manager and its six sources
Tank3DSoundManager sounds = new GameObject().AddComponent<Tank3DSoundManager>();
AudioSource Source(string name)
{
	AudioSource source = sounds.gameObject.AddComponent<AudioSource>();
	source.clip = new AudioClip { name = name };
	return source;
}
sounds.TurretFire = Source("TurretFire");
sounds.TankFire = Source("TankFire");
sounds.HitExplosion = Source("HitExplosion");
sounds.Garage = Source("Garage");
sounds.TankMove = Source("TankMove");
sounds.Purchase = Source("Purchase");

// the price tables, by the level an upgrade reaches
UpgradePrices prices = new GameObject().AddComponent<UpgradePrices>();
prices.GunDamageCashCost = new[] { 0, 100, 200, 400 };
prices.GunDamageGoldCost = new[] { 0, 1, 2, 4 };
prices.GunStabilityCashCost = new[] { 0, 80, 160, 320 };
prices.GunStabilityGoldCost = new[] { 0, 1, 2, 3 };
prices.GunZoomCashCost = new[] { 0, 120, 240, 480 };
prices.GunZoomGoldCost = new[] { 0, 2, 4, 8 };
prices.GunClipSizeCashCost = new[] { 0, 90, 180, 360 };
prices.GunClipSizeGoldCost = new[] { 0, 1, 3, 5 };

foreach (GameObject scripted in new[] { item, panel.gameObject, sounds.gameObject, prices.gameObject })
{
	scripted.SendMessage("OnEnable");
	scripted.SendMessage("Start");
}

touch.drag.Drag(new Vector2(10, 4));
Console.WriteLine("drag (10, 4): torque " + body.relativeTorque);

sounds.Play(Tank3DSoundManager.Sound.Garage);
Console.WriteLine("garage sound: played " + sounds.Garage.played.Count + " times");

int selected = 1;
panel.updateFillerScales(selected);
panel.upgradeAttributeSelectionChanged(STATCONSTANTS.TANK_UPGRADES.ZOOM);
foreach (TankUpgradesFillerBar bar in panel.attributeStatsFiller)
	Console.WriteLine(bar.attribute + " bar of item " + selected + ": scale " + bar.transform.localScale.x + (bar.UpgradeNextValueBar.activeSelf ? ", preview shown" : ""));

int level = PreferenceManager.getAirGunZoomLevel(selected) + 1;
Console.WriteLine("next zoom level " + level + ": " + prices.GetZoomCost(level) + " cash, " + prices.GetZoomCostGold(level) + " gold");

// the upgrade round trip, as the workshop's buttons would, from the player's saved balance
Constants.setPlayerCoins(50);
Constants.setPlayerCash(1000);
ItemUpgradeManager.LoadBackup();
int cost = prices.GetZoomCost(level);
Constants.setPlayerCash(Constants.getPlayerCash() - cost);
PreferenceManager.setAirGunZoom(selected, PreferenceManager.getAirGunZoom(selected) + 1);
PreferenceManager.setAirGunZoomLevel(selected, level);
ItemUpgradeManager.itemUpgraded(cost, 0);
Console.WriteLine("bought zoom level " + level + " for " + cost + " cash: cash " + Constants.getPlayerCash() + ", pending " + ItemUpgradeManager.getIsUpgradePending());
ItemUpgradeManager.UpgradeItems(prices, (status, message) =>
	Console.WriteLine("upgrade sent to " + ServerCallHandler.CONTROLLER_URL + ": " + status + ", " + message + "; gold " + Constants.getPlayerCoins() + ", cash " + Constants.getPlayerCash()));

// scores and achievements
PlayServicesManager.SubmitScoreXP(1500);
PlayServicesManager.UnlockAchievement(PlayServicesManager.A_FIRST_UPGRADE);
PlayServicesManager.ShowLeaderboard();
PlayServicesManager.ShowAchievement();
foreach (var score in Social.reportedScores)
	Console.WriteLine("score reported: " + score.Value + " to " + score.Key);
foreach (var progress in Social.reportedProgress)
	Console.WriteLine("achievement reported: " + progress.Key + " at " + progress.Value);
