using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Enum <see cref="QuestAcceptStatus"/> represents the status that can result from an attempt to accept a quest.
    /// </summary>
    public enum QuestAcceptStatus {
        // The quest was successfully accepted.
        Success = 0,

        // The arguments to AcceptQuest were incorrect (e.g. passing a null or empty quest name).
        BadInput = 1,

        // An internal error occured when contacting games services.
        InternalError = 2,

        // The current player in the current Games context is not authorized to accept the quest.
        NotAuthorized = 3,

        // No response was given from Games services within an appropriate amount of time, the call should be retried.
        Timeout = 4,

        // The quest is no longer available, and therefore cannot be accepted.
        QuestNoLongerAvailable = 5,

        // The quest has not yet started, and therefore cannot be accepted.
        QuestNotStarted = 6,
    };

    /// <summary>
    /// Enum <see cref="QuestClaimMilestoneStatus"/> represents the status that can result from an attempt to claim a quest milestone. 
    /// </summary>
    public enum QuestClaimMilestoneStatus {
        // The quest milestone was successfully claimed.
        Success = 0,

        // The arguments to ClaimQuestMilestone were incorrect (e.g. passing a Quest object with no Milestone objects).
        BadInput = 1,

        // An internal error occurred when contacting games services.
        InternalError = 2,

        // The current player in the current Games context is not authorized to claim the quest.
        NotAuthorized = 3,

        // No response was given from Games services within an appropriate amount of time, the call should be retried.
        Timeout = 4,

        // The milestone has already been claimed. The milestone is no longer returned in Quest.Milestones, and the milestone is still in MilestoneState.COMPLETED_NOT_CLAIMED, then the milestone's ID should be added to the image cache.
        MilestoneAlreadyClaimed = 5,

        // Failed to claim quest milestone.
        MilestoneClaimFailed = 6,
    };

    /// <summary>
    /// Enum <see cref="MilestoneState"/> represents the state of the milestone
    /// </summary>
    public enum MilestoneState {
        // The milestone hasn't started
        NotStarted = 1,

        // The milestone hasn't been completed
        NotCompleted = 2,

        // The milestone has been completed, but not claimed
        CompletedNotClaimed = 3,

        // The milestone has been completed and claimed
        Claimed = 4,
    };

    /// <summary>
    /// Enum <see cref="QuestState"/> represents the different states a quest can be in.
    /// </summary>
    public enum QuestState {
        // The quest is upcoming, and not yet available.
        Upcoming = 1,

        // The quest is open and available for acceptance.
        Open = 2,

        // The quest is accepted, but not completed.  The user may be actively
        // engaged in earning the quest.
        Accepted = 3,

        // The quest is completed, but not claimed.  All rewards have been given
        // out.  The user may not claim the quest's rewards once the period has
        // expired.
        Completed = 4,

        // The quest has expired and is no longer available.
        Expired = 5,

        // The quest has failed, but may become available again later.
        Failed = 6,
    };
}
