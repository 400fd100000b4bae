// Stand-in for the Play Games sign-in and leaderboard service (Prime31.PlayGameServices): signs a local player
// in when asked, and prints what it is asked to show or submit.
using UnityEngine;

namespace Prime31 {
	public static class PlayGameServices {
		public static bool signedIn;

		public static void authenticate() {
			signedIn = true;
			Debug.Log ("Play Games: local player signed in");
		}

		public static bool isSignedIn() { return signedIn; }

		public static void showLeaderboard(string leaderboardId) { Debug.Log ("Play Games: show leaderboard " + leaderboardId); }

		public static void showAchievements() { Debug.Log ("Play Games: show achievements"); }

		public static void submitScore(string leaderboardId, long score) { Debug.Log ("Play Games: submit score " + score + " to " + leaderboardId); }
	}
}
