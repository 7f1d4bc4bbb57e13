/*
 * Tells a fetch whether cached data may answer it or only the network may.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork,
		ReadNetworkOnly
	}
}
