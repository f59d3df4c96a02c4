/*
 * Runs ItemUpgradeManager against a GameServer on loopback port 8091. Each test starts the server
 * with 10 gold and 500 cash, serves it on a background thread and closes it in Dispose. The tests
 * check the backup snapshot, Reset's refund, and how accepted, refused and unanswered upgrade
 * requests change the stored balance and the pending state.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class ItemUpgradeManagerTests : ClearedStore, IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets its own server; its 10 gold
	/// and 500 cash give the expected 10 - 2 = 8 and 500 - 120 = 380.
	/// </summary>
	GameServer server = new GameServer("http://localhost:8091/", 10, 500);
	/// <summary>
	/// The caller only runs the coroutine, and the in-memory engine runs it to the end at once, so
	/// the answer arrives before UpgradeItems returns.
	/// </summary>
	MonoBehaviour caller = new GameObject().AddComponent<UpgradePrices>();
	ServerConstants.ResponceStatusCodes status;
	string message;

	public ItemUpgradeManagerTests()
	{
		// The thread is a background one so that a listener blocked in GetContext cannot keep the
		// test process alive; Stop makes GetContext throw, and Serve then returns.
		new Thread(server.Serve) { IsBackground = true }.Start();
		// The URL is static and is set again for each test; the no-server test points it at 8092,
		// where nothing listens.
		ServerCallHandler.CONTROLLER_URL = "http://localhost:8091/";
	}

	public void Dispose()
	{
		server.Stop();
	}

	void Answer(ServerConstants.ResponceStatusCodes pStatus, string pMessage)
	{
		status = pStatus;
		message = pMessage;
	}

	[Fact]
	public void LoadBackupKeepsItsFirstSnapshotUntilCleared()
	{
		PreferenceManager.setAirGunDamage(0, 12f);
		ItemUpgradeManager.LoadBackup();
		PreferenceManager.setAirGunDamage(0, 20f);
		ItemUpgradeManager.itemUpgraded(100, 2);
		// The second LoadBackup comes while an upgrade is pending, and the test expects the first
		// snapshot of 12 to remain.
		ItemUpgradeManager.LoadBackup();

		Assert.True(ItemUpgradeManager.getIsUpgradePending());
		Assert.Equal(12f, ItemUpgradeManager.getAirGunDamage(0));
		Assert.Equal(100, ItemUpgradeManager.getCashDelta());

		ItemUpgradeManager.clearBackupData();
		// Once cleared, the backup reads 0 rather than the item's starting damage.
		Assert.Equal(0f, ItemUpgradeManager.getAirGunDamage(0));
	}

	[Fact]
	public void ResetRestoresTheStatsAndRefundsTheDeltas()
	{
		Constants.setPlayerCash(1000);
		Constants.setPlayerCoins(10);
		ItemUpgradeManager.LoadBackup();
		PreferenceManager.setAirGunZoom(1, 9f);
		PreferenceManager.setAirGunZoomLevel(1, 1);
		Constants.setPlayerCash(880);
		Constants.setPlayerCoins(8);
		// Cash 1000 to 880 and coins 10 to 8 stand for a purchase; Reset is expected to add the
		// deltas back: 880 + 120 = 1000 and 8 + 2 = 10.
		ItemUpgradeManager.itemUpgraded(120, 2);

		ItemUpgradeManager.Reset();
		Assert.Equal(STATCONSTANTS.GunMaxBarrel[1], PreferenceManager.getAirGunZoom(1));
		Assert.Equal(0, PreferenceManager.getAirGunZoomLevel(1));
		Assert.Equal(1000, Constants.getPlayerCash());
		Assert.Equal(10, Constants.getPlayerCoins());
		Assert.False(ItemUpgradeManager.getIsUpgradePending());
		Assert.Equal(0, ItemUpgradeManager.getCashDelta());
	}

	[Fact]
	public void AcceptedUpgradeTakesTheServersBalanceAndClearsThePendingState()
	{
		ItemUpgradeManager.LoadBackup();
		ItemUpgradeManager.itemUpgraded(120, 2);
		ItemUpgradeManager.UpgradeItems(caller, Answer);

		Assert.Equal(ServerConstants.ResponceStatusCodes.Success, status);
		Assert.Equal(8, Constants.getPlayerCoins());
		Assert.Equal(380, Constants.getPlayerCash());
		Assert.False(ItemUpgradeManager.getIsUpgradePending());
		Assert.Equal(0, ItemUpgradeManager.getCashDelta());
		Assert.Equal(0, ItemUpgradeManager.getGoldDelta());
	}

	[Fact]
	public void RefusedUpgradeReportsWhyAndKeepsThePendingState()
	{
		ItemUpgradeManager.LoadBackup();
		// 11 gold exceeds the server's 10, so the server answers code 3 before it checks cash.
		ItemUpgradeManager.itemUpgraded(120, 11);
		ItemUpgradeManager.UpgradeItems(caller, Answer);

		Assert.Equal(ServerConstants.ResponceStatusCodes.StoreNotEnoughGold, status);
		Assert.True(ItemUpgradeManager.getIsUpgradePending());
		Assert.Equal(120, ItemUpgradeManager.getCashDelta());
		Assert.Equal(11, ItemUpgradeManager.getGoldDelta());

		// This overload passes the deltas directly; 600 cash against the server's 500, with 0
		// gold, gives code 4.
		ItemUpgradeManager.UpgradeItems(caller, 600, 0, Answer);
		Assert.Equal(ServerConstants.ResponceStatusCodes.StoreNotEnoughCash, status);
	}

	[Fact]
	public void WithNoServerItAsksForAConnection()
	{
		ServerCallHandler.CONTROLLER_URL = "http://localhost:8092/";
		ItemUpgradeManager.UpgradeItems(caller, Answer);

		Assert.Equal(ServerConstants.ResponceStatusCodes.NoResponce, status);
		Assert.Equal("Please connect to internet.", message);
	}
}
