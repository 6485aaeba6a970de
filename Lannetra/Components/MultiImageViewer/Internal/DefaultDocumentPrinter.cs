/*
 * Shows the standard print dialog for a document and prints only when the user confirms.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    public class DefaultDocumentPrinter : IDocumentPrinter
    {
        public void Print(PrintDocument document, bool hasPages)
        {
            var dlg = new PrintDialog();
            dlg.Document = document;
            dlg.ShowNetwork = true;
            dlg.ShowHelp = false;
            dlg.AllowSelection = false;
            dlg.AllowCurrentPage = true;
            dlg.AllowPrintToFile = true;
            // The page-range option is offered only when the caller says the document has pages.
            dlg.AllowSomePages = hasPages;
            dlg.AllowPrintToFile = true;
            // If the dialog is cancelled, nothing is printed.
            if (dlg.ShowDialog().Equals(DialogResult.OK))
            {
                document.Print();
            }
        }
    }
}
