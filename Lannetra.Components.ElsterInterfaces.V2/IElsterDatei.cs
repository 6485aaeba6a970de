namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Datei element of the TransferHeader.
    /// </summary>
    public interface IElsterDatei
    {
        object Verschluesselung { get; }

        object Kompression { get; }

        IElsterErstellung Erstellung { get; }
    }
}
