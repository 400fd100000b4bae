/*
 * Pressing a lose-screen leaderboard or achievements button while signed out prints only the
 * sign-in and the submit of score 42. Pressing again prints only the show, so the score is
 * submitted once.
 */
using Xunit;

public class GameServicesTests : SceneTest {

	[Theory]
	[InlineData ("PressedLeaderBoard", "Play Games: show leaderboard YOUR_LEADERBOARD_ID_SCORE\n")]
	[InlineData ("PressedAchievement", "Play Games: show achievements\n")]
	public void SignsInAndSubmitsOnceThenShows(string button, string shown) {
		Run ("score 42", "open 3");
		string signedOut = Run ("Listener_Buttons_lose " + button, "wait 1");
		Assert.Equal ("Play Games: local player signed in\nPlay Games: submit score 42 to YOUR_LEADERBOARD_ID_SCORE\n", signedOut);
		Assert.Equal (shown, Run ("Listener_Buttons_lose " + button, "wait 1"));
	}
}
