/*
 * Holds the Google Play Games identifiers for achievements, events and one leaderboard as
 * compile-time string constants. Other scripts pass these to Social and PlayGamesPlatform calls,
 * so an entry here must match the ID registered for that item.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager;

public static class GPGId 
{
	//------------------------------Achievements----------
	public const string achievement_wormhole_spree = "CgkIi87Q-rAZEAIQCA";
	public const string achievement_blackhole_escape = "CgkIi87Q-rAZEAIQCQ";
	public const string achievement_wormholin = "CgkIi87Q-rAZEAIQEg";
	public const string achievement_smashing_hits = "CgkIi87Q-rAZEAIQBQ";
	public const string achievement_wormhole_destroyer = "CgkIi87Q-rAZEAIQFA";
	public const string achievement_aced = "CgkIi87Q-rAZEAIQBg";
	public const string achievement_space_explorer = "CgkIi87Q-rAZEAIQAQ";
	public const string achievement_star_collector_peon = "CgkIi87Q-rAZEAIQCw";
	public const string achievement_wormhole_finisher = "CgkIi87Q-rAZEAIQEw";
	public const string achievement_space_is_my_domain = "CgkIi87Q-rAZEAIQFQ";
	/// <summary>
	/// Event identifiers sit among the achievement entries under the same heading, and only the
	/// name prefix tells the kinds apart.
	/// </summary>
	public const string event_wormhole_sprees_count = "CgkIi87Q-rAZEAIQDQ";
	/// <summary>
	/// wormhole.cs reports this achievement at 100 percent each time a signed-in player enters a
	/// wormhole.
	/// </summary>
	public const string achievement_into_the_wormhole = "CgkIi87Q-rAZEAIQBw";
	public const string achievement_crashed = "CgkIi87Q-rAZEAIQCg";
	public const string achievement_wormhole_intense = "CgkIi87Q-rAZEAIQDw";
	public const string achievement_star_collector_pro = "CgkIi87Q-rAZEAIQDg";
	/// <summary>
	/// This is the only leaderboard listed here. wormhole.cs reports spree records to it, and
	/// showLeaderboardsUI.cs opens its screen.
	/// </summary>
	public const string leaderboard_wormhole_spree_records = "CgkIi87Q-rAZEAIQDA";
	public const string achievement_the_stars_align = "CgkIi87Q-rAZEAIQEQ";
	public const string achievement_star_collector_insanity = "CgkIi87Q-rAZEAIQEA";
	public const string achievement_beating_records = "CgkIi87Q-rAZEAIQAg";
	public const string event_stars_collected = "CgkIi87Q-rAZEAIQBA";
	public const string achievement_star_collector_extreme = "CgkIi87Q-rAZEAIQAw";
}
