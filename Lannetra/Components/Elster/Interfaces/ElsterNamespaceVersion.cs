using Bridge;

namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Elster Namespace Versions
    /// </summary>
    public enum ElsterNamespaceVersion
    {
        /// <summary>
        /// Old Version (Elster11)
        /// </summary>
        [BridgeAs("ElsterNamespaceV01")]
        V01, 

        /// <summary>
        /// New Version(Elster13)
        /// </summary>
        [BridgeAs("ElsterNamespaceV11")]
        V11,

        /// <summary>
        /// Namespace version 0.5: the module is called without a namespace
        /// </summary>
        VersionZeroPointFive
    }
}
