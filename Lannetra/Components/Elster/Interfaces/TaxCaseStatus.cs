namespace Lannetra.Components.Elster.Interfaces
{    
    /// <summary>
    /// defines the taxcase status
    /// </summary>
    public enum TaxCaseStatus
    {
        /// <summary>
        /// Used if no specific status is being requested. Should not show up in use.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Ready
        /// </summary>
        Ready,

        /// <summary>
        /// Waiting for the protocol
        /// </summary>
        WaitingForProtocol,

        /// <summary>
        /// Accepted
        /// </summary>
        Accepted,

        /// <summary>
        /// Rejected
        /// </summary>
        Rejected,
        
        /// <summary>
        /// PartiallyAccepted
        /// </summary>
        PartiallyAccepted,

        // The names the objects part (063) uses.
        Unknown = Default,
        Delayed = WaitingForProtocol
    }
}
