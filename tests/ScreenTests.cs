/*
 * Checks what the lose, level and back buttons and Escape do to screens, music, solids and touch
 * input, and the half-second delays before buttons and touch turn on, by the exact order of the
 * printed lines.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest {

	static bool On(Button[] buttons) { return buttons.All (b => b.enabled); }

	[Fact]
	public void LoseButtonsAreOffWhenItOpensAndOnLater() {
		Run ("open 3");
		Assert.DoesNotContain (Listener_Buttons_lose.listener_buttons_lose.buttons_array_lose, b => b.enabled);
		Run ("wait 0.5");
		Assert.True (On (Listener_Buttons_lose.listener_buttons_lose.buttons_array_lose));
	}

	[Fact]
	public void PlayAgainShowsTheLastSolidAndStartsTheGame() {
		// Owning the octagon and rebuilding unlocks polygon 2, so the game plays with the octagon,
		// and play again must show it, index 2 in solids_array.
		Prime31.GoogleIAB.ownedProducts.Add ("bouncypol_inapp_octagon");
		Program.Build ();
		Run ("open 1", "Listener_Buttons_level Pressed_Poligon 2", "wait 1", "open 3");
		// Turned off by hand so the later checks prove that play again turns it on only after its
		// delay.
		TouchHandlerSlide.touchHandler.isEnabled = false;
		Assert.Contains ("lose screen hidden\ngame screen shown\nAudioSource plays game music\n", Run ("Listener_Buttons_lose Pressed_PlayButton", "wait 0.3"));
		Assert.False (DataManager.dataManager.lose_icon_cup.activeSelf || DataManager.dataManager.game_icon_cup.activeSelf);
		Assert.Equal (new[] { false, false, true }, Solid.solid.solids_array.Select (s => s.activeSelf));
		Assert.False (TouchHandlerSlide.touchHandler.isEnabled);
		Run ("wait 0.5");
		Assert.True (TouchHandlerSlide.touchHandler.isEnabled);
	}

	[Theory]
	[InlineData (3, "Listener_Buttons_lose Pressed_BackMenuButton")]
	[InlineData (3, "escape")]
	[InlineData (1, "Listener_Buttons_level Pressed_BackButton")]
	[InlineData (1, "escape")]
	public void BackGoesToTheMainScreen(int screen, string back) {
		Run ("open " + screen, "wait 0.5");
		Button[] main = Listener_Buttons_main.listener_buttons_main.buttons_array_main;
		// The main buttons are switched off by hand so the test can see going back turn them on
		// after the delay, not at once.
		foreach (Button button in main)
			button.enabled = false;
		string shown = Run (back, "wait 0.3");
		// Only leaving the lose screen switches to menu music.
		Assert.Contains (" screen hidden\nmain screen shown\n" + (screen == 3 ? "AudioSource plays menu music\n" : ""), shown);
		Assert.False (On (main) || SceneActivator.scene.scenes_Array [screen].activeSelf);
		Run ("wait 0.5");
		Assert.True (On (main));
	}

	[Fact]
	public void ShareSendsTheScoreAndTheLink() {
		Assert.Contains ("GameAnalytics design event: GameOver:Share:Screenshot\nShare screenshot: I scored 42 points in YOUR_GOOGLE_PLAY_GAME_URL\n",
			Run ("score 42", "open 3", "Listener_Buttons_lose ShareSreenshot"));
	}

	[Fact]
	public void CircleStartsTheGameAfterTheDelay() {
		// Circle, index 0, needs no unlock, so the game starts with no popup.
		Assert.EndsWith ("level screen hidden\ngame screen shown\nAudioSource plays game music\ncircle shown\n",
			Run ("open 1", "Listener_Buttons_level Pressed_Poligon 0", "wait 0.3"));
		Assert.False (TouchHandlerSlide.touchHandler.isEnabled);
		Run ("wait 0.5");
		Assert.True (TouchHandlerSlide.touchHandler.isEnabled);
	}

	[Fact]
	public void TutorialShowsAndTurnsTouchOnAtOnce() {
		DataManager.dataManager.isTutorial = true;
		// With isTutorial set, the tutorial shows after the circle and touch turns on at once,
		// with no delayed Game started.
		Assert.EndsWith ("circle shown\ntutorial shown\n", Run ("open 1", "Listener_Buttons_level Pressed_Poligon 0", "wait 0.3"));
		Assert.True (TouchHandlerSlide.touchHandler.isEnabled);
		Assert.DoesNotContain ("Game started", Run ("wait 1"));
	}
}
