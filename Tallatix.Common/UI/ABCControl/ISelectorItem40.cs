/*
 * COM-visible dual interface for a selector item with an integer Id, display Text and an Enabled
 * flag.
 */
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(true)]
    [Guid("EC4E7648-24F6-46EC-9F48-CAF1DABC9257")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISelectorItem40
    {
        int Id { get; set; }

        string Text { get; set; }

        bool Enabled { get; set; }
    }
}
