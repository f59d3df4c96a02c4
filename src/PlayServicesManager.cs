/*
 * Reports scores and achievement progress through Unity's Social API and opens its built-in
 * leaderboard and achievement screens. The three submit methods and UnlockAchievement each return
 * without reporting when Social.localUser is not authenticated. Otherwise they pass a fixed
 * leaderboard ID or the caller's achievement ID to Social, whose completion callbacks only log the
 * boolean result. The two Show methods call the UI without that check.
 */
using UnityEngine;

/// <summary>
/// Submits leaderboard scores and unlocks achievements for a signed-in user, and opens the
/// platform's leaderboard and achievement screens.
/// </summary>
public class PlayServicesManager{

	/// <summary>
	/// Leaderboard IDs stay private, and callers reach them only through the matching submit
	/// method. For example, SubmitScoreKILLS(12) reports 12 to LEADERBOARD_ID_KILLS.
	/// </summary>
	private const string LEADERBOARD_ID_XP   = "LEADERBOARD_ID_XP_PLACEHOLDER";
	private const string LEADERBOARD_ID_HUNTS = "LEADERBOARD_ID_HUNTS_PLACEHOLDER";
	private const string LEADERBOARD_ID_KILLS = "LEADERBOARD_ID_KILLS_PLACEHOLDER";

	//ACHIEVEMENTS CODES
	public const string A_FIRST_HUNT              = "ACHIEVEMENT_ID_FIRST_HUNT";
	/// <summary>
	/// Achievement IDs are public so game code can pass them to UnlockAchievement. The string is
	/// sent unchanged, so it has to match an ID known to the service.
	/// </summary>
	public const string A_FIVE_HUNT               = "ACHIEVEMENT_ID_FIVE_HUNT";
	public const string A_TEN_HUNT                = "ACHIEVEMENT_ID_TEN_HUNT";
	public const string A_TWENTY_HUNT             = "ACHIEVEMENT_ID_TWENTY_HUNT";
	public const string A_FIFTY_HUNT              = "ACHIEVEMENT_ID_FIFTY_HUNT";
	public const string A_HUNDRED_HUNT            = "ACHIEVEMENT_ID_HUNDRED_HUNT";
	public const string A_TWO_FIFTY_HUNT          = "ACHIEVEMENT_ID_TWO_FIFTY_HUNT";
	public const string A_FIVE_HUNRDRED_HUNT      = "ACHIEVEMENT_ID_FIVE_HUNDRED_HUNT";
	public const string A_FIRST_ROAST             = "ACHIEVEMENT_ID_FIRST_ROAST";
	public const string A_JUST_STARTED            = "ACHIEVEMENT_ID_JUST_STARTED";
	public const string A_JOB_WELL_DONE           = "ACHIEVEMENT_ID_JOB_WELL_DONE";
	public const string A_HALF_WAY_DONE           = "ACHIEVEMENT_ID_HALF_WAY_DONE";
	public const string A_THREAT_ELIMINATED       = "ACHIEVEMENT_ID_THREAT_ELIMINATED";
	public const string A_NEW_IN_BUSSINESS        = "ACHIEVEMENT_ID_NEW_IN_BUSINESS";
	public const string A_GETTING_USE_TO          = "ACHIEVEMENT_ID_GETTING_USE_TO";
	public const string A_CONTRACT_HUNTER         = "ACHIEVEMENT_ID_CONTRACT_HUNTER";
	public const string A_BEAST_HUNTER            = "ACHIEVEMENT_ID_BEAST_HUNTER";
	public const string A_DRAGON_EATER            = "ACHIEVEMENT_ID_DRAGON_EATER";
	public const string A_TASTE_OF_FINER_LIFE     = "ACHIEVEMENT_ID_TASTE_OF_FINER_LIFE";
	public const string A_CLASSY_HUNTER           = "ACHIEVEMENT_ID_CLASSY_HUNTER";
	public const string A_STYLISH_DRAGON_KILLER   = "ACHIEVEMENT_ID_STYLISH_DRAGON_KILLER";
	public const string A_FIRST_UPGRADE           = "ACHIEVEMENT_ID_FIRST_UPGRADE";
	public const string A_SUPER_CHARGED           = "ACHIEVEMENT_ID_SUPER_CHARGED";
	public const string A_RIFLE_MAN               = "ACHIEVEMENT_ID_RIFLE_MAN";
	public const string A_MACHINE_GUNNER          = "ACHIEVEMENT_ID_MACHINE_GUNNER";
	public const string A_EXOTIC_COLLECTOR        = "ACHIEVEMENT_ID_EXOTIC_COLLECTOR";
	public const string A_GUNS_COLLECTOR          = "ACHIEVEMENT_ID_GUNS_COLLECTOR";
	public const string A_Exquisite_GUN_COLLECTOR = "ACHIEVEMENT_ID_EXQUISITE_GUN_COLLECTOR";

	/// <summary>
	/// Each of these is a separate ID, so unlocking one does not unlock the others; each needs its
	/// own UnlockAchievement call.
	/// </summary>
	public const string A_UNTOUCHABLE1    		  ="ACHIEVEMENT_ID_UNTOUCHABLE1";
	public const string A_UNTOUCHABLE5    		  ="ACHIEVEMENT_ID_UNTOUCHABLE5";
	public const string A_UNTOUCHABLE10   		  ="ACHIEVEMENT_ID_UNTOUCHABLE10";
	public const string A_UNTOUCHABLE50   		  ="ACHIEVEMENT_ID_UNTOUCHABLE50";


	//submit score for leaderboard
	public static void SubmitScoreXP (int XP)
	{
		// Every submit returns at once when the local user is not signed in through Social.
		if (!Social.localUser.authenticated)
		{ 
			return;
		}
		// ReportScore takes a long, so the int widens without loss. The outcome arrives later in
		// OnSubmitScore.
		Social.ReportScore(XP, LEADERBOARD_ID_XP, OnSubmitScore);
	}
	
	public static void SubmitScoreHUNTS (int HUNTS)
	{
		if (!Social.localUser.authenticated)
		{ 
			return;
		}
		Social.ReportScore(HUNTS, LEADERBOARD_ID_HUNTS, OnSubmitScore);
	}

	public static void SubmitScoreKILLS (int KILLS)
	{
		if (!Social.localUser.authenticated)
		{ 
			return;
		}
		Social.ReportScore(KILLS, LEADERBOARD_ID_KILLS, OnSubmitScore);
	}
	// OnSubmitScore callback
	private static void OnSubmitScore(bool result) 
	{
		// Logs the result of a score submission.
		Debug.Log("GPGUI: OnSubmitScore: " + result);
	}

	public static void ShowLeaderboard()
	{
		// No sign-in check here, unlike the submit and unlock methods.
		Social.ShowLeaderboardUI();
	}

	//unlock achievement
	public static void UnlockAchievement(string achievementId)
	{
		// Same sign-in check as the score submits.
		if (!Social.localUser.authenticated)
		{ 
			return;
		}
		// Progress 100 reports the achievement as fully complete in a single call rather than in
		// steps.
		Social.ReportProgress(achievementId, 100, OnUnlockAC);
	}
	
	/// <summary>
	/// Logs the result of an achievement unlock.
	/// </summary>
	public static void OnUnlockAC(bool result){
		// Public, unlike OnSubmitScore, and it only logs without changing any state.
		Debug.Log("OnUnlockAC "+result);
	}
	
	//show achievements
	public static void ShowAchievement()
	{
		Social.ShowAchievementsUI();
	}

}
