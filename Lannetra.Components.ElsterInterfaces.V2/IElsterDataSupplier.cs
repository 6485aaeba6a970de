namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Data supplier; its ToString() is the Datenlieferant text of the header.
    /// </summary>
    public interface IElsterDataSupplier
    {
    }
}
