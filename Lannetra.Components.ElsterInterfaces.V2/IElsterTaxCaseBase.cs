namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Tax number and year of a tax case or of one of its data items.
    /// </summary>
    public interface IElsterTaxCaseBase
    {
        string TaxNr { get; }

        int Year { get; }
    }
}
