/*
 * Declares account token access. The email and access token are returned directly, while the ID
 * token for a server client ID arrives later through a callback.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager;

namespace GooglePlayGames
{
	internal interface TokenClient
	{
		string GetEmail();
		string GetAccessToken();
		void GetIdToken(string serverClientId, System.Action<string> idTokenCallback);
		void SetRationale(string rationale);
	}
}
