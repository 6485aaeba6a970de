namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Tax case with a pdf protocol
    /// </summary>
    public interface ILstaTaxCase : ITaxCase
    {
        /// <summary>
        /// returns the pdf protocoll
        /// </summary>
        string PdfProtocol { get; set; }
    }
}
