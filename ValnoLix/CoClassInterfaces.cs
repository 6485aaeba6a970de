// Coclass and event interfaces of the ValnoLix type library that the interop files name and do
// not hold: the coclass interfaces carry the IID of their default interface, the event interface
// declares the events its provider adds and removes, and the control coclass its runtime-implemented
// events.
namespace ValnoLix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("22B130A5-9C04-47E9-B489-1580ED109B65"), CoClass(typeof(KontoItemClass))]
    public interface KontoItem : IKontoItem
    {
    }

    [ComImport, Guid("61C090B4-450E-4A7C-A57E-D6A41A1859BD"), CoClass(typeof(ValnoLixClass))]
    public interface ValnoLix : IValreLixList, IValreLixListEvents_Event
    {
    }

    [ComEventInterface(typeof(IValreLixListEvents), typeof(IValreLixListEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IValreLixListEvents_Event
    {
        event IValreLixListEvents_KontoSelChangeEventHandler KontoSelChange;
        event IValreLixListEvents_RButtonClickEventHandler RButtonClick;
        event IValreLixListEvents_KontoDblClkEventHandler KontoDblClk;
    }

    internal sealed partial class IValreLixListEvents_EventProvider
    {
        event IValreLixListEvents_KontoSelChangeEventHandler IValreLixListEvents_Event.KontoSelChange
        {
            add { add_KontoSelChange(value); }
            remove { remove_KontoSelChange(value); }
        }

        event IValreLixListEvents_RButtonClickEventHandler IValreLixListEvents_Event.RButtonClick
        {
            add { add_RButtonClick(value); }
            remove { remove_RButtonClick(value); }
        }

        event IValreLixListEvents_KontoDblClkEventHandler IValreLixListEvents_Event.KontoDblClk
        {
            add { add_KontoDblClk(value); }
            remove { remove_KontoDblClk(value); }
        }
    }

    public partial class ValnoLixClass
    {
        public virtual extern event IValreLixListEvents_KontoSelChangeEventHandler KontoSelChange;
        public virtual extern event IValreLixListEvents_RButtonClickEventHandler RButtonClick;
        public virtual extern event IValreLixListEvents_KontoDblClkEventHandler KontoDblClk;

        public virtual extern bool fSendSelMsg
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
        }
    }
}
