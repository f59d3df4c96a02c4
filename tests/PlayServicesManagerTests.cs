/*
 * Checks that scores and achievement progress reach Social only after sign-in, and that an
 * unlocked achievement is reported at progress 100 along with the XP score on its leaderboard id.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayServicesManagerTests
{
	[Fact]
	public void ReportsOnlyForASignedInUser()
	{
		PlayServicesManager.SubmitScoreXP(1500);
		Assert.Empty(Social.reportedScores);

		Social.localUser.Authenticate(success => { });
		PlayServicesManager.SubmitScoreXP(1500);
		PlayServicesManager.UnlockAchievement(PlayServicesManager.A_FIRST_UPGRADE);
		Assert.Equal(new[] { new KeyValuePair<string, long>("LEADERBOARD_ID_XP_PLACEHOLDER", 1500) }, Social.reportedScores);
		Assert.Equal(new[] { new KeyValuePair<string, double>(PlayServicesManager.A_FIRST_UPGRADE, 100) }, Social.reportedProgress);
	}
}
