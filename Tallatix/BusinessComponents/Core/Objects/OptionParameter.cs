namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Parameters for ISessionInstance.Options.
    /// </summary>
    public enum OptionParameter
    {
        /// <summary>
        /// LFO: License For One user (Einzelplatzversion)
        /// </summary>
        LFO,
        /// <summary>
        /// Demo (company without rights)
        /// </summary>
        Demo,
        /// <summary>
        /// Plus (plus-extension activated)
        /// </summary>
        Plus,
        /// <summary>
        /// Update
        /// </summary>
        Update
    }
}
