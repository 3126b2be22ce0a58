using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Enum <see cref="EventVisibility"/> represents the visibility state of the event.
    /// </summary>
    public enum EventVisibility
    {
        /// Hidden to most users. Will not show up in UI.
        Hidden = 1,

        /// Regular visibility. Will be displayed in UI.
        Revealed = 2
    }
}
