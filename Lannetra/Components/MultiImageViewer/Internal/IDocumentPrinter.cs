using System.Drawing.Printing;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    /// <summary>
    /// Prints a viewer's print document; hasPages offers a page range.
    /// </summary>
    public interface IDocumentPrinter
    {
        void Print(PrintDocument document, bool hasPages);
    }
}
