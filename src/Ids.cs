/*
 * Holds string constants for achievement identifiers (points, rounds and diamonds tiers) and one
 * leaderboard identifier. Because they are const, callers read them as Ids.name with no instance
 * of this MonoBehaviour, and the values are compiled into each caller.
 */
using UnityEngine;


public class Ids : MonoBehaviour {

	#region LORVILIX IDS
	/// <summary>
	/// Each tier constant is just the identifier string passed to the game service.
	/// </summary>
	public const string achPoints10 = "YOUR_ACHIEVEMENT_ID_POINTS_10";

	public const string achPoints25 = "YOUR_ACHIEVEMENT_ID_POINTS_25";

	public const string achPoints50 = "YOUR_ACHIEVEMENT_ID_POINTS_50";

	public const string achPoints75 = "YOUR_ACHIEVEMENT_ID_POINTS_75";

	public const string achPoints100 = "YOUR_ACHIEVEMENT_ID_POINTS_100";

	public const string achPoints250 = "YOUR_ACHIEVEMENT_ID_POINTS_250";

	public const string achRounds500 = "YOUR_ACHIEVEMENT_ID_ROUNDS_500";

	public const string achRounds1000 = "YOUR_ACHIEVEMENT_ID_ROUNDS_1000";

	public const string achDiamonds500 = "YOUR_ACHIEVEMENT_ID_DIAMONDS_500";

	public const string achDiamonds1000 = "YOUR_ACHIEVEMENT_ID_DIAMONDS_1000";

	public const string achDiamonds2000 = "YOUR_ACHIEVEMENT_ID_DIAMONDS_2000";

	/// <summary>
	/// Identifier for the single score leaderboard.
	/// </summary>
	public const string leadScore = "YOUR_LEADERBOARD_ID_SCORE";

	#endregion
}
