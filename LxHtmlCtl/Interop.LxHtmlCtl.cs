#pragma warning disable 1591

namespace LxHtmlCtl
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport and the Guid mark the type as one that is defined in COM rather than in .NET, and
    /// the Guid is what identifies it. InterfaceIsIDispatch means no vtable slots follow
    /// IDispatch's own, which is why reordering or inserting methods here changes nothing at run
    /// time. Changing a DispId does matter, because it silently stops that handler from being
    /// reached.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("ab8a251f-ee09-4860-99d1-7d3b75a686b6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DLxHtmlControlEvents
    {
        /// <summary>
        /// The two reserved arguments are marshaled as plain IUnknown and IDispatch references and
        /// can arrive as null. Whatever int the handler leaves in phres is copied back to the
        /// caller when the method returns.
        /// </summary>
        [PreserveSig]
        [DispId(4097)]
        void ShowContextMenu([In] int dwID, [In] int x, [In] int y, [In][MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [In][MarshalAs(UnmanagedType.IDispatch)] object pdispReserved, [Out][In] ref int phres);
        /// <summary>
        /// Both flag values come in holding the source's current settings and are read back
        /// afterwards, so a handler that leaves them untouched passes them through unchanged.
        /// </summary>
        [PreserveSig]
        [DispId(4098)]
        void GetHostInfo([In][Out] ref int pdwFlags, [In][Out] ref int pdwDoubleClick, [In][Out] ref int phres);
        [PreserveSig]
        [DispId(4099)]
        void ShowUI([In] int dwID, [In][MarshalAs(UnmanagedType.IUnknown)] object pActiveObject, [In][MarshalAs(UnmanagedType.IUnknown)] object pCommandTarget, [In][MarshalAs(UnmanagedType.IUnknown)] object pFrame, [In][MarshalAs(UnmanagedType.IUnknown)] object pDoc, [Out][In] ref int phres);
        /// <summary>
        /// HideUI and UpdateUI take no parameters, so a handler has no way to report a result to
        /// the source for these two.
        /// </summary>
        [PreserveSig]
        [DispId(4100)]
        void HideUI();
        [PreserveSig]
        [DispId(4101)]
        void UpdateUI();
        [PreserveSig]
        [DispId(4102)]
        void EnableModeless([In] bool fEnable);
        [PreserveSig]
        [DispId(4103)]
        void OnDocWindowActivate([In] bool fActivate);
        [PreserveSig]
        [DispId(4104)]
        void OnFrameWindowActivate([In] bool fActivate);
        [PreserveSig]
        [DispId(4105)]
        void ResizeBorder([In] int left, [In] int top, [In] int right, [In] int bottom, [In][MarshalAs(UnmanagedType.IUnknown)] object pUIWindow, [In] bool fFrameWindow);
        /// <summary>
        /// The window handle and the message arguments are declared as 32-bit ints, and the command
        /// group arrives as a BSTR converted to a managed string.
        /// </summary>
        [PreserveSig]
        [DispId(4106)]
        void TranslateAccelerator([In] int hwnd, [In] int nMessage, [In] int wParam, [In] int lParam, [In][MarshalAs(UnmanagedType.BStr)] string bstrGuidCmdGroup, [In] int nCmdID, [Out][In] ref int phres);
        /// <summary>
        /// The marshaler copies the managed string into a newly allocated BSTR, and the caller
        /// becomes its owner. A null string goes back as a null BSTR.
        /// </summary>
        [PreserveSig]
        [DispId(4107)]
        void GetOptionKeyPath([MarshalAs(UnmanagedType.BStr)] out string pbstrKey, [In] int dw, [Out][In] ref int phres);
        /// <summary>
        /// An object returned through the out parameter is handed to the caller as an IUnknown
        /// pointer that carries its own reference. Returning null yields a null pointer.
        /// </summary>
        [PreserveSig]
        [DispId(4108)]
        void GetDropTarget([In][MarshalAs(UnmanagedType.IUnknown)] object pDropTarget, [MarshalAs(UnmanagedType.IUnknown)] out object ppDropTarget, [Out][In] ref int phres);
        /// <summary>
        /// The object returned here is exposed to the caller through IDispatch, so its members are
        /// reached only by late binding.
        /// </summary>
        [PreserveSig]
        [DispId(4109)]
        void GetExternal([MarshalAs(UnmanagedType.IDispatch)] out object ppDispatch, [Out][In] ref int phres);
        /// <summary>
        /// The URL comes in as a BSTR, and any string assigned to pbstrURLOut is copied into a new
        /// BSTR that the caller owns.
        /// </summary>
        [PreserveSig]
        [DispId(4110)]
        void TranslateUrl([In] int dwTranslate, [In][MarshalAs(UnmanagedType.BStr)] string bstrURLIn, [MarshalAs(UnmanagedType.BStr)] out string pbstrURLOut, [Out][In] ref int phres);
        [PreserveSig]
        [DispId(4111)]
        void FilterDataObject([In][MarshalAs(UnmanagedType.IUnknown)] object pDO, [MarshalAs(UnmanagedType.IUnknown)] out object ppDORet, [Out][In] ref int phres);
        /// <summary>
        /// uCommand is unsigned, so values with the high bit set arrive as large positive numbers
        /// rather than negative ones.
        /// </summary>
        [PreserveSig]
        [DispId(8193)]
        void ShowHelp([In] int hwnd, [In][MarshalAs(UnmanagedType.BStr)] string bstrHelpFile, [In] uint uCommand, [In] int dwData, [In] int xMouse, [In] int yMouse, [In][MarshalAs(UnmanagedType.IDispatch)] object pDispatchObjectHit, [Out][In] ref int phres);
        /// <summary>
        /// ComAliasName only records the type name from the type library; marshaling follows the
        /// declared int, so plResult carries 32 bits.
        /// </summary>
        [PreserveSig]
        [DispId(8194)]
        void ShowMessage([In] int hwnd, [In][MarshalAs(UnmanagedType.BStr)] string bstrText, [In][MarshalAs(UnmanagedType.BStr)] string bstrCaption, [In] int dwType, [In][MarshalAs(UnmanagedType.BStr)] string bstrHelpFile, [In] int dwHelpContext, [ComAliasName("LxHtmlCtl.LONG_PTR")] out int plResult, [Out][In] ref int phres);
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT, and ref makes each one a
        /// pointer to a VARIANT. Each argument therefore arrives as whatever managed value the
        /// VARIANT holds, such as a string or an array. Setting Cancel to true sends that value
        /// back to the source.
        /// </summary>
        [PreserveSig]
        [DispId(12289)]
        void OnBeforeNavigate2([In][MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In][MarshalAs(UnmanagedType.Struct)] ref object URL, [In][MarshalAs(UnmanagedType.Struct)] ref object Flags, [In][MarshalAs(UnmanagedType.Struct)] ref object TargetFrameName, [In][MarshalAs(UnmanagedType.Struct)] ref object PostData, [In][MarshalAs(UnmanagedType.Struct)] ref object Headers, [In][Out] ref bool Cancel);
        /// <summary>
        /// Both sizes arrive in, and whatever values the handler leaves in cx and cy are read back
        /// by the source.
        /// </summary>
        [PreserveSig]
        [DispId(12290)]
        void OnClientToHostWindow([In][Out] ref int cx, [In][Out] ref int cy);
        [PreserveSig]
        [DispId(12291)]
        void OnCommandStateChange([In] int Command, [In] bool Enable);
        /// <summary>
        /// TopLevelFrame has no direction attribute, and a by-value parameter defaults to in-only,
        /// so it is read by the handler and never returned.
        /// </summary>
        [PreserveSig]
        [DispId(12292)]
        void OnDocumentComplete([In][MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In][MarshalAs(UnmanagedType.Struct)] ref object URL, bool TopLevelFrame);
        [PreserveSig]
        [DispId(12293)]
        void OnDownloadBegin();
        [PreserveSig]
        [DispId(12294)]
        void OnDownloadComplete();
        [PreserveSig]
        [DispId(12295)]
        void OnFileDownload([In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(12296)]
        void OnNavigateComplete2([In][MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In][MarshalAs(UnmanagedType.Struct)] ref object URL);
        [PreserveSig]
        [DispId(12297)]
        void OnNavigateError([In][MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In][MarshalAs(UnmanagedType.Struct)] ref object URL, [In][MarshalAs(UnmanagedType.Struct)] ref object TargetFrameName, [In][MarshalAs(UnmanagedType.Struct)] ref object StatusCode, [In][Out] ref bool Cancel);
        /// <summary>
        /// ppDisp is in/out, so a handler can assign its own IDispatch object for the source to
        /// use, or leave the incoming value as it is. Cancel is returned the same way.
        /// </summary>
        [PreserveSig]
        [DispId(12298)]
        void OnNewWindow2([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(12299)]
        void OnFullScreen([In] bool FullScreen);
        [PreserveSig]
        [DispId(12300)]
        void OnMenuBar([In] bool MenuBar);
        [PreserveSig]
        [DispId(12301)]
        void OnQuit();
        [PreserveSig]
        [DispId(12302)]
        void OnStatusBar([In] bool StatusBar);
        [PreserveSig]
        [DispId(12303)]
        void OnTheaterMode([In] bool TheaterMode);
        [PreserveSig]
        [DispId(12304)]
        void OnToolBar([In] bool ToolBar);
        [PreserveSig]
        [DispId(12305)]
        void OnVisible([In] bool Visible);
        [PreserveSig]
        [DispId(12306)]
        void OnPrivacyImpactedStateChange([In] bool PrivacyImpacted);
        /// <summary>
        /// Both values are plain ints. A handler that turns them into a ratio has to check
        /// ProgressMax for zero first; for example, 50 and 200 give 25 percent.
        /// </summary>
        [PreserveSig]
        [DispId(12307)]
        void OnProgressChange([In] int Progress, [In] int ProgressMax);
        [PreserveSig]
        [DispId(12308)]
        void OnWBPropertyChange([In][MarshalAs(UnmanagedType.BStr)] string szProperty);
        [PreserveSig]
        [DispId(12309)]
        void OnStatusTextChange([In][MarshalAs(UnmanagedType.BStr)] string Text);
        [PreserveSig]
        [DispId(12310)]
        void OnTitleChange([In][MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// IsChildWindow is input only, and Cancel is the only value that flows back.
        /// </summary>
        [PreserveSig]
        [DispId(12311)]
        void OnWindowClosing([In] bool IsChildWindow, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(12312)]
        void OnWindowSetHeight([In] int Height);
        [PreserveSig]
        [DispId(12313)]
        void OnWindowSetLeft([In] int left);
        [PreserveSig]
        [DispId(12314)]
        void OnWindowSetResizable([In] bool Resizable);
        [PreserveSig]
        [DispId(12315)]
        void OnWindowSetTop([In] int top);
        [PreserveSig]
        [DispId(12316)]
        void OnWindowSetWidth([In] int Width);
        /// <summary>
        /// This takes the same ppDisp and Cancel pair as OnNewWindow2 and adds an unsigned flags
        /// word plus two BSTR URLs, which are read-only here.
        /// </summary>
        [PreserveSig]
        [DispId(12317)]
        void OnNewWindow3([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In][Out] ref bool Cancel, [In] uint dwFlags, [In][MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In][MarshalAs(UnmanagedType.BStr)] string bstrUrl);
        /// <summary>
        /// From here through 16422, each handler receives the event object as an IDispatch that it
        /// reads by late binding. Only the handlers that also take Cancel can report anything back.
        /// </summary>
        [PreserveSig]
        [DispId(16385)]
        void OnHelp([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16386)]
        void OnClick([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16387)]
        void OnDblClick([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        /// <summary>
        /// OnKeyDown and OnKeyUp take no Cancel, so a handler cannot return a value for them
        /// through parameters, while OnKeyPress can.
        /// </summary>
        [PreserveSig]
        [DispId(16388)]
        void OnKeyDown([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16389)]
        void OnKeyUp([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16390)]
        void OnKeyPress([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16391)]
        void OnMouseDown([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16392)]
        void OnMouseMove([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16393)]
        void OnMouseUp([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16394)]
        void OnMouseOut([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16395)]
        void OnMouseOver([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16396)]
        void OnReadyStateChange([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        /// <summary>
        /// Several events come in before/after pairs. The before side, such as OnBeforeUpdate or
        /// OnBeforeActivate, takes an in/out Cancel, while the matching after side, such as
        /// OnAfterUpdate or OnActivate, receives only the event object.
        /// </summary>
        [PreserveSig]
        [DispId(16397)]
        void OnBeforeUpdate([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16398)]
        void OnAfterUpdate([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16399)]
        void OnRowExit([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16400)]
        void OnRowEnter([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16401)]
        void OnDragStart([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16402)]
        void OnSelectStart([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16403)]
        void OnErrorUpdate([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        /// <summary>
        /// Setting Cancel here is returned to the source together with the event object the handler
        /// received.
        /// </summary>
        [PreserveSig]
        [DispId(16404)]
        void OnContextMenu([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16405)]
        void OnStop([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16406)]
        void OnRowsDelete([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16407)]
        void OnRowsInserted([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16408)]
        void OnCellChange([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16409)]
        void OnDocPropertyChange([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16410)]
        void OnDataSetChanged([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16411)]
        void OnDataAvailable([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16412)]
        void OnDataSetComplete([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16413)]
        void OnBeforeEditFocus([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16414)]
        void OnSelectionChange([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16415)]
        void OnControlSelect([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        /// <summary>
        /// Like the other Cancel-bearing handlers, this one passes Cancel back to the caller
        /// whether or not the handler changed it.
        /// </summary>
        [PreserveSig]
        [DispId(16416)]
        void OnMouseWheel([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16417)]
        void OnFocusIn([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16418)]
        void OnFocusOut([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16419)]
        void OnActivate([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16420)]
        void OnDeactivate([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj);
        [PreserveSig]
        [DispId(16421)]
        void OnBeforeActivate([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        [PreserveSig]
        [DispId(16422)]
        void OnBeforeDeactivate([In][MarshalAs(UnmanagedType.IDispatch)] object pEvtObj, [In][Out] ref bool Cancel);
        /// <summary>
        /// OnDestroy takes no arguments and has the only DispId in its block, so its handler has
        /// nothing to return through parameters.
        /// </summary>
        [PreserveSig]
        [DispId(20480)]
        void OnDestroy();
    }
}
