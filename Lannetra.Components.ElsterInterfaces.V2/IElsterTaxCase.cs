namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// A tax case read from an Elster document.
    /// </summary>
    public interface IElsterTaxCase : IElsterTaxCaseBase, IElsterMain
    {
        int Code { get; }

        bool IsCorrection { get; }

        string TaxIdentNr { get; }

        ElsterTaxType TaxType { get; }

        string SerializeSending();
    }
}
