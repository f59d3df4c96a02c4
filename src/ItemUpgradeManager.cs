/*
 * Tracks a pending item-upgrade session in PlayerPrefs and settles it with the server. LoadBackup
 * copies the current PreferenceManager attribute values for items 0 to itemsListLength-1 into keys
 * prefixed with backUp, marks an upgrade as pending and zeroes the cash and gold deltas.
 * itemUpgraded then adds each upgrade's amounts to those deltas. UpgradeItems sends the totals to
 * the server and, on a success status, takes the player's gold and cash from the reply and ends
 * the session. Reset instead writes the backup values back into PreferenceManager and adds the
 * deltas to the player's coins and cash.
 */
using System;
using UnityEngine;

public class ItemUpgradeManager  {

	//Cash delta value
	public static string Key_cashDelta="CashDelta";

	//Gold delta value
	public static string Key_goldDelta="GoldDelta";

	//get status of upgrade
	public static string KEY_IS_UPGRADE_PENDING="IsUpgradePending";

	//Backup data
	public static string backUp="bkp";
	
	//Data item count
	public static int itemsListLength = 4;
	
	/*
	 * to be called when any of the item is successfully upgraded
	 * 
	*/ 
	public static void itemUpgraded(int pCashDelta, int pGoldDelta)
	{
		// Read-modify-write of the stored totals. Starting from 0 and 0, itemUpgraded(100, 5)
		// followed by itemUpgraded(50, 0) leaves a cash delta of 150 and a gold delta of 5.
		setCashDelta(getCashDelta() + pCashDelta);
		setGoldDelta(getGoldDelta() + pGoldDelta);
	}
	
	
	/*
	 * this function replaces item attributes with backup one
	 * sets the changes are pending
	*/ 
	public static void LoadBackup()
	{
		// The guard stops a second call during a pending session from replacing the backup taken
		// at its start with the values current at that later time, and from zeroing the deltas
		// gathered so far.
		if(!getIsUpgradePending()){
			loadBackupOfItemUpgradeValues();
			setIsUpgradePending(1);
			setCashDelta (0);
			setGoldDelta(0);
		}
	}
	
	/*
	 * reset upgraded value to original
	 * This will update downloaded value then gold and cash delta 
	 * 
	 * This function is called when user cancels the upgradation change
	*/ 
	public static void Reset()
	{
		//perform items upgrade value reset
		resetUpgradeItemsValues();
		// Reset does not check the pending flag. Called with no session, it restores whatever the
		// backup keys hold, which after clearBackupData is 0 for every value and level.
		setIsUpgradePending(0);
		
		
		//reset coins
		Constants.setPlayerCoins(Constants.getPlayerCoins() + getGoldDelta());
		// With the cash delta of 150 and gold delta of 5 from the example above, this adds 5 to
		// the coins and 150 to the cash. The deltas are zeroed only afterwards so that their
		// amounts are read first.
		Constants.setPlayerCash(Constants.getPlayerCash() + getCashDelta());
		//reset cashdelta 0 , golddelta 0
		setCashDelta (0);
		setGoldDelta(0);
		
	}
	
	/*
	 * this function will perform upgrade the the item 
	 * updated cash and gold count will be received in response
	*/ 
	public static void UpgradeItems(MonoBehaviour obj , Action<ServerConstants.ResponceStatusCodes , string > upgradeItemsStatusCallback)
	{
		// Sends the stored totals. The overload below accepts any amounts, and its success path
		// still zeroes the stored deltas.
		UpgradeItems(obj ,getCashDelta() , getGoldDelta() , upgradeItemsStatusCallback );
	}
	
	public static void UpgradeItems(MonoBehaviour obj ,int pCashDelta , int pGoldDelta , Action<ServerConstants.ResponceStatusCodes , string > upgradeItemsStatusCallback)
	{
		string jsonString= ServerConstants.GetJSONFromObject( RequestBuilder.GetItemUpgradedRequestObject(pCashDelta,pGoldDelta));

		// The lambda runs when the call completes, and every path through it reaches a call to
		// upgradeItemsStatusCallback with a status code and a message.
		ServerCallHandler.SendCallToServer(obj , ServerCallHandler.CONTROLLER_URL , jsonString,(bool success, string responce) => {
			
			if(success){//if request processed successfully
				try{
					
					ServerCallHandler.PrintMessageInLog("Done_ItemUpgrade: "+responce);
					
					FinalServerResponse response =ServerConstants.GetValueFromJSON<FinalServerResponse>(responce);
					
					//process guardian info
					ServerCallHandler.PrintMessageInLog("ResponseStatus: " + response.ServerResponse.Response["ResponseStatus"]);
					
					// The status is itself JSON held inside the response dictionary, so it is
					// parsed a second time. Any exception here is caught below and reported as
					// NoResponce.
					ResponseStatus responceStatus =ServerConstants.GetValueFromJSON<ResponseStatus>(response.ServerResponse.Response["ResponseStatus"]);
					
					ServerConstants.ResponceStatusCodes key = ServerConstants.ResponceStatusCodes.Success;
					
					// Codes are tried in a fixed order: Success, FailToupdate, StoreNotEnoughGold,
					// StoreNotEnoughCash, then ServerBusy. The first one present in info wins, and
					// its entry supplies the message.
					if(responceStatus.info.ContainsKey((int) key )){
						
						gangBO gangBO = ServerConstants.GetValueFromJSON<gangBO> (response.ServerResponse.Response["Ganginfo"]);
						// Only on success are the balances replaced outright with the server's
						// gold and cash, which is cast to int, and the session ended. Every other
						// branch leaves the pending flag and deltas set, so a retry resends the
						// same totals or Reset can still roll back.
						Constants.setPlayerCoins (gangBO.gold);
						Constants.setPlayerCash ((int)gangBO.CashInHand);
						
						setIsUpgradePending(0);
						setCashDelta (0);
						setGoldDelta(0);
						
						upgradeItemsStatusCallback(key , responceStatus.info[(int) key]);
						
					}else {
						key = ServerConstants.ResponceStatusCodes.FailToupdate;
						
						if(responceStatus.info.ContainsKey((int) key )){
							upgradeItemsStatusCallback(key, responceStatus.info[(int) key]);
						}else{
							key = ServerConstants.ResponceStatusCodes.StoreNotEnoughGold;
							
							
							if(responceStatus.info.ContainsKey((int) key )){
								upgradeItemsStatusCallback(key, responceStatus.info[(int) key] );
							}else{
								key = ServerConstants.ResponceStatusCodes.StoreNotEnoughCash;
								
								if(responceStatus.info.ContainsKey((int) key )){
									upgradeItemsStatusCallback(key, responceStatus.info[(int) key] );
								}else{
									key = ServerConstants.ResponceStatusCodes.ServerBusy;
									
									if(responceStatus.info.ContainsKey((int) key )){
										upgradeItemsStatusCallback(key, responceStatus.info[(int) key] );
									}else{
										// None of the five known codes is in info, so the caller
										// gets NoResponce with a generic retry message.
										upgradeItemsStatusCallback(ServerConstants.ResponceStatusCodes.NoResponce, "An Error occurred. Please retry.");
									}
								}
							}
						}
					}
					
				}catch(Exception e){
					Debug.LogError(e.ToString());
					upgradeItemsStatusCallback(ServerConstants.ResponceStatusCodes.NoResponce, "An Error occurred. Please retry.");
					
				}
				
			}else{
				// Any unsuccessful call is reported with NoResponce and the connectivity message,
				// and the session stays pending.
				upgradeItemsStatusCallback(ServerConstants.ResponceStatusCodes.NoResponce, "Please connect to internet.");
			}
		});
		
	}
	
	/// <summary>
	/// Copies each live attribute from PreferenceManager into the backup keys, covering value and
	/// level for damage, zoom, capacity and stability.
	/// </summary>
	public static void loadBackupOfItemUpgradeValues()
	{
		for(int i=0 ; i < itemsListLength ; i++)
		{
			setAirGunDamage(i , PreferenceManager.getAirGunDamage(i));
			setAirGunDamageLevel(i , PreferenceManager.getAirGunDamageLevel(i));
			setAirGunZoom(i , PreferenceManager.getAirGunZoom(i));
			setAirGunZoomLevel(i , PreferenceManager.getAirGunZoomLevel(i));
			setAirGunCapacity(i , PreferenceManager.getAirGunCapacity(i));
			setAirGunCapacityLevel(i , PreferenceManager.getAirGunCapacityLevel(i));
			setAirGunStability(i , PreferenceManager.getAirGunStability(i));
			setAirGunStabilityLevel(i , PreferenceManager.getAirGunStabilityLevel(i));
		}
	}
	
	/// <summary>
	/// Runs in the opposite direction, so the backup keys overwrite the PreferenceManager values.
	/// For an index never backed up, the getters return level 0 and the STATCONSTANTS default.
	/// </summary>
	public static void resetUpgradeItemsValues()
	{
		for(int i=0 ; i < itemsListLength ; i++)
		{
			PreferenceManager.setAirGunDamage(i , getAirGunDamage(i));
			PreferenceManager.setAirGunDamageLevel(i , getAirGunDamageLevel(i));
			PreferenceManager.setAirGunZoom(i , getAirGunZoom(i));
			PreferenceManager.setAirGunZoomLevel(i , getAirGunZoomLevel(i));
			PreferenceManager.setAirGunCapacity(i , getAirGunCapacity(i));
			PreferenceManager.setAirGunCapacityLevel(i , getAirGunCapacityLevel(i));
			PreferenceManager.setAirGunStability(i , getAirGunStability(i));
			PreferenceManager.setAirGunStabilityLevel(i , getAirGunStabilityLevel(i));
		}
	}
	
	/*
	 * this function will set upgraded* value to zero
	*/ 
	public static void clearBackupData()
	{
		// Afterwards each backup key exists and holds 0, so the getters return 0 instead of their
		// STATCONSTANTS defaults.
		for(int i=0 ; i < itemsListLength ; i++)
		{
			setAirGunDamage(i , 0f);
			setAirGunDamageLevel(i , 0);
			setAirGunZoom(i , 0f);
			setAirGunZoomLevel(i , 0);
			setAirGunCapacity(i , 0f);
			setAirGunCapacityLevel(i , 0);
			setAirGunStability(i , 0f);
			setAirGunStabilityLevel(i , 0);
		}
	}
	
	//********* for item upgradation values
	/*
	 * Get/modify ZoomLevel for attribute upgradation
	*/
	public static int getAirGunZoomLevel(int index)
	{
		// Levels default to 0 when the key is absent.
		return PlayerPrefs.GetInt(backUp+"AirGunZoomLevel" + index.ToString(), 0);
	}
	public static float getAirGunZoom(int index)
	{
		// The default for an absent zoom key comes from GunMaxBarrel at the same index. The
		// default is evaluated before the lookup, so an index outside that array throws even when
		// the key exists.
		return PlayerPrefs.GetFloat(backUp+"AirGunZoom" + index.ToString(), STATCONSTANTS.GunMaxBarrel[index]);
	}
	
	
	/*
	 * Get/modify CapacityLevel for attribute upgradation
	*/
	public static int getAirGunCapacityLevel(int index)
	{
		return PlayerPrefs.GetInt(backUp+"AirGunCapacityLevel" + index.ToString(), 0);
	}
	
	public static float getAirGunCapacity(int index)
	{
		// The default for an absent capacity key is GunMinEngine[index].
		return PlayerPrefs.GetFloat(backUp+"AirGunCapacity" + index.ToString(), STATCONSTANTS.GunMinEngine[index]);
	}
	
	/*
	 * Get/modify Stability for attribute upgradation
	*/
	public static float getAirGunStability(int index)
	{
		// The default for an absent stability key is GunMinArmor[index].
		return PlayerPrefs.GetFloat(backUp+"AirGunStability" + index.ToString(), STATCONSTANTS.GunMinArmor[index]);
	}
	
	public static int getAirGunStabilityLevel(int index)
	{
		return PlayerPrefs.GetInt(backUp+"AirGunStabilityLevel" + index.ToString(), 0);
	}
	
	/*
	 * Get/modify Damage for attribute upgradation
	*/
	public static float getAirGunDamage(int index)
	{
		// The default for an absent damage key is GunMinDamage[index].
		return PlayerPrefs.GetFloat(backUp+"AirGunDamage" + index.ToString(), STATCONSTANTS.GunMinDamage[index]);
	}
	
	public static int getAirGunDamageLevel(int index)
	{
		return PlayerPrefs.GetInt(backUp+"AirGunDamageLevel" + index.ToString(), 0);
	}
	
	/// <summary>
	/// Each setter must build exactly the key string its getter reads; otherwise the getter falls
	/// back to its default.
	/// </summary>
	public static void setAirGunDamageLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt(backUp+"AirGunDamageLevel" + index.ToString(), pLevel);
	}
	
	public static void setAirGunDamage(int index, float pDamage)
	{
		PlayerPrefs.SetFloat(backUp+"AirGunDamage" + index.ToString(), pDamage);
	}
	
	public static void setAirGunStabilityLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt(backUp+"AirGunStabilityLevel" + index.ToString(), pLevel);
	}
	
	public static void setAirGunStability(int index, float pStability)
	{
		PlayerPrefs.SetFloat(backUp+"AirGunStability" + index.ToString(), pStability);
	}
	
	public static void setAirGunZoomLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt(backUp+"AirGunZoomLevel" + index.ToString(), pLevel);
	}
	
	public static void setAirGunZoom(int index, float pZoom)
	{
		PlayerPrefs.SetFloat(backUp+"AirGunZoom" + index.ToString(), pZoom);
	}
	
	public static void setAirGunCapacityLevel(int index, int pLevel)
	{
		PlayerPrefs.SetInt(backUp+"AirGunCapacityLevel" + index.ToString(), pLevel);
	}
	
	public static void setAirGunCapacity(int index, float pCapacity)
	{
		PlayerPrefs.SetFloat(backUp+"AirGunCapacity" + index.ToString(), pCapacity);
	}
	
	
	
	
	
	/*
	 * Get/modify upgrade changes
	*/
	public static void setIsUpgradePending(int value) {
		PlayerPrefs.SetInt (KEY_IS_UPGRADE_PENDING, value);
	}
	
	public static bool getIsUpgradePending() {
		// Only a stored 1 counts as pending. A stored 0, the absent default, or any other number
		// reads as false.
		return PlayerPrefs.GetInt (KEY_IS_UPGRADE_PENDING, 0)==1;
	}
	
		
	/*
	 * Get/modify cash delta
	*/
	public static void setCashDelta(int value) {
		PlayerPrefs.SetInt (Key_cashDelta, value);
	}
	
	public static int getCashDelta() {

		// Shared by itemUpgraded, LoadBackup, Reset and UpgradeItems; an absent key reads as 0.
		return PlayerPrefs.GetInt (Key_cashDelta, 0);
	}
	
	
	/*
	 * Get/modify gold delta
	*/
	public static void setGoldDelta(int value) {
		PlayerPrefs.SetInt (Key_goldDelta, value);
	}
	
	public static int getGoldDelta() {
		return PlayerPrefs.GetInt (Key_goldDelta, 0);
	}
}
