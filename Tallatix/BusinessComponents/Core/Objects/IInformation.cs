/*
 * Groups session settings: options, paths, application name and database details, each keyed by an
 * enum.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Interface for information access.
    /// </summary>
    public interface IInformation
    {
        IOptions Options { get; }
        IPathInformation Paths { get; }
        string ApplicationName { get; set; }
        IDatabaseInformation DatabaseInformation { get; }
    }
}
