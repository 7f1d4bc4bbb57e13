/*
 * Signature for handlers that are told of a multiplayer invitation, with a flag saying whether it
 * should be accepted automatically.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; using GooglePlayGames.BasicApi.Multiplayer; namespace GooglePlayGames.BasicApi
{
	public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
