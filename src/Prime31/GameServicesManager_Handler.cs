/*
 * Leaderboard and achievements show only for a signed-in player. When signed out, each press only
 * starts authentication, so a second press shows them. Scores always go to Ids.leadScore.
 */
namespace Prime31
{
	public static class GameServicesManager_Handler
	{
		public static bool isLogged()
		{
			return PlayGameServices.isSignedIn();
		}


		public static void ShowLeaderboard()
		{
			if( isLogged() )
				PlayGameServices.showLeaderboard( Ids.leadScore );
			else
				PlayGameServices.authenticate();
		}


		public static void ShowAchievements()
		{
			if( isLogged() )
				PlayGameServices.showAchievements();
			else
				PlayGameServices.authenticate();
		}


		public static void SubmitScore( int score )
		{
			PlayGameServices.submitScore( Ids.leadScore, score );
		}
	}
}
