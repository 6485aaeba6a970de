/*
 * Extends the selector control contract with Grouped, ShowNonAlphaSelector, a header text and
 * visibility flag, item access by index, and a size query for an available width. It is exposed to
 * COM as a dual interface, so its vtable slots follow the member declaration order.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(true)]
    [Guid("9C648986-4DD4-421B-A9FB-259AF6BA9B4B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IABCControl40
        : ISelectorControl40
    {
        bool Grouped { get; set; }
        bool ShowNonAlphaSelector { get; set; }
        SelectorItem40 GetABCControlItem(int index);
        void SetHeader(string header);
        bool ShowHeader { get; set; }
        IABCControl40Size CalculateDimensionForWidth(int availableWidth);
    }
}
