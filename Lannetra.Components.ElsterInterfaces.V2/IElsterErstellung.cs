namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Erstellung of the Datei element.
    /// </summary>
    public interface IElsterErstellung
    {
        IElsterEric Eric { get; }
    }
}
