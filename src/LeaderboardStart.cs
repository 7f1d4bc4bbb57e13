/*
 * Chooses whether leaderboard results begin at the top scores or around the player, numbered from
 * 1.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart
	{
		TopScores = 1,
		PlayerCentered
	}
}
