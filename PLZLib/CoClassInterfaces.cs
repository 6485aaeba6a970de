// Coclass and event interfaces of the PLZLib type library that the interop files name and do not
// hold: the coclass interface carries the IID of the default interface, the event interface
// declares the event its provider adds and removes, and the coclass its runtime-implemented event.
namespace PLZLib {
    using System.Runtime.InteropServices;

    [ComImport, Guid("FD22B7C4-291D-4486-B631-47D150B3DFC7"), CoClass(typeof(PlzClass))]
    public interface Plz : _DPLZ, _DPLZEvents_Event {
    }

    [ComEventInterface(typeof(_DPLZEvents), typeof(_DPLZEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DPLZEvents_Event {
        event _DPLZEvents_PlzDialogButtonPressedEventHandler PlzDialogButtonPressed;
    }

    internal sealed partial class _DPLZEvents_EventProvider {
        event _DPLZEvents_PlzDialogButtonPressedEventHandler _DPLZEvents_Event.PlzDialogButtonPressed {
            add { add_PlzDialogButtonPressed(value); }
            remove { remove_PlzDialogButtonPressed(value); }
        }
    }

    public partial class PlzClass {
        public virtual extern event _DPLZEvents_PlzDialogButtonPressedEventHandler PlzDialogButtonPressed;
    }
}
