namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Parametric access to the database informations.
    /// </summary>
    public interface IDatabaseInformation
    {
        /// <summary>
        /// Database settings are looked up by parameter rather than through fixed properties, and
        /// the indexer can also set them.
        /// </summary>
        string this[DatabaseInformationParameter parameter] { get; set; }
    }
}
