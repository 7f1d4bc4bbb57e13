/*
 * Callback that receives a result whose type must implement Result.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R>
		where R : Result
	{
		void onResult(R result);
	}
}
