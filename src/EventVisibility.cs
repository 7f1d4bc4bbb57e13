/*
 * Lists whether an event is hidden or revealed, with numbering starting at 1.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; namespace GooglePlayGames.BasicApi.Events
{
	public enum EventVisibility
	{
		Hidden = 1,
		Revealed
	}
}
