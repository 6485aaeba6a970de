// Interfaces of the SysaLor type library that the interop files name and do not hold: the common
// base of the command bars (no member of it is called or implemented here), the tool bar's
// coclass interface with the IID of its default interface, and the event interface with the events
// its provider adds and removes; the coclass gets its runtime-implemented events.
namespace SysaLor
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("4E03AB20-A22D-4741-A959-274492049EEC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IXTCommandBar
    {
    }

    [ComImport, Guid("4E03ABA0-A22D-4741-A959-274492049EEC"), CoClass(typeof(XTToolBarClass))]
    public interface XTToolBar : IXTToolBar2, DToolBarEvents_Event
    {
    }

    [ComEventInterface(typeof(DToolBarEvents), typeof(DToolBarEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface DToolBarEvents_Event
    {
        event DToolBarEvents_OnCommandEventHandler OnCommand;
        event DToolBarEvents_OnUpdateCommandEventHandler OnUpdateCommand;
    }

    internal sealed partial class DToolBarEvents_EventProvider
    {
        event DToolBarEvents_OnCommandEventHandler DToolBarEvents_Event.OnCommand
        {
            add { add_OnCommand(value); }
            remove { remove_OnCommand(value); }
        }

        event DToolBarEvents_OnUpdateCommandEventHandler DToolBarEvents_Event.OnUpdateCommand
        {
            add { add_OnUpdateCommand(value); }
            remove { remove_OnUpdateCommand(value); }
        }
    }

    public partial class XTToolBarClass
    {
        public virtual extern event DToolBarEvents_OnCommandEventHandler OnCommand;
        public virtual extern event DToolBarEvents_OnUpdateCommandEventHandler OnUpdateCommand;
    }
}
