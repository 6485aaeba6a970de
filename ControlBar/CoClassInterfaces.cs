// Coclass and event interfaces of the ControlBar type library that the interop files name and do
// not hold: each coclass interface carries the IID of its coclass's default interface; the menu
// events interface declares the events its provider adds and removes, and the menu bar coclass its
// runtime-implemented events.
namespace ControlBar
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("C092C0A1-18F9-11D4-AA9F-204C4F4F5020"), CoClass(typeof(CommandBarClass))]
    public interface CommandBar : ICommandBar
    {
    }

    [ComImport, Guid("C092C0C1-18F9-11D4-AA9F-204C4F4F5020"), CoClass(typeof(ToolBarClass))]
    public interface ToolBar : IToolBar
    {
    }

    [ComImport, Guid("C092C0B5-18F9-11D4-AA9F-204C4F4F5020"), CoClass(typeof(MenuBarClass))]
    public interface MenuBar : IMenu2, DMenuEvents_Event
    {
    }

    [ComImport, Guid("25BEBB57-3C60-11D4-9A0C-0050DA48B0F0"), CoClass(typeof(MenuItemClass))]
    public interface MenuItem : IMenuItem
    {
    }

    [ComImport, Guid("C092C0D1-18F9-11D4-AA9F-204C4F4F5020"), CoClass(typeof(CtxMenuClass))]
    public interface CtxMenu : ICtxMenu
    {
    }

    [ComImport, Guid("C092C0E1-18F9-11D4-AA9F-204C4F4F5020"), CoClass(typeof(StatusBarClass))]
    public interface StatusBar : IStatusBar
    {
    }

    [ComImport, Guid("C4E591A1-5668-11D4-B468-00105AEFBBEF"), CoClass(typeof(ProgressBarClass))]
    public interface ProgressBar : IProgress
    {
    }

    [ComImport, Guid("C4E591B1-5668-11D4-B468-00105AEFBBEF"), CoClass(typeof(AnimateClass))]
    public interface Animate : IAnimate
    {
    }

    [ComEventInterface(typeof(DMenuEvents), typeof(DMenuEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface DMenuEvents_Event
    {
        event DMenuEvents_OnInitMenuEventHandler OnInitMenu;
        event DMenuEvents_OnBeforeMenuItemChangeEventHandler OnBeforeMenuItemChange;
        event DMenuEvents_OnMenuItemChangeEventHandler OnMenuItemChange;
    }

    internal sealed partial class DMenuEvents_EventProvider
    {
        event DMenuEvents_OnInitMenuEventHandler DMenuEvents_Event.OnInitMenu
        {
            add { add_OnInitMenu(value); }
            remove { remove_OnInitMenu(value); }
        }

        event DMenuEvents_OnBeforeMenuItemChangeEventHandler DMenuEvents_Event.OnBeforeMenuItemChange
        {
            add { add_OnBeforeMenuItemChange(value); }
            remove { remove_OnBeforeMenuItemChange(value); }
        }

        event DMenuEvents_OnMenuItemChangeEventHandler DMenuEvents_Event.OnMenuItemChange
        {
            add { add_OnMenuItemChange(value); }
            remove { remove_OnMenuItemChange(value); }
        }
    }

    public partial class MenuBarClass
    {
        public virtual extern event DMenuEvents_OnInitMenuEventHandler OnInitMenu;
        public virtual extern event DMenuEvents_OnBeforeMenuItemChangeEventHandler OnBeforeMenuItemChange;
        public virtual extern event DMenuEvents_OnMenuItemChangeEventHandler OnMenuItemChange;
    }
}
