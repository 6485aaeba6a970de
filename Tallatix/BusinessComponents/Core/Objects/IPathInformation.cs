namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Parametric access to path information
    /// </summary>
    public interface IPathInformation
    {
        /// <summary>
        /// Paths are strings indexed by PathParameter.
        /// </summary>
        string this[PathParameter parameter] { get; set; }
    }
}
