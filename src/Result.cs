/*
 * Declares an API result that can report its Status.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
}
