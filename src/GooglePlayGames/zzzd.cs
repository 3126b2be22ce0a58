/*
 * Declares internal contracts for the native games client. The implementation interface creates
 * token clients for a player, loads player stats through a raw API client pointer, and builds the
 * platform configuration. The token client supplies the player's email, an access token and an ID
 * token.
 */
using UnityEngine;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(string playerId, bool reset);

        void GetPlayerStats(System.IntPtr apiClientPtr, System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);

        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
    }

    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);

    internal interface TokenClient
    {
        string GetEmail();

        /// <summary>
        /// Asynchronous overload of GetEmail: the email arrives in the callback together with a
        /// status code instead of being returned.
        /// </summary>
        void GetEmail(System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, string> callback);

        string GetAccessToken();

        /// <summary>
        /// The ID token for the given server client id arrives through the callback rather than as
        /// a return value.
        /// </summary>
        void GetIdToken(string serverClientId, System.Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}
