namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// The data provider (Datenlieferant) of a sending.
    /// </summary>
    public interface IProviderInfo
    {
        bool TestmerkerSetByApp { get; set; }

        IElsterDataSupplier ElsterDataSupplier { get; set; }
    }
}
