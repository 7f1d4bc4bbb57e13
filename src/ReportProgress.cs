/*
 * Signature for reporting progress on an ID, with the success flag passed to the callback.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
