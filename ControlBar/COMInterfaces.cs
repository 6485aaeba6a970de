/*
 * Declares the managed view of a COM control-bar library, so .NET code can create and drive its
 * menu bar, menu items, toolbar, progress and status-bar objects. Every type carries ComImport, so
 * no member has a managed body. The runtime forwards each extern call to the COM object behind it,
 * marshalling strings as BSTRs, object arguments as VARIANTs and handle arguments by reference.
 * The two coclasses, MenuItemClass and MenuBarClass, are bound to CLSIDs by their GUIDs and do
 * their work through IUnknown-based interfaces, whose IIDs and member order must match the native
 * vtables. AddItem on a bar or an item hands back a MenuItem, which accepts further AddItem calls.
 */
namespace ControlBar {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Coclass for a menu item. With ComImport and this GUID, creating it with new asks COM for the
    /// object registered under that CLSID, and the runtime supplies every extern member.
    /// ClassInterfaceType.None means no class interface is built from these members, so callers
    /// reach the object only through the interfaces the class lists.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("25BEBB58-3C60-11D4-9A0C-0050DA48B0F0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class MenuItemClass : IMenuItem, MenuItem {
        
        /// <summary>
        /// Label and MsgText are marshalled as BSTRs, and hbmp is passed as a pointer to a
        /// _userHBITMAP variable, so callers need a variable, not a value. In marks all four
        /// arguments as input only. The returned interface pointer is wrapped as a MenuItem, so the
        /// result can take its own AddItem calls. ComAliasName only records the type-library names
        /// UINT and wireHBITMAP; it does not change marshalling.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MenuItem AddItem([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Label, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgText, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.wireHBITMAP")] [System.Runtime.InteropServices.InAttribute()] ref _userHBITMAP hbmp);
        
        /// <summary>
        /// Takes no argument, unlike the menu-level Remove(uint Id), so it acts on the item this
        /// wrapper refers to.
        /// </summary>
        public virtual extern void Remove();
        
        public virtual extern void CancelEvent();
    }
    
    /// <summary>
    /// Sequential layout with Pack=4 puts x at byte offset 0 and y at offset 4, giving an 8-byte
    /// struct laid out like the Win32 POINT. Reordering or retyping the fields would change what
    /// native code reads. FHidden only hides the type from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public struct POINT {
        
        public int x;
        
        public int y;
    }
    
    /// <summary>
    /// Vtable-bound menu interface (InterfaceIsIUnknown), so declaration order must match the
    /// native interface exactly. Inserting or moving a member shifts every later slot and makes
    /// calls land on the wrong native method. It derives from IMenu, but COM interop does not lay
    /// base-interface members into a derived vtable. That is why AddItem, item, Remove, CancelEvent
    /// and TbVisible appear again here, ahead of the members IMenu lacks.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C092C0B5-18F9-11D4-AA9F-204C4F4F5020")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IMenu2 : IMenu {
        
        /// <summary>
        /// The extra ushort entry comes first and is passed by value. The remaining arguments match
        /// IMenuItem.AddItem and are marshalled the same way: BSTR strings and a pointer to hbmp.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MenuItem AddItem([System.Runtime.InteropServices.InAttribute()] ushort entry, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Label, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgText, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.wireHBITMAP")] [System.Runtime.InteropServices.InAttribute()] ref _userHBITMAP hbmp);
        
        /// <summary>
        /// Takes a UINT Id of the same alias type that AddItem accepts and returns the native
        /// interface pointer wrapped as a MenuItem.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MenuItem item([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id);
        
        void Remove([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id);
        
        void CancelEvent();
        
        /// <summary>
        /// Typed as int because the native type is BOOL. Treat any nonzero value as true and 0 as
        /// false rather than comparing with 1, and write 0 or 1. The two accessors fill two vtable
        /// slots in their declared order, get before set.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        int TbVisible {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            get;
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Both arguments and the result are marshalled as VARIANTs. Callers pass boxed numbers,
        /// strings or COM objects and get back an object that may need unboxing or a cast. Which
        /// values are accepted is decided by the native object, not by this declaration.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Command([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object var1, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object var2);
        
        /// <summary>
        /// what goes in as a VARIANT, and the VARIANT result comes back converted to object.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetParam([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object what);
        
        /// <summary>
        /// Both what and Param are marshalled as VARIANTs, like GetParam's argument. Nothing is
        /// returned, so failures surface only as a COMException raised from the native HRESULT.
        /// </summary>
        void SetParam(
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object what, 
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Param);
    }
    
    /// <summary>
    /// Per-item interface with three vtable slots in this order. Unlike IMenu2, it has no item
    /// lookup, and its Remove takes no Id.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("25BEBB57-3C60-11D4-9A0C-0050DA48B0F0")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IMenuItem {
        
        /// <summary>
        /// MenuItemClass.AddItem implements this slot with the same marshalling.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MenuItem AddItem([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Label, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgText, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.wireHBITMAP")] [System.Runtime.InteropServices.InAttribute()] ref _userHBITMAP hbmp);
        
        void Remove();
        
        void CancelEvent();
    }
    
    [System.Runtime.InteropServices.GuidAttribute("C092C0B0-18F9-11D4-AA9F-204C4F4F5020")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("ControlBar.DMenuEvents\x00\x00")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class MenuBarClass : IMenu2, MenuBar, DMenuEvents_Event, IMenuBar, IOleMenuBar, IMenu {
        
        /// <summary>
        /// MenuBarClass is the menu-bar coclass. It implements IMenu2, IMenuBar, IOleMenuBar and
        /// IMenu, and raises .NET events through DMenuEvents_Event. Its ComSourceInterfaces string
        /// names ControlBar.DMenuEvents as the event source, in the null-separated list form that
        /// attribute takes. With ClassInterfaceType.None, member order inside the class defines no
        /// vtable; only the interfaces do. This public AddItem serves calls on a MenuBarClass or
        /// IMenu2 reference.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MenuItem AddItem([System.Runtime.InteropServices.InAttribute()] ushort entry, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Label, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgText, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.wireHBITMAP")] [System.Runtime.InteropServices.InAttribute()] ref _userHBITMAP hbmp);
        
        /// <summary>
        /// Implements IMenu2.item. Calls through an IMenu reference bind instead to the explicit
        /// IMenu.item further down.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MenuItem item([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id);
        
        public virtual extern void Remove([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id);
        
        /// <summary>
        /// Implements IMenu2.TbVisible, with the same BOOL-as-int rule: nonzero means true.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        public virtual extern int TbVisible {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            get;
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        public virtual extern void CancelEvent();
        
        /// <summary>
        /// Implements IMenu2.Command. Arguments and result cross as VARIANTs, as described on the
        /// interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Command([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object var1, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object var2);
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetParam([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object what);
        
        public virtual extern void SetParam(
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object what, 
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Param);
        
        /// <summary>
        /// Implements IMenuBar.ToggleMenu. Both UINT arguments are passed by value.
        /// </summary>
        public virtual extern void ToggleMenu(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrMenu, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrToolbar);
        
        /// <summary>
        /// sz is passed by reference as a pointer to a SIZE, so the caller must supply a SIZE
        /// variable. In keeps it input only.
        /// </summary>
        public virtual extern void SetMenuBarImage(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrIcon, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.SIZE")] [System.Runtime.InteropServices.InAttribute()] ref SIZE sz);
        
        /// <summary>
        /// Implements IOleMenuBar.LabelCntMenu. The HMENU__ argument is passed by reference, so
        /// callers hand over a variable.
        /// </summary>
        public virtual extern void LabelCntMenu([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu);
        
        /// <summary>
        /// Every handle argument and ptbData is passed by reference, so each must be a variable of
        /// type HWND__, HMENU__, tbData_t or HIMAGELIST__. idrToolbar alone goes by value. himl is
        /// marked Optional in metadata. The native side reads the arguments by position, so their
        /// order must match IOleMenuBar.
        /// </summary>
        public virtual extern void ToggleOleMenu(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HWND")] [System.Runtime.InteropServices.InAttribute()] ref HWND__ hWndServer, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hOleMenu, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrToolbar, 
                        [System.Runtime.InteropServices.InAttribute()] ref tbData_t ptbData, 
                        [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HIMAGELIST")] [System.Runtime.InteropServices.InAttribute()] ref HIMAGELIST__ himl);
        
        /// <summary>
        /// The HICON__ and the SIZE are both passed by reference, as input-only pointers.
        /// </summary>
        public virtual extern void SetOleMenuBarImage(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HICON")] [System.Runtime.InteropServices.InAttribute()] ref HICON__ HICON, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.SIZE")] [System.Runtime.InteropServices.InAttribute()] ref SIZE sz);
        
        /// <summary>
        /// Implements IOleMenuBar.SetCntMenu. ReleaseCntMenu below has the same signature and takes
        /// the same HMENU__ by reference.
        /// </summary>
        public virtual extern void SetCntMenu([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu);
        
        public virtual extern void ReleaseCntMenu([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu);
        
        /// <summary>
        /// Explicit IMenu implementations. IMenu declares members with the same signatures as
        /// IMenu2, so these separate extern members bind calls made through an IMenu reference.
        /// Calls on a MenuBarClass or IMenu2 reference bind to the public members above. Removing
        /// these would leave IMenu's slots mapped to the public members.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern MenuItem ControlBar.IMenu.AddItem([System.Runtime.InteropServices.InAttribute()] ushort entry, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Label, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgText, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.wireHBITMAP")] [System.Runtime.InteropServices.InAttribute()] ref _userHBITMAP hbmp);
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern MenuItem ControlBar.IMenu.item([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id);
        
        extern void ControlBar.IMenu.Remove([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Id);
        
        extern void ControlBar.IMenu.CancelEvent();
        
        /// <summary>
        /// Explicit IMenu.TbVisible, with the same BOOL-as-int convention and get-then-set accessor
        /// order as the public property.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        extern int ControlBar.IMenu.TbVisible {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            get;
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Two-slot vtable interface; MenuBarClass implements both members publicly.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C092C0B1-18F9-11D4-AA9F-204C4F4F5020")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IMenuBar {
        
        /// <summary>
        /// idrMenu and idrToolbar are UINT values passed by value. Their order must match the
        /// native slot signature.
        /// </summary>
        void ToggleMenu(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrMenu, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrToolbar);
        
        void SetMenuBarImage(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrIcon, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.SIZE")] [System.Runtime.InteropServices.InAttribute()] ref SIZE sz);
    }
    
    /// <summary>
    /// Five-slot vtable interface whose members take native handles by reference. MenuBarClass
    /// implements each member publicly, in this same order.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C092C0B2-18F9-11D4-AA9F-204C4F4F5020")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IOleMenuBar {
        
        void LabelCntMenu([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu);
        
        /// <summary>
        /// Same argument list as MenuBarClass.ToggleOleMenu. Any change here must be mirrored
        /// there, since the class member implements this slot.
        /// </summary>
        void ToggleOleMenu(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HWND")] [System.Runtime.InteropServices.InAttribute()] ref HWND__ hWndServer, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hOleMenu, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idrToolbar, 
                        [System.Runtime.InteropServices.InAttribute()] ref tbData_t ptbData, 
                        [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HIMAGELIST")] [System.Runtime.InteropServices.InAttribute()] ref HIMAGELIST__ himl);
        
        void SetOleMenuBarImage(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HICON")] [System.Runtime.InteropServices.InAttribute()] ref HICON__ HICON, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.SIZE")] [System.Runtime.InteropServices.InAttribute()] ref SIZE sz);
        
        void SetCntMenu([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu);
        
        void ReleaseCntMenu([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HMENU")] [System.Runtime.InteropServices.InAttribute()] ref HMENU__ hCntMenu);
    }
    
    /// <summary>
    /// Toolbar interface whose state is addressed per button. Each get_/set_ pair is a native
    /// property indexed by idButton, and SpecialName marks the methods as accessors. No C# property
    /// wraps them, so callers invoke them as methods, e.g. set_Checked(id, 1). Each pair must stay
    /// adjacent, getter first, to keep vtable slots aligned.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C092C0C1-18F9-11D4-AA9F-204C4F4F5020")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IToolBar {
        
        /// <summary>
        /// Returns a BOOL as int, so test the result against zero rather than against 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        int get_Checked([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton);
        
        /// <summary>
        /// pVal is a BOOL as int: pass 0 to clear and a nonzero value, normally 1, to set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Checked([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")] [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        int get_Pressed([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Pressed([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")] [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        int get_Hidden([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Hidden([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")] [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        /// <summary>
        /// Returns the button's label as a BSTR converted to a managed string. set_Label sends pVal
        /// back as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Label([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Label([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idButton, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Indexed by the position nIndex rather than by idButton. The UINT it returns has the same
        /// alias type as the idButton values the other accessors take.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")]
        uint get_CmdID([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint nIndex);
    }
    
    /// <summary>
    /// Progress interface in which range bounds and increments are all unsigned 32-bit values. No
    /// negative step can be expressed through these signatures.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("C4E591A1-5668-11D4-B468-00105AEFBBEF")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IProgress {
        
        /// <summary>
        /// Min and Max are passed by value in this order.
        /// </summary>
        void SetRange(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Min, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Max);
        
        /// <summary>
        /// Both bounds come back through out parameters, so they hold the native values only after
        /// the call returns without an exception.
        /// </summary>
        void GetRange(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] out uint pMin, 
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] out uint pMax);
        
        /// <summary>
        /// Inc is a uint, so a negative int must not be cast in. For example, -1 cast to uint
        /// arrives as 4294967295.
        /// </summary>
        void DeltaPos([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint Inc);
        
        void StepIt();
    }
    
    /// <summary>
    /// Status-bar interface addressed by pane. Label and Border use the same SpecialName get_/set_
    /// scheme as IToolBar, keyed by idPane, and get_CmdID is keyed by position. These are followed
    /// by message-text, indicator and control members. Every slot must keep this order.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C092C0E1-18F9-11D4-AA9F-204C4F4F5020")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IStatusBar {
        
        /// <summary>
        /// Reads the pane text as a BSTR. set_Label writes pVal back the same way.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Label([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idPane);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Label([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idPane, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Border state is a BOOL as int: nonzero means set. Write it with set_Border using 0 or 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        int get_Border([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idPane);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Border([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint idPane, [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")] [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")]
        uint get_CmdID([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] uint nIndex);
        
        /// <summary>
        /// MsgText is marshalled as a BSTR, as input only.
        /// </summary>
        void SetMessageText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgText);
        
        /// <summary>
        /// indicators is a ref uint, so the native side receives a pointer to a single uint
        /// variable. The second argument is a 16-bit short that happens to be named SIZE; it is not
        /// the SIZE struct used by the menu-bar image methods.
        /// </summary>
        void SetIndicators(
                        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] [System.Runtime.InteropServices.InAttribute()] ref uint indicators, 
                        [System.Runtime.InteropServices.InAttribute()] short SIZE);
        
        /// <summary>
        /// Returns the pane's control as a raw IUnknown wrapped in object. Casting it to an
        /// interface makes the runtime call QueryInterface for that IID, and the cast throws
        /// InvalidCastException if the object does not support it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object get_Control([System.Runtime.InteropServices.InAttribute()] SBPane Pane);
        
        /// <summary>
        /// SaveMessageText and RestoreMessageText both take no arguments, so any text they keep is
        /// held by the native status bar between the two calls.
        /// </summary>
        void SaveMessageText();
        
        void RestoreMessageText();
    }
}
