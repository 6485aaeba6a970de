namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// The data provider's contact data. Inherits from INameAdress.
    /// </summary>
    public interface IDatenBereitsteller : INameAdress
    {
        /// <summary>
        /// Specifies whether the Person forwarding the tax case is a company
        /// or a single person.
        /// </summary>
        bool ProviderIsCompany { get; set; }
    }
}
