/*
 * Declares event operations: fetching all events or one event by ID, and incrementing an event by
 * a number of steps. Fetches choose cache or network through DataSource and return their result to
 * a callback together with a ResponseStatus.
 */
using UnityEngine; using System; using System.Collections; using System.Collections.Generic; using MadLevelManager;

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
	{
		void FetchAllEvents(DataSource source, Action<ResponseStatus,List<IEvent>> callback);
		void FetchEvent(DataSource source, string eventId, Action<ResponseStatus,IEvent> callback);
		void IncrementEvent(string eventId, uint stepsToIncrement);

    }
}
