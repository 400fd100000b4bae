/// <summary>
/// Holds the game link that ends the shared score text.
/// </summary>
public class SocialLinks {

	public const string urlGame = "YOUR_GOOGLE_PLAY_GAME_URL";
}
