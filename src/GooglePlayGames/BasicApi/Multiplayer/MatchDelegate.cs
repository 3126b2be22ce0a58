using System;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate for handling match event callbacks.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match,
                                       bool shouldAutoLaunch);


}
