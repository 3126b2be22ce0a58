using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// <see CLASS="IEventsClient"/> interface class defines the game clients to access the events.
    /// </summary>
    public interface IEventsClient
    {

        /// <summary>
        /// This method will asynchronously retrieve the events for the currently signed in player.
        /// </summary>
        /// <param name="source">Data Source.</param>
        /// <param name="callback">Call back method which accepts the
        /// <see cref="ResponseStatus"/>,<see cref="IEvent"/>
        /// status codes (<see cref="GooglePlayGames.BasicApi.CommonStatusCodes"/>)
        /// as the arguments .</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus,
            List<IEvent>> callback);

        /// <summary>
        /// This method will asynchronously retrieve an event for the currently signed in player.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="callback">Call back.</param>
        void FetchEvent(
            DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// This method will increment the specified event by the
        /// specified amount for the currently signed in player.
        /// </summary>
        /// <param name="eventId">The event identifier.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);

    }
}
