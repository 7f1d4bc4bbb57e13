/*
 * Declares a factory for the platform configuration and for a TokenClient. The boolean passed to
 * CreateTokenClient is the implementer's to interpret.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		PlatformConfiguration CreatePlatformConfiguration();
		TokenClient CreateTokenClient(bool reset);
	}
}
