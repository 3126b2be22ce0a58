namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Values are implicit: Success = 0, VersionUpdateRequired = 1, InternalError = 2. Keep the
    /// order if they are compared or stored as integers.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Initialization succeeded, ready for further use.
        /// </summary>
        Success,

        /// <summary>
        /// Initialization failed, need to restart app, then update Google Play Services
        /// to continue using services.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// Initial setup encountered an internal error, cannot continue.
        /// </summary>
        InternalError
    }

    /// <summary>
    /// OnEndpointLost receives only the id. Keep discovered endpoints keyed by id to know which one
    /// went away.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called when an endpoint is discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">Discovered endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when an endpoint is no longer available.
        /// </summary>
        /// <param name="lostEndpointId">Lost endpoint identifier.</param>
        void OnEndpointLost(string lostEndpointId);
    }

    /// <summary>
    /// Both callbacks identify the sender only by endpoint id, so per-peer state must be looked up
    /// by that id.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a message is received.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint that sent the message.</param>
        /// <param name="data">Message data.</param>
        /// <param name="isReliableMessage">If set to <c>true</c> then the message is reliable.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called when a remote endpoint disconnects or becomes unavailable.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
