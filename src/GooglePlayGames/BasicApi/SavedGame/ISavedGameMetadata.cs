using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Represents saved game metadata.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata"/> is open.
        /// </summary>
        /// <value><c>true</c> if is open; otherwise, <c>false</c>.</value>
        bool IsOpen { get; }

        /// <summary>
        /// Gets the filename of this saved game.
        /// </summary>
        /// <value>The filename.</value>
        string Filename { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the cover image URL.
        /// </summary>
        /// <value>The cover image URL.</value>
        string CoverImageURL { get; }

        /// <summary>
        /// Gets the total time played.
        /// </summary>
        /// <value>The total time played.</value>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// Gets the last modified timestamp.
        /// </summary>
        /// <value>The last modified timestamp.</value>
        DateTime LastModifiedTimestamp { get; }
    }

    /// <summary>
    /// Enumerates all SavedGame request status
    /// </summary>
    public enum SavedGameRequestStatus
    {
        /// <summary>
        /// Only Success is positive and every failure is negative, so checking for Success or for a
        /// value above 0 separates the two.
        /// </summary>
        Success = 1,
        TimeoutError = -1,
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }

    /// <summary>
    /// Enumerates the select UI status.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        /// Two outcomes are positive: a save was picked, or the player closed the UI. Failure
        /// numbers differ from SavedGameRequestStatus; TimeoutError is -2 here but -1 there, so
        /// never cast one enum to the other.
        /// </summary>
        SavedGameSelected  = 1,
        UserClosedUI = 2,
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }
}
