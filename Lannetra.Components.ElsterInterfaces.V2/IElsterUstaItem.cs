namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// The Steuerfall item of an USt-VA.
    /// </summary>
    public interface IElsterUstaItem
    {
        int Year { get; }

        bool IsCorrection { get; }

        string TaxNr { get; }
    }
}
