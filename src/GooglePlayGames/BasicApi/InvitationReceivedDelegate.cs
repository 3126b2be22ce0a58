using GooglePlayGames.BasicApi.Quests;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi
{
    // Enums 
    /// <summary>
    /// The data source to be used when loading data.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Load from either the cache, or if the cache has data but it is
        /// deemed "stale", then try to fetch from
        /// the network. If the network fetch fails, use the cache data as a fallback.
        /// If the cache has no data, then the network will be used, and if that fails,
        /// the error is returned through the callback.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Read from the network only; ignore and bypass the cache.
        /// This mode is not recommended for most applications because
        /// it reduces your application's ability to function offline.
        /// </summary>
        ReadNetworkOnly = 1
    } ;

    /// <summary>
    /// Signature for invitation handlers. The flag arrives with each call, so a handler must read
    /// it per invitation rather than assume one behaviour for all.
    /// </summary>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
