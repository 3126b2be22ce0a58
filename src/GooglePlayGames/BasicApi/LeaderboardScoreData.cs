using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Collection of leaderboards.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// The public leaderboards. These leaderboards are statically (ie, server-side) marked
        /// such that users can view them without the record first being uploaded from a Google+
        /// user.
        /// </summary>
        Public = 1,

        /// <summary>
        /// The social leaderboards. These leaderboards are only visible to users that have a
        /// Google+ profile, and who have uploaded at least one record (score/time) from their own
        /// client.
        /// </summary>
        Social = 2
    }

    /// <summary>
    /// Start positioner for viewing a Leaderboard.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Start from the top of the listing.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Start from a region around the currently signed in player. Note that in this situation,
        /// there may or may not exist records above the currently signed in player.
        /// </summary>
        PlayerCentered = 2
    }

    /// <summary>
    /// Timespan modifier for retrieval.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// The last day's worth of score records.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// The last week's worth of score records.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All time score records available. This is bounded by the backend database's temporal
        /// bit range (current is signed-32-bit - a range greater than 70 years from epoch)
        /// </summary>
        AllTime = 3
    }

}
