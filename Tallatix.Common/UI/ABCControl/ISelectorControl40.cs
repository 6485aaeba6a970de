/*
 * Defines the COM-visible contract of a selector control: colours and fonts for normal and
 * selected items, spacing, navigation colours, optimal size queries, selection by int and item
 * management through SelectorItem40 objects. It inherits the untyped IList members, so COM and
 * .NET callers can also treat the control as a plain list. Being a dual interface with a fixed
 * Guid, its member order defines the vtable layout that compiled COM clients rely on.
 */
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(true)]
    [Guid("A084313D-EF78-4A1D-A0EF-FDF914CDB843")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISelectorControl40
        : IList // ATTENTION don't change this without updating ABCControl40 class and vice versa
    {
        Color BackColor { get; set; }
        Color SelectedBackColor { get; set; }
        Color ForeColor { get; set; }
        Color SelectedForeColor { get; set; }
        Font Font { get; set; }
        Font SelectedFont { get; set; }
        int Spacing { get; set; }
        int OptimalHeight { get; }
        int SelectedItem { get; set; }
        /// <summary>
        /// Items can be added and removed as SelectorItem40 objects or by position, alongside the
        /// untyped IList members inherited from the base interface.
        /// </summary>
        void AddSelectorItem(SelectorItem40 item);
        void RemoveSelectorItem(SelectorItem40 item);
        void RemoveSelectorItemAt(int index);
        SelectorItem40 GetSelectorControlItem(int index);
        void Initialize(int fixedWith, bool hasNavigationButtons, bool navigationHasFirstLast);
        Color NavigationBackColor { get; set; }
        Color NavigationUnderMouseColor { get; set; }
        int OptimalWidth { get; }
    }
}
