using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Actually open a conflicting save.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver,
        ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);

    /// <summary>
    ///  Enumerates conflict resolution strategies, used when we
    /// are opening a saved game and it is in conflict.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Keeps whichever conflicting save has the greater total played time. Value 0 is also the
        /// default of an unset field of this enum type.
        /// </summary>
        UseLongestPlaytime = 0,
        /// <summary>
        /// Keeps the version passed as original to ConflictCallback.
        /// </summary>
        UseOriginal = 1,
        /// <summary>
        /// Keeps the version passed as unmerged to ConflictCallback. The values are explicit, so
        /// reordering names does not change them.
        /// </summary>
        UseUnmerged = 2
    };

    /// <summary>
    /// Represents a resolver for conflicting saved game names.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses one of the possible resolution choices.
        /// </summary>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }

    /// <summary>
    /// This interface defines an asynchronous API for loading, updating, and managing saved
    /// games. Most methods take a Callback object that will receive the result of the saved
    /// game operation.
    /// </summary>
    public interface ISavedGameClient
    {
        /// <summary>
        /// Opens a saved game for reading from/writing to.  This will perform automatic
        /// conflict resolution where the caller's callback is only called once the
        /// conflicted save has been automatically resolved.
        /// </summary>
        /// <param name="filename">The filename of the save game.</param>
        /// <param name="source">The source mode for opening the save, either retrieve from cache (default) or network.</param>
        /// <param name="resolutionStrategy">The strategy to use if the save game
        /// is in conflict. If the conflict cannot be resolved using the given strategy,
        /// the callback will be invoked with a SavedGameRequestStatus.ConflictError result.</param>
        /// <param name="callback">The callback to invoke on open completion.</param>
        /// <returns>The metadata representing the opened saved game.</returns>
        void OpenWithAutomaticConflictResolution(string filename,
            DataSource source,
            ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens a saved game for reading from/writing to.  This will perform manual
        /// conflict resolution.  If a conflict is detected, the given callback will
        /// be called when the conflict is resolved.
        /// </summary>
        /// <param name="filename">The filename of the save game.</param>
        /// <param name="source">The source mode for opening the save, either retrieve from cache (default) or network.</param>
        /// <param name="prefetchDataOnConflict">If this is true, then any conflict
        ///  calls will contain metadata about the conflicting saved games, and if
        ///  this flag is false, this metadata may not be pre-fetched.</param>
        /// <param name="conflictCallback">A function that will be called when an unresolved
        /// conflict is detected and can only be resolved by the user.</param>
        /// <param name="completedCallback">A function to be called when the saved
        /// game is finished being opened.</param>
        /// <returns>The metadata representing the opened saved game.</returns>
        void OpenWithManualConflictResolution(string filename,
            DataSource source, bool prefetchDataOnConflict,
            ConflictCallback conflictCallback,
            Action<SavedGameRequestStatus, ISavedGameMetadata>
            completedCallback);

        /// <summary>
        /// Reads the binary data from a saved game.	The byte[] will be
        /// returned via the callback.
        ///
        /// </summary>
        /// <param name="metadata">The metadata about the saved game to retrieve.</param>
        /// <param name="completedCallback">The callback to invoke when the data is ready.</param>
        void ReadBinaryData(
            ISavedGameMetadata metadata,
            Action<SavedGameRequestStatus, byte[]> completedCallback);
 
        /// <summary>
        /// Displays a user interface for showing saved game UI.
        /// </summary>
        /// <param name="uiTitle">The title of the UI.</param>
        /// <param name="maxDisplayedSavedGames">The max number of entries to display.</param>
        /// <param name="showCreateSaveUI">Whether or not to show the "create new save" UI.</param>
        /// <param name="showDeleteSaveUI">Whether or not to show the "delete save" UI.</param>
        /// <param name="callback">The callback to invoke after the selection
        /// has been made.</param>
        void ShowSelectSavedGameUI(string uiTitle,
            uint maxDisplayedSavedGames,
            bool showCreateSaveUI,
            bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);


        /// <summary>
        ///	Commits changes to a saved game.
        /// </summary>
        /// <param name="metadata">The saved game.</param>
        /// <param name="updateForMetadata">The new metadata to update it with.</param>
        /// <param name="updatedBinaryData">The new data to save to the saved game.</param>
        /// <param name="callback">Callback.</param>
        void CommitUpdate(ISavedGameMetadata metadata,
                            SavedGameMetadataUpdate updateForMetadata,
                            byte[] updatedBinaryData,
                            Action<SavedGameRequestStatus, ISavedGameMetadata>
                            callback);

        /// <summary>
        /// Fetches all saved games created by this app for the signed in user.
        /// </summary>
        /// <param name="source">The source mode for opening the save, either retrieve from cache or network.</param>
        /// <param name="callback">The callback to invoke after the saved
        /// games are fetched.  The callback will be invoked with success (list retrieved)
        /// along with the list of saved game metadatas associated with this user and game,
        /// or it will be invoked with failure (list not retrieved) and a null.</param>
        void FetchAllSavedGames(DataSource source,
            Action<SavedGameRequestStatus, List<ISavedGameMetadata>>
            callback);

        /// <summary>
        /// Deletes the specified saved game.
        /// </summary>
        /// <param name="metadata">The saved game to delete.</param>
        void Delete(ISavedGameMetadata metadata);
    }
}
