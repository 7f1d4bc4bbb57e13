/*
 * Time window for leaderboard scores (daily, weekly or all time), numbered from 1.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardTimeSpan
	{
		Daily = 1,
		Weekly,
		AllTime
	}
}
