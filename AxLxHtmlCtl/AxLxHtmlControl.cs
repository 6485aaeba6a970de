/*
 * Wraps an HTML-hosting control in a Windows Forms AxHost so managed code can set its content
 * (HTML text, HTML, XML and XSL files or documents), query documents and elements, run scripts and
 * receive its events. Every public property and method forwards to the ocx interface reference
 * after a null check that throws InvalidActiveXStateException. On Win32NT, AxHost creates the COM
 * control from the CLSID, AttachInterfaces casts it to ILxHtmlControl, and CreateSink connects a
 * multicaster whose callbacks reach the internal Raise methods, which invoke the public events. On
 * other platforms the constructor builds a managed LxHtmlCtl.LxHtmlControl, advises the
 * multicaster to it and adds it as a child. CreateHandle then skips AxHost's handle creation
 * through a dynamically emitted call to Control.CreateHandle.
 */
namespace AxLxHtmlCtl
{
    using System;
    using Microsoft.VisualBasic;
    using System.Runtime.InteropServices;
    using Microsoft.CSharp;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultProperty makes the Windows Forms property grid select WebBrowser first, and
    /// DesignTimeVisible lets the wrapper appear on design surfaces.
    /// </summary>
    [DefaultProperty("WebBrowser")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{98e84d43-23cf-4a64-a759-140a21f6ae38}")]
    public class AxLxHtmlControl : AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces. While it is null, every property and method below throws
        /// InvalidActiveXStateException instead of calling into COM.
        /// </summary>
        private LxHtmlCtl.ILxHtmlControl ocx;

        /// <summary>
        /// Receives the control's callbacks and turns each into a call on the matching internal
        /// Raise method of this wrapper. It is created in the constructor on non-Win32NT platforms
        /// and in CreateSink otherwise, and the field keeps it referenced for as long as the
        /// wrapper lives.
        /// </summary>
        private AxLxHtmlControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Ties the event sink to the control's connection point. It is non-null only after a
        /// successful CreateSink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The CLSID passed here must match the ClsidAttribute on the class, because AxHost creates
        /// the control from this value.
        /// </summary>
        public AxLxHtmlControl() : 
                base("98e84d43-23cf-4a64-a759-140a21f6ae38")
        {
            // Where AxHost can't create ActiveX controls (Mono off Windows), the wrapper hosts the managed stand-in of
            // the control (LxHtmlCtl.LxHtmlControl) as its ocx, with the multicaster as its event sink.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Any platform id other than Win32NT reaches this branch. LxHtmlControl is
                // assignable to ocx, so the same forwarding code in every member serves both the
                // COM control and this managed one.
                LxHtmlCtl.LxHtmlControl standIn = new LxHtmlCtl.LxHtmlControl();
                // Fill docking makes the child cover the wrapper's client area and follow every
                // resize of the wrapper, so layout code only has to size the wrapper.
                standIn.Dock = DockStyle.Fill;
                // The multicaster is built before Advise because Advise needs a sink object to
                // register, and it points back at this wrapper, whose Raise methods it calls.
                this.eventMulticaster = new AxLxHtmlControlEventMulticaster(this);
                // Advise registers the multicaster as the event receiver directly, and no
                // ConnectionPointCookie is created on this path.
                standIn.Advise(this.eventMulticaster);
                // Because ocx is assigned in the constructor, the null checks in the members pass
                // as soon as construction ends, without waiting for a handle.
                this.ocx = standIn;
                // As a child in Controls, the managed control gets its window parented to the
                // wrapper's window once the wrapper's handle exists, and CreateHandle provides
                // that handle on this platform.
                this.Controls.Add(standIn);
            }
        }

        /// <summary>
        /// Hidden keeps the designer from writing this value into generated initialization code, so
        /// the value is reached only at run time. DispId 0 is the COM dispatch id of a default
        /// member, which matches DefaultProperty on the class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0)]
        public virtual object WebBrowser
        {
            // There is no setter, so the browser object can only be read. The result is untyped,
            // and callers must cast it or use late binding.
            get
            {
                // Accessing a member before the control's handle is created, or after it is
                // destroyed, reaches this branch.
                if ((this.ocx == null))
                {
                    // PropertyGet tells the exception that a property read failed, so its message
                    // names both the member and the kind of access.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WebBrowser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Nothing is cached here, so each read asks the control again, and no value read
                // earlier is reused by the wrapper.
                return this.ocx.WebBrowser;
            }
        }
        
        /// <summary>
        /// Read-only like WebBrowser. The document object comes back untyped and is whatever the
        /// control exposes at the moment of the call.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual object HtmlDocument
        {
            get
            {
                // This is the same guard as in every member: with no control attached, the read
                // fails with a specific exception in managed code rather than with a null
                // reference.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HtmlDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The wrapper keeps no reference to the returned document after handing it to the
                // caller.
                return this.ocx.HtmlDocument;
            }
        }
        
        /// <summary>
        /// Like every property here, it is hidden from designer serialization, so HTML text must be
        /// assigned in code once the control is ready.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual string HTMLString
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HTMLString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's current HTML text. The wrapper keeps no copy of what was
                // last assigned.
                return this.ocx.HTMLString;
            }
            // The setter passes value on unchanged, so null and the empty string both reach the
            // control, and any validation is the control's own.
            set
            {
                if ((this.ocx == null))
                {
                    // PropertySet marks the failure as an assignment, which lets the exception
                    // text tell a failed write apart from a failed read of the same property.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HTMLString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning forwards at once and nothing is queued. A value set before the control
                // exists is therefore lost to the exception above rather than applied later.
                this.ocx.HTMLString = value;
            }
        }
        
        /// <summary>
        /// A file path that goes to the control. The wrapper neither resolves relative paths nor
        /// checks that the file exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual string HTMLFile
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HTMLFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HTMLFile;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HTMLFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The path string is forwarded verbatim, and no normalization happens in the
                // wrapper.
                this.ocx.HTMLFile = value;
            }
        }
        
        /// <summary>
        /// The wrapper treats XMLFile and XSLFile as separate properties, sets each one alone and
        /// imposes no order between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual string XMLFile
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XMLFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XMLFile;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XMLFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Only this one property is written. Nothing here re-applies XSLFile or refreshes
                // the display afterwards.
                this.ocx.XMLFile = value;
            }
        }
        
        /// <summary>
        /// Each assignment is independent in the wrapper, so code that loads an XML file with a
        /// stylesheet must set both properties itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual string XSLFile
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSLFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XSLFile;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSLFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded as is, and an empty or null path is not filtered out.
                this.ocx.XSLFile = value;
            }
        }
        
        /// <summary>
        /// XMLDoc takes an object rather than a path, so a document already in memory can be
        /// passed. Its type is not checked by the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual object XMLDoc
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XMLDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XMLDoc;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XMLDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper hands the reference on without inspecting it.
                this.ocx.XMLDoc = value;
            }
        }
        
        /// <summary>
        /// XSLDoc mirrors XMLDoc for the stylesheet: an in-memory object instead of a file path.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual object XSLDoc
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSLDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XSLDoc;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSLDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting XSLDoc changes no other property in the wrapper, neither XMLDoc nor
                // either file path.
                this.ocx.XSLDoc = value;
            }
        }
        
        /// <summary>
        /// This is an unsigned bit set passed straight to the control. Values are combined with
        /// bitwise OR.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual uint DocHostFlags
        {
            // Returns the whole set as the control reports it, so callers test one bit with
            // bitwise AND. For example, (flags & 4) != 0 checks the bit of value 4.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocHostFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DocHostFlags;
            }
            // The wrapper passes the new value as is, with no merging of earlier bits. To add a
            // bit without dropping others, read the property, OR the bit in and write the result
            // back: 1 read with 4 added gives 5.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocHostFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DocHostFlags = value;
            }
        }
        
        /// <summary>
        /// The enum type comes from the LxHtmlCtl interop types. C# does not reject enum values
        /// outside its named members, so any integer cast to this type is passed on.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual LxHtmlCtl.DOCHOSTUIDBLCLKFLAGS DocHostDoubleClickFlags
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocHostDoubleClickFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DocHostDoubleClickFlags;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocHostDoubleClickFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded without a range check on the enum value.
                this.ocx.DocHostDoubleClickFlags = value;
            }
        }
        
        /// <summary>
        /// The string is passed both ways unchanged. The wrapper parses no URI, so malformed text
        /// reaches the control as written.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual string BaseHref
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BaseHref", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BaseHref;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BaseHref", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BaseHref = value;
            }
        }
        
        /// <summary>
        /// A plain string property. The wrapper stores nothing and applies nothing itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual string HostCss
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HostCss", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HostCss;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HostCss", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HostCss = value;
            }
        }
        
        /// <summary>
        /// Forwarded the same way as HostCss, each property on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual string HostNS
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HostNS", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HostNS;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HostNS", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HostNS = value;
            }
        }
        
        /// <summary>
        /// Only a bool is forwarded. No Raise method here reads this value, so ShowContextMenu and
        /// OnContextMenu subscribers are reached whenever the control calls back.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual bool EnableContextMenu
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableContextMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableContextMenu;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableContextMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableContextMenu = value;
            }
        }
        
        /// <summary>
        /// Like EnableContextMenu, this bool is only forwarded, and the wrapper does no key
        /// handling of its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
        public virtual bool EnableF5Refresh
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableF5Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableF5Refresh;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableF5Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableF5Refresh = value;
            }
        }
        
        /// <summary>
        /// A settable string. The GetOptionKeyPath event is raised separately through
        /// RaiseOnGetOptionKeyPath, and the wrapper does not link the two.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public virtual string OptionKeyPath
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OptionKeyPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OptionKeyPath;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OptionKeyPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OptionKeyPath = value;
            }
        }
        
        /// <summary>
        /// The value lives only in the control, so reading it back returns the control's value and
        /// not a copy held by the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        public virtual string MsgBoxTitle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MsgBoxTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MsgBoxTitle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MsgBoxTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MsgBoxTitle = value;
            }
        }

        /// <summary>
        /// Read-only and computed by the control from the current layout, so it changes once
        /// content loads.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual int ContentWidth
        {
            // Reading it before content loads returns whatever the control reports at that moment.
            // Nothing is cached between reads.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContentWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ContentWidth;
            }
        }
        
        /// <summary>
        /// The vertical counterpart of ContentWidth. It is also read-only and also not cached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual int ContentHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContentHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ContentHeight;
            }
        }

        /// <summary>
        /// Each event is raised only through the matching internal Raise method, which the
        /// multicaster calls on the COM callback.
        /// </summary>
        public event DLxHtmlControlEvents_ShowContextMenuEventHandler ShowContextMenu;
        
        /// <summary>
        /// Like every event here, this is a field-like event that stays null until the first
        /// subscriber is added, which is what the null check in its Raise method tests.
        /// </summary>
        public event DLxHtmlControlEvents_GetHostInfoEventHandler GetHostInfo;
        
        public event DLxHtmlControlEvents_ShowUIEventHandler ShowUI;
        
        /// <summary>
        /// HideUI uses plain EventHandler, so its handlers receive only the sender and an EventArgs
        /// with no data from the control.
        /// </summary>
        public event EventHandler HideUI;
        
        /// <summary>
        /// UpdateUI also carries no event data, and subscribers learn only that the callback
        /// happened.
        /// </summary>
        public event EventHandler UpdateUI;
        
        public event DLxHtmlControlEvents_EnableModelessEventHandler EnableModeless;
        
        public event DLxHtmlControlEvents_OnDocWindowActivateEventHandler OnDocWindowActivate;
        
        public event DLxHtmlControlEvents_OnFrameWindowActivateEventHandler OnFrameWindowActivate;
        
        public event DLxHtmlControlEvents_ResizeBorderEventHandler ResizeBorder;
        
        /// <summary>
        /// Subscribers receive the mutable TranslateAccelerator event object. Its Raise method
        /// describes when it runs relative to key processing.
        /// </summary>
        public event DLxHtmlControlEvents_TranslateAcceleratorEventHandler TranslateAccelerator;
        
        public event DLxHtmlControlEvents_GetOptionKeyPathEventHandler GetOptionKeyPath;
        
        public event DLxHtmlControlEvents_GetDropTargetEventHandler GetDropTarget;
        
        public event DLxHtmlControlEvents_GetExternalEventHandler GetExternal;
        
        public event DLxHtmlControlEvents_TranslateUrlEventHandler TranslateUrl;
        
        public event DLxHtmlControlEvents_FilterDataObjectEventHandler FilterDataObject;
        
        public event DLxHtmlControlEvents_ShowHelpEventHandler ShowHelp;
        
        public event DLxHtmlControlEvents_ShowMessageEventHandler ShowMessage;
        
        /// <summary>
        /// Subscribers receive a mutable event object, raised through RaiseOnOnBeforeNavigate2.
        /// </summary>
        public event DLxHtmlControlEvents_OnBeforeNavigate2EventHandler OnBeforeNavigate2;
        
        public event DLxHtmlControlEvents_OnClientToHostWindowEventHandler OnClientToHostWindow;
        
        public event DLxHtmlControlEvents_OnCommandStateChangeEventHandler OnCommandStateChange;
        
        /// <summary>
        /// Handlers run inside RaiseOnOnDocumentComplete on whichever thread the multicaster calls
        /// it from.
        /// </summary>
        public event DLxHtmlControlEvents_OnDocumentCompleteEventHandler OnDocumentComplete;
        
        /// <summary>
        /// OnDownloadBegin and OnDownloadComplete both use plain EventHandler and carry no URL or
        /// status.
        /// </summary>
        public event EventHandler OnDownloadBegin;
        
        public event EventHandler OnDownloadComplete;
        
        public event DLxHtmlControlEvents_OnFileDownloadEventHandler OnFileDownload;
        
        public event DLxHtmlControlEvents_OnNavigateComplete2EventHandler OnNavigateComplete2;
        
        public event DLxHtmlControlEvents_OnNavigateErrorEventHandler OnNavigateError;
        
        public event DLxHtmlControlEvents_OnNewWindow2EventHandler OnNewWindow2;
        
        public event DLxHtmlControlEvents_OnFullScreenEventHandler OnFullScreen;
        
        public event DLxHtmlControlEvents_OnMenuBarEventHandler OnMenuBar;
        
        /// <summary>
        /// OnQuit also uses plain EventHandler and carries no data.
        /// </summary>
        public event EventHandler OnQuit;
        
        public event DLxHtmlControlEvents_OnStatusBarEventHandler OnStatusBar;
        
        public event DLxHtmlControlEvents_OnTheaterModeEventHandler OnTheaterMode;
        
        public event DLxHtmlControlEvents_OnToolBarEventHandler OnToolBar;
        
        public event DLxHtmlControlEvents_OnVisibleEventHandler OnVisible;
        
        public event DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler OnPrivacyImpactedStateChange;
        
        public event DLxHtmlControlEvents_OnProgressChangeEventHandler OnProgressChange;
        
        public event DLxHtmlControlEvents_OnWBPropertyChangeEventHandler OnWBPropertyChange;
        
        public event DLxHtmlControlEvents_OnStatusTextChangeEventHandler OnStatusTextChange;
        
        public event DLxHtmlControlEvents_OnTitleChangeEventHandler OnTitleChange;
        
        public event DLxHtmlControlEvents_OnWindowClosingEventHandler OnWindowClosing;
        
        public event DLxHtmlControlEvents_OnWindowSetHeightEventHandler OnWindowSetHeight;
        
        public event DLxHtmlControlEvents_OnWindowSetLeftEventHandler OnWindowSetLeft;
        
        public event DLxHtmlControlEvents_OnWindowSetResizableEventHandler OnWindowSetResizable;
        
        public event DLxHtmlControlEvents_OnWindowSetTopEventHandler OnWindowSetTop;
        
        public event DLxHtmlControlEvents_OnWindowSetWidthEventHandler OnWindowSetWidth;
        
        public event DLxHtmlControlEvents_OnNewWindow3EventHandler OnNewWindow3;
        
        public event DLxHtmlControlEvents_OnHelpEventHandler OnHelp;
        
        /// <summary>
        /// Control's inherited Click event is a different member. This event is raised only by
        /// RaiseOnOnClick.
        /// </summary>
        public event DLxHtmlControlEvents_OnClickEventHandler OnClick;
        
        public event DLxHtmlControlEvents_OnDblClickEventHandler OnDblClick;
        
        /// <summary>
        /// Separate from Control's inherited KeyDown event, which this wrapper never raises for the
        /// control's key callbacks.
        /// </summary>
        public event DLxHtmlControlEvents_OnKeyDownEventHandler OnKeyDown;
        
        public event DLxHtmlControlEvents_OnKeyUpEventHandler OnKeyUp;
        
        public event DLxHtmlControlEvents_OnKeyPressEventHandler OnKeyPress;
        
        /// <summary>
        /// Separate from Control's inherited MouseDown event. Only RaiseOnOnMouseDown raises this
        /// one.
        /// </summary>
        public event DLxHtmlControlEvents_OnMouseDownEventHandler OnMouseDown;
        
        public event DLxHtmlControlEvents_OnMouseMoveEventHandler OnMouseMove;
        
        public event DLxHtmlControlEvents_OnMouseUpEventHandler OnMouseUp;
        
        public event DLxHtmlControlEvents_OnMouseOutEventHandler OnMouseOut;
        
        public event DLxHtmlControlEvents_OnMouseOverEventHandler OnMouseOver;
        
        public event DLxHtmlControlEvents_OnReadyStateChangeEventHandler OnReadyStateChange;
        
        public event DLxHtmlControlEvents_OnBeforeUpdateEventHandler OnBeforeUpdate;
        
        public event DLxHtmlControlEvents_OnAfterUpdateEventHandler OnAfterUpdate;
        
        public event DLxHtmlControlEvents_OnRowExitEventHandler OnRowExit;
        
        public event DLxHtmlControlEvents_OnRowEnterEventHandler OnRowEnter;
        
        public event DLxHtmlControlEvents_OnDragStartEventHandler OnDragStart;
        
        public event DLxHtmlControlEvents_OnSelectStartEventHandler OnSelectStart;
        
        public event DLxHtmlControlEvents_OnErrorUpdateEventHandler OnErrorUpdate;
        
        /// <summary>
        /// OnContextMenu and ShowContextMenu are distinct events with separate Raise methods, and
        /// neither raises the other.
        /// </summary>
        public event DLxHtmlControlEvents_OnContextMenuEventHandler OnContextMenu;
        
        public event DLxHtmlControlEvents_OnStopEventHandler OnStop;
        
        public event DLxHtmlControlEvents_OnRowsDeleteEventHandler OnRowsDelete;
        
        public event DLxHtmlControlEvents_OnRowsInsertedEventHandler OnRowsInserted;
        
        public event DLxHtmlControlEvents_OnCellChangeEventHandler OnCellChange;
        
        public event DLxHtmlControlEvents_OnDocPropertyChangeEventHandler OnDocPropertyChange;
        
        public event DLxHtmlControlEvents_OnDataSetChangedEventHandler OnDataSetChanged;
        
        public event DLxHtmlControlEvents_OnDataAvailableEventHandler OnDataAvailable;
        
        public event DLxHtmlControlEvents_OnDataSetCompleteEventHandler OnDataSetComplete;
        
        public event DLxHtmlControlEvents_OnBeforeEditFocusEventHandler OnBeforeEditFocus;
        
        public event DLxHtmlControlEvents_OnSelectionChangeEventHandler OnSelectionChange;
        
        public event DLxHtmlControlEvents_OnControlSelectEventHandler OnControlSelect;
        
        /// <summary>
        /// Separate from Control's inherited MouseWheel event, and delivered only through
        /// RaiseOnOnMouseWheel.
        /// </summary>
        public event DLxHtmlControlEvents_OnMouseWheelEventHandler OnMouseWheel;
        
        public event DLxHtmlControlEvents_OnFocusInEventHandler OnFocusIn;
        
        public event DLxHtmlControlEvents_OnFocusOutEventHandler OnFocusOut;
        
        public event DLxHtmlControlEvents_OnActivateEventHandler OnActivate;
        
        public event DLxHtmlControlEvents_OnDeactivateEventHandler OnDeactivate;
        
        public event DLxHtmlControlEvents_OnBeforeActivateEventHandler OnBeforeActivate;
        
        public event DLxHtmlControlEvents_OnBeforeDeactivateEventHandler OnBeforeDeactivate;
        
        /// <summary>
        /// Uses plain EventHandler like OnQuit. Its Raise method comes last in this class.
        /// </summary>
        public event EventHandler OnDestroy;
        
        /// <summary>
        /// Returns the document of the frame named by bstrFrame. The result is passed back from the
        /// control as a late-bound object.
        /// </summary>
        public virtual object get_HtmlDocumentEx(string bstrFrame)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_HtmlDocumentEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // bstrFrame is passed unchanged, and how a frame name that does not exist is reported
            // depends on the control.
            object ret = this.ocx.get_HtmlDocumentEx(bstrFrame);
            // The local only holds the result, which is returned with no conversion.
            return ret;
        }
        
        /// <summary>
        /// Returns the element the control finds for bstrName, untyped. get_HtmlElementEx is the
        /// form that also names a frame.
        /// </summary>
        public virtual object get_HtmlElement(string bstrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_HtmlElement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // bstrName goes through verbatim. No trimming or case folding happens here.
            object ret = this.ocx.get_HtmlElement(bstrName);
            return ret;
        }
        
        /// <summary>
        /// Like get_HtmlElement, but looks the name up in the frame named by bstrFrame.
        /// </summary>
        public virtual object get_HtmlElementEx(string bstrFrame, string bstrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_HtmlElementEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both names are passed in parameter order: the frame first, then the element.
            object ret = this.ocx.get_HtmlElementEx(bstrFrame, bstrName);
            return ret;
        }
        
        /// <summary>
        /// Only the ocx guard runs in the wrapper, and the rest of the call's behaviour belongs to
        /// the control.
        /// </summary>
        public virtual void ShowContent()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowContent();
        }
        
        /// <summary>
        /// vbConnect is passed to the control unchanged. Whatever is added here should later be
        /// removed with RemoveNamedItem using the same pDisp and bstrName.
        /// </summary>
        public virtual void AddNamedItem(object pDisp, string bstrName, object pItem, bool vbConnect)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddNamedItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All four arguments pass in order. pDisp and pItem are untyped objects that the
            // wrapper does not check for null.
            this.ocx.AddNamedItem(pDisp, bstrName, pItem, vbConnect);
        }
        
        /// <summary>
        /// Counterpart of AddNamedItem. A name that was never added is handled by the control, not
        /// by the wrapper.
        /// </summary>
        public virtual void RemoveNamedItem(object pDisp, string bstrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveNamedItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveNamedItem(pDisp, bstrName);
        }
        
        /// <summary>
        /// Passes a type library object through. AddTypeLib2 is the form that identifies it by
        /// module handle and resource id instead.
        /// </summary>
        public virtual void AddTypeLib(object pDisp, object typeLib)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddTypeLib", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddTypeLib(pDisp, typeLib);
        }
        
        /// <summary>
        /// hInstance and dwResID are passed as 32-bit ints, so a module handle above that range
        /// cannot be passed unchanged.
        /// </summary>
        public virtual void AddTypeLib2(object pDisp, int hInstance, int dwResID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddTypeLib2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both ints reach the control unchanged, and no range check happens here.
            this.ocx.AddTypeLib2(pDisp, hInstance, dwResID);
        }
        
        /// <summary>
        /// Passes a single argument as a variant. Use RunScript2 for several arguments.
        /// </summary>
        public virtual object RunScript(object pDisp, string bstrFunctionName, object varArgument)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RunScript", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // varArgument is handed over as one object, and the wrapper does not spread an array
            // into separate arguments.
            object ret = this.ocx.RunScript(pDisp, bstrFunctionName, varArgument);
            return ret;
        }
        
        /// <summary>
        /// The elements of saArguments are passed to the control as one array, in the order they
        /// are stored.
        /// </summary>
        public virtual object RunScript2(object pDisp, string bstrFunctionName, object[] saArguments)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RunScript2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A null saArguments is passed on as null, and the wrapper does not reorder the
            // elements.
            object ret = this.ocx.RunScript2(pDisp, bstrFunctionName, saArguments);
            return ret;
        }
        
        /// <summary>
        /// Which dimensions are resized is chosen by the RESIZETOCONTENTFLAGS value; the wrapper
        /// adds no logic of its own.
        /// </summary>
        public virtual void ResizeToContent(LxHtmlCtl.RESIZETOCONTENTFLAGS resizeToContent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResizeToContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The flags value is passed without validation.
            this.ocx.ResizeToContent(resizeToContent);
        }
        
        /// <summary>
        /// vSelect and vValue are variants that are interpreted by the control. GetParam reads back
        /// using the same selector.
        /// </summary>
        public virtual void SetParam(object vSelect, object vValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both variants go to the control unchanged, and the wrapper keeps no record of
            // earlier calls.
            this.ocx.SetParam(vSelect, vValue);
        }
        
        public virtual object GetParam(object vSelect)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The wrapper holds no table of values set through SetParam, so the result comes only
            // from the control.
            object ret = this.ocx.GetParam(vSelect);
            return ret;
        }
        
        /// <summary>
        /// bstrSaveTo is passed through to the control. The return value is late-bound.
        /// </summary>
        public virtual object GetSysColorXML(string bstrSaveTo)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSysColorXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // bstrSaveTo is not checked or resolved in the wrapper.
            object ret = this.ocx.GetSysColorXML(bstrSaveTo);
            return ret;
        }
        
        /// <summary>
        /// lIndex is passed unchanged; the control decides which range of values it accepts.
        /// </summary>
        public virtual string GetSysColor(int lIndex)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSysColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The string comes back from the control as is, and the wrapper does not parse it into
            // a Color.
            string ret = this.ocx.GetSysColor(lIndex);
            return ret;
        }
        
        /// <summary>
        /// Connects the control's DLxHtmlControlEvents source to the multicaster so that COM events
        /// reach the Raise methods below. The cookie is needed later to disconnect the same
        /// connection point.
        /// </summary>
        protected override void CreateSink()
        {
          // One try covers both steps, so a failure in either leaves CreateSink returning normally
          // and AxHost continuing without events.
          try {
            // The multicaster holds this wrapper and forwards each COM event to the matching Raise
            // method.
            this.eventMulticaster = new AxLxHtmlControlEventMulticaster(this);
            // If ocx is null or does not expose DLxHtmlControlEvents, this throws and the catch
            // leaves the control without event delivery. Property and method calls still work in
            // that case.
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(LxHtmlCtl.DLxHtmlControlEvents));
          }
          catch (System.Exception ) {
          }
        }
        
        /// <summary>
        /// Undoes the CreateSink connection so the control no longer calls back into this wrapper.
        /// </summary>
        protected override void DetachSink()
        {
          // The try around Disconnect lets teardown go on even when no connection was ever made.
          try {
            // If CreateSink failed, cookie is null. The exception this raises is caught, so
            // detaching never propagates an error.
            this.cookie.Disconnect();
          }
          catch (System.Exception ) {
          }
        }
        
        /// <summary>
        /// Where AxHost can't create ActiveX controls (Mono off Windows), the wrapper makes its own window for the stand-in.
        /// </summary>
        protected override void CreateHandle()
        {
            // Only Win32NT takes the AxHost path. Any other platform id, older Win32Windows
            // included, makes a plain window for the managed control.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // AxHost's version, which works with the COM control identified by the CLSID given
                // to the constructor.
                base.CreateHandle();
                // Returning here keeps the Win32NT path from also running the direct
                // Control.CreateHandle call below.
                return;
            }
            // base.CreateHandle would run AxHost's override. The emitted delegate reaches
            // Control's own implementation, so only an ordinary window is made for the wrapper and
            // its managed child.
            ControlCreateHandle(this);
        }

        /// <summary>
        /// Control.CreateHandle itself, past AxHost's override.
        /// </summary>
        private static readonly Action<Control> ControlCreateHandle = CreateControlCreateHandle();

        /// <summary>
        /// Builds a delegate that calls Control.CreateHandle non-virtually. C# has no syntax for
        /// calling a grandparent's implementation past an intermediate override like AxHost's, so
        /// IL is emitted instead.
        /// </summary>
        private static Action<Control> CreateControlCreateHandle()
        {
            // The null return type and the single Control parameter match Action<Control>. The
            // owner type and the final true let the method call the non-public CreateHandle
            // without a visibility check.
            System.Reflection.Emit.DynamicMethod method = new System.Reflection.Emit.DynamicMethod("ControlCreateHandle", null, new Type[] { typeof(Control) }, typeof(AxLxHtmlControl), true);
            System.Reflection.Emit.ILGenerator il = method.GetILGenerator();
            // Loads the Control argument as the instance for the call that follows.
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            // OpCodes.Call, unlike Callvirt, binds to exactly this method and skips the override
            // chain, and that is what bypasses AxHost and this class. Instance with NonPublic is
            // needed because CreateHandle is protected.
            il.Emit(System.Reflection.Emit.OpCodes.Call, typeof(Control).GetMethod("CreateHandle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
            // Ends the void method with nothing left on the stack.
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            // The delegate lands in a static readonly field, so the IL is emitted once, when the
            // type is initialized, on every platform, even though only the non-Win32NT branch
            // calls it.
            return (Action<Control>)method.CreateDelegate(typeof(Action<Control>));
        }

        /// <summary>
        /// The AxHost hook that runs once the control object exists. This override stores the typed
        /// interface that every property and method uses.
        /// </summary>
        protected override void AttachInterfaces()
        {
          try {
            // Runs once the ActiveX control exists. Every member below relies on this cast; if the
            // control does not implement ILxHtmlControl the exception is caught, ocx stays null,
            // and each member throws InvalidActiveXStateException.
            this.ocx = ((LxHtmlCtl.ILxHtmlControl)(this.GetOcx()));
          }
          catch (System.Exception ) {
          }
        }

        /// <summary>
        /// Checking for null skips the call when no handler is attached. Handlers run synchronously
        /// inside the COM event, so changes a handler makes to e are visible to the control once
        /// the handler returns.
        /// </summary>
        internal void RaiseOnShowContextMenu(object sender, DLxHtmlControlEvents_ShowContextMenuEvent e)
        {
            if ((this.ShowContextMenu != null))
            {
                // sender is passed on as the multicaster supplied it and is not replaced by this
                // wrapper.
                this.ShowContextMenu(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the GetHostInfo callback. With no subscriber, e goes back to the caller exactly
        /// as it arrived.
        /// </summary>
        internal void RaiseOnGetHostInfo(object sender, DLxHtmlControlEvents_GetHostInfoEvent e)
        {
            if ((this.GetHostInfo != null))
            {
                // With several subscribers, handlers run in subscription order and each sees
                // changes made to e by earlier ones. An exception in one handler stops the rest
                // and propagates to the multicaster.
                this.GetHostInfo(sender, e);
            }
        }
        
        internal void RaiseOnShowUI(object sender, DLxHtmlControlEvents_ShowUIEvent e)
        {
            if ((this.ShowUI != null))
            {
                // ShowUI handlers share the one e object, so the last handler to change it decides
                // what the caller sees.
                this.ShowUI(sender, e);
            }
        }
        
        internal void RaiseOnHideUI(object sender, EventArgs e)
        {
            if ((this.HideUI != null))
            {
                // HideUI arrives with plain EventArgs, and the multicaster decides which instance
                // is passed.
                this.HideUI(sender, e);
            }
        }
        
        internal void RaiseOnUpdateUI(object sender, EventArgs e)
        {
            if ((this.UpdateUI != null))
            {
                this.UpdateUI(sender, e);
            }
        }
        
        internal void RaiseOnEnableModeless(object sender, DLxHtmlControlEvents_EnableModelessEvent e)
        {
            if ((this.EnableModeless != null))
            {
                // As in every Raise method, nothing here catches handler exceptions.
                this.EnableModeless(sender, e);
            }
        }
        
        internal void RaiseOnOnDocWindowActivate(object sender, DLxHtmlControlEvents_OnDocWindowActivateEvent e)
        {
            if ((this.OnDocWindowActivate != null))
            {
                // OnDocWindowActivate handlers receive the event object unchanged by the wrapper.
                this.OnDocWindowActivate(sender, e);
            }
        }
        
        internal void RaiseOnOnFrameWindowActivate(object sender, DLxHtmlControlEvents_OnFrameWindowActivateEvent e)
        {
            if ((this.OnFrameWindowActivate != null))
            {
                // The same pattern applies to the frame-window callback, and the wrapper adds no
                // activation logic.
                this.OnFrameWindowActivate(sender, e);
            }
        }
        
        internal void RaiseOnResizeBorder(object sender, DLxHtmlControlEvents_ResizeBorderEvent e)
        {
            if ((this.ResizeBorder != null))
            {
                // ResizeBorder handlers get e directly, and the wrapper does no resizing of its
                // own in response.
                this.ResizeBorder(sender, e);
            }
        }
        
        /// <summary>
        /// The handler runs before the control continues processing the key, so values it sets in e
        /// can affect how the key is handled.
        /// </summary>
        internal void RaiseOnTranslateAccelerator(object sender, DLxHtmlControlEvents_TranslateAcceleratorEvent e)
        {
            if ((this.TranslateAccelerator != null))
            {
                // All subscribers share the same e, so when several set the same field, the last
                // one to run wins.
                this.TranslateAccelerator(sender, e);
            }
        }
        
        internal void RaiseOnGetOptionKeyPath(object sender, DLxHtmlControlEvents_GetOptionKeyPathEvent e)
        {
            if ((this.GetOptionKeyPath != null))
            {
                // Separate from the OptionKeyPath property, which this method neither reads nor
                // writes.
                this.GetOptionKeyPath(sender, e);
            }
        }
        
        internal void RaiseOnGetDropTarget(object sender, DLxHtmlControlEvents_GetDropTargetEvent e)
        {
            if ((this.GetDropTarget != null))
            {
                // A handler that leaves e untouched leaves the control's defaults in place, as far
                // as the wrapper is concerned.
                this.GetDropTarget(sender, e);
            }
        }
        
        internal void RaiseOnGetExternal(object sender, DLxHtmlControlEvents_GetExternalEvent e)
        {
            if ((this.GetExternal != null))
            {
                // The wrapper supplies no object of its own; only a subscriber can put one into e.
                this.GetExternal(sender, e);
            }
        }
        
        internal void RaiseOnTranslateUrl(object sender, DLxHtmlControlEvents_TranslateUrlEvent e)
        {
            if ((this.TranslateUrl != null))
            {
                // With no subscriber, e returns unchanged to the multicaster.
                this.TranslateUrl(sender, e);
            }
        }
        
        internal void RaiseOnFilterDataObject(object sender, DLxHtmlControlEvents_FilterDataObjectEvent e)
        {
            if ((this.FilterDataObject != null))
            {
                // FilterDataObject handlers run synchronously, before the multicaster continues.
                this.FilterDataObject(sender, e);
            }
        }
        
        internal void RaiseOnShowHelp(object sender, DLxHtmlControlEvents_ShowHelpEvent e)
        {
            if ((this.ShowHelp != null))
            {
                // ShowHelp shows nothing by itself; only subscribers can act on the request.
                this.ShowHelp(sender, e);
            }
        }
        
        internal void RaiseOnShowMessage(object sender, DLxHtmlControlEvents_ShowMessageEvent e)
        {
            if ((this.ShowMessage != null))
            {
                // ShowMessage shows no message box from the wrapper. Reacting is left entirely to
                // subscribers and the control.
                this.ShowMessage(sender, e);
            }
        }
        
        /// <summary>
        /// This is raised before navigation starts, so a handler can act on e while it is still in
        /// effect.
        /// </summary>
        internal void RaiseOnOnBeforeNavigate2(object sender, DLxHtmlControlEvents_OnBeforeNavigate2Event e)
        {
            if ((this.OnBeforeNavigate2 != null))
            {
                // An exception thrown by a handler here leaves the Raise method into the
                // multicaster, and nothing in this method catches it.
                this.OnBeforeNavigate2(sender, e);
            }
        }
        
        internal void RaiseOnOnClientToHostWindow(object sender, DLxHtmlControlEvents_OnClientToHostWindowEvent e)
        {
            if ((this.OnClientToHostWindow != null))
            {
                // OnClientToHostWindow handlers receive e as delivered, with no adjustment by the
                // wrapper.
                this.OnClientToHostWindow(sender, e);
            }
        }
        
        internal void RaiseOnOnCommandStateChange(object sender, DLxHtmlControlEvents_OnCommandStateChangeEvent e)
        {
            if ((this.OnCommandStateChange != null))
            {
                // Command state changes are passed through without filtering, and every callback
                // reaches the subscribers.
                this.OnCommandStateChange(sender, e);
            }
        }
        
        internal void RaiseOnOnDocumentComplete(object sender, DLxHtmlControlEvents_OnDocumentCompleteEvent e)
        {
            if ((this.OnDocumentComplete != null))
            {
                // Raised once for each callback the multicaster forwards. The wrapper does not
                // deduplicate frames or repeats.
                this.OnDocumentComplete(sender, e);
            }
        }
        
        internal void RaiseOnOnDownloadBegin(object sender, EventArgs e)
        {
            if ((this.OnDownloadBegin != null))
            {
                // OnDownloadBegin forwards plain EventArgs, so subscribers get no download
                // details.
                this.OnDownloadBegin(sender, e);
            }
        }
        
        internal void RaiseOnOnDownloadComplete(object sender, EventArgs e)
        {
            if ((this.OnDownloadComplete != null))
            {
                // Paired by name with OnDownloadBegin, but the wrapper does not track whether a
                // begin was seen first.
                this.OnDownloadComplete(sender, e);
            }
        }
        
        internal void RaiseOnOnFileDownload(object sender, DLxHtmlControlEvents_OnFileDownloadEvent e)
        {
            if ((this.OnFileDownload != null))
            {
                // OnFileDownload handlers see e before the multicaster continues.
                this.OnFileDownload(sender, e);
            }
        }
        
        internal void RaiseOnOnNavigateComplete2(object sender, DLxHtmlControlEvents_OnNavigateComplete2Event e)
        {
            if ((this.OnNavigateComplete2 != null))
            {
                // No state is recorded by the wrapper when navigation completes.
                this.OnNavigateComplete2(sender, e);
            }
        }
        
        internal void RaiseOnOnNavigateError(object sender, DLxHtmlControlEvents_OnNavigateErrorEvent e)
        {
            if ((this.OnNavigateError != null))
            {
                // Navigation errors arrive only as this event, and the wrapper throws nothing for
                // them.
                this.OnNavigateError(sender, e);
            }
        }
        
        internal void RaiseOnOnNewWindow2(object sender, DLxHtmlControlEvents_OnNewWindow2Event e)
        {
            if ((this.OnNewWindow2 != null))
            {
                // OnNewWindow2 and OnNewWindow3 are separate events, and a subscriber to one is
                // not called for the other.
                this.OnNewWindow2(sender, e);
            }
        }
        
        internal void RaiseOnOnFullScreen(object sender, DLxHtmlControlEvents_OnFullScreenEvent e)
        {
            if ((this.OnFullScreen != null))
            {
                // Forwarded without interpretation, and the wrapper does not change its own size
                // or state.
                this.OnFullScreen(sender, e);
            }
        }
        
        internal void RaiseOnOnMenuBar(object sender, DLxHtmlControlEvents_OnMenuBarEvent e)
        {
            if ((this.OnMenuBar != null))
            {
                this.OnMenuBar(sender, e);
            }
        }
        
        internal void RaiseOnOnQuit(object sender, EventArgs e)
        {
            if ((this.OnQuit != null))
            {
                // OnQuit has no payload, so handlers can only react to the fact of the call.
                this.OnQuit(sender, e);
            }
        }
        
        internal void RaiseOnOnStatusBar(object sender, DLxHtmlControlEvents_OnStatusBarEvent e)
        {
            if ((this.OnStatusBar != null))
            {
                // The status bar, theater mode, tool bar and visible callbacks each have their own
                // Raise method and no shared handling.
                this.OnStatusBar(sender, e);
            }
        }
        
        internal void RaiseOnOnTheaterMode(object sender, DLxHtmlControlEvents_OnTheaterModeEvent e)
        {
            if ((this.OnTheaterMode != null))
            {
                this.OnTheaterMode(sender, e);
            }
        }
        
        internal void RaiseOnOnToolBar(object sender, DLxHtmlControlEvents_OnToolBarEvent e)
        {
            if ((this.OnToolBar != null))
            {
                this.OnToolBar(sender, e);
            }
        }
        
        internal void RaiseOnOnVisible(object sender, DLxHtmlControlEvents_OnVisibleEvent e)
        {
            if ((this.OnVisible != null))
            {
                this.OnVisible(sender, e);
            }
        }
        
        internal void RaiseOnOnPrivacyImpactedStateChange(object sender, DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEvent e)
        {
            if ((this.OnPrivacyImpactedStateChange != null))
            {
                // Forwarded as received, and the wrapper keeps no privacy state.
                this.OnPrivacyImpactedStateChange(sender, e);
            }
        }
        
        internal void RaiseOnOnProgressChange(object sender, DLxHtmlControlEvents_OnProgressChangeEvent e)
        {
            if ((this.OnProgressChange != null))
            {
                // Progress callbacks can arrive often. Each one invokes all subscribers
                // synchronously, so slow handlers delay the control.
                this.OnProgressChange(sender, e);
            }
        }
        
        internal void RaiseOnOnWBPropertyChange(object sender, DLxHtmlControlEvents_OnWBPropertyChangeEvent e)
        {
            if ((this.OnWBPropertyChange != null))
            {
                // The wrapper does not update any of its own properties in response.
                this.OnWBPropertyChange(sender, e);
            }
        }
        
        internal void RaiseOnOnStatusTextChange(object sender, DLxHtmlControlEvents_OnStatusTextChangeEvent e)
        {
            if ((this.OnStatusTextChange != null))
            {
                // Status text is only passed on, and no wrapper property stores the latest value.
                this.OnStatusTextChange(sender, e);
            }
        }
        
        internal void RaiseOnOnTitleChange(object sender, DLxHtmlControlEvents_OnTitleChangeEvent e)
        {
            if ((this.OnTitleChange != null))
            {
                // The title is not mirrored into the wrapper's Text property.
                this.OnTitleChange(sender, e);
            }
        }
        
        internal void RaiseOnOnWindowClosing(object sender, DLxHtmlControlEvents_OnWindowClosingEvent e)
        {
            if ((this.OnWindowClosing != null))
            {
                // OnWindowClosing handlers get the event object before the multicaster continues.
                this.OnWindowClosing(sender, e);
            }
        }
        
        internal void RaiseOnOnWindowSetHeight(object sender, DLxHtmlControlEvents_OnWindowSetHeightEvent e)
        {
            if ((this.OnWindowSetHeight != null))
            {
                // The four window set events for height, left, top and width are raised
                // separately, and the wrapper never applies them to its own bounds.
                this.OnWindowSetHeight(sender, e);
            }
        }
        
        internal void RaiseOnOnWindowSetLeft(object sender, DLxHtmlControlEvents_OnWindowSetLeftEvent e)
        {
            if ((this.OnWindowSetLeft != null))
            {
                this.OnWindowSetLeft(sender, e);
            }
        }
        
        internal void RaiseOnOnWindowSetResizable(object sender, DLxHtmlControlEvents_OnWindowSetResizableEvent e)
        {
            if ((this.OnWindowSetResizable != null))
            {
                // Resizable changes are forwarded only, with no effect on the wrapper.
                this.OnWindowSetResizable(sender, e);
            }
        }
        
        internal void RaiseOnOnWindowSetTop(object sender, DLxHtmlControlEvents_OnWindowSetTopEvent e)
        {
            if ((this.OnWindowSetTop != null))
            {
                this.OnWindowSetTop(sender, e);
            }
        }
        
        internal void RaiseOnOnWindowSetWidth(object sender, DLxHtmlControlEvents_OnWindowSetWidthEvent e)
        {
            if ((this.OnWindowSetWidth != null))
            {
                this.OnWindowSetWidth(sender, e);
            }
        }
        
        internal void RaiseOnOnNewWindow3(object sender, DLxHtmlControlEvents_OnNewWindow3Event e)
        {
            if ((this.OnNewWindow3 != null))
            {
                // Separate from OnNewWindow2, with its own event type and handlers.
                this.OnNewWindow3(sender, e);
            }
        }
        
        internal void RaiseOnOnHelp(object sender, DLxHtmlControlEvents_OnHelpEvent e)
        {
            if ((this.OnHelp != null))
            {
                // OnHelp is independent of ShowHelp, and each callback raises only its own event.
                this.OnHelp(sender, e);
            }
        }
        
        internal void RaiseOnOnClick(object sender, DLxHtmlControlEvents_OnClickEvent e)
        {
            if ((this.OnClick != null))
            {
                // Raised only from the multicaster, never from the wrapper's own Windows Forms
                // click handling.
                this.OnClick(sender, e);
            }
        }
        
        internal void RaiseOnOnDblClick(object sender, DLxHtmlControlEvents_OnDblClickEvent e)
        {
            if ((this.OnDblClick != null))
            {
                this.OnDblClick(sender, e);
            }
        }
        
        internal void RaiseOnOnKeyDown(object sender, DLxHtmlControlEvents_OnKeyDownEvent e)
        {
            if ((this.OnKeyDown != null))
            {
                // The key events are forwarded one by one. The wrapper does not combine KeyDown,
                // KeyPress and KeyUp into a sequence.
                this.OnKeyDown(sender, e);
            }
        }
        
        internal void RaiseOnOnKeyUp(object sender, DLxHtmlControlEvents_OnKeyUpEvent e)
        {
            if ((this.OnKeyUp != null))
            {
                this.OnKeyUp(sender, e);
            }
        }
        
        internal void RaiseOnOnKeyPress(object sender, DLxHtmlControlEvents_OnKeyPressEvent e)
        {
            if ((this.OnKeyPress != null))
            {
                this.OnKeyPress(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseDown(object sender, DLxHtmlControlEvents_OnMouseDownEvent e)
        {
            if ((this.OnMouseDown != null))
            {
                // The mouse events are forwarded in the order the multicaster calls them, and the
                // wrapper reorders nothing.
                this.OnMouseDown(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseMove(object sender, DLxHtmlControlEvents_OnMouseMoveEvent e)
        {
            if ((this.OnMouseMove != null))
            {
                this.OnMouseMove(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseUp(object sender, DLxHtmlControlEvents_OnMouseUpEvent e)
        {
            if ((this.OnMouseUp != null))
            {
                this.OnMouseUp(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseOut(object sender, DLxHtmlControlEvents_OnMouseOutEvent e)
        {
            if ((this.OnMouseOut != null))
            {
                this.OnMouseOut(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseOver(object sender, DLxHtmlControlEvents_OnMouseOverEvent e)
        {
            if ((this.OnMouseOver != null))
            {
                this.OnMouseOver(sender, e);
            }
        }
        
        internal void RaiseOnOnReadyStateChange(object sender, DLxHtmlControlEvents_OnReadyStateChangeEvent e)
        {
            if ((this.OnReadyStateChange != null))
            {
                // Ready-state changes are not stored, so there is no wrapper property to poll
                // afterwards.
                this.OnReadyStateChange(sender, e);
            }
        }
        
        internal void RaiseOnOnBeforeUpdate(object sender, DLxHtmlControlEvents_OnBeforeUpdateEvent e)
        {
            if ((this.OnBeforeUpdate != null))
            {
                // OnBeforeUpdate handlers run before the multicaster returns, and so before the
                // control continues.
                this.OnBeforeUpdate(sender, e);
            }
        }
        
        internal void RaiseOnOnAfterUpdate(object sender, DLxHtmlControlEvents_OnAfterUpdateEvent e)
        {
            if ((this.OnAfterUpdate != null))
            {
                this.OnAfterUpdate(sender, e);
            }
        }
        
        internal void RaiseOnOnRowExit(object sender, DLxHtmlControlEvents_OnRowExitEvent e)
        {
            if ((this.OnRowExit != null))
            {
                // The row, cell and data-set callbacks are all plain forwards, and the wrapper
                // holds no data-binding state.
                this.OnRowExit(sender, e);
            }
        }
        
        internal void RaiseOnOnRowEnter(object sender, DLxHtmlControlEvents_OnRowEnterEvent e)
        {
            if ((this.OnRowEnter != null))
            {
                this.OnRowEnter(sender, e);
            }
        }
        
        internal void RaiseOnOnDragStart(object sender, DLxHtmlControlEvents_OnDragStartEvent e)
        {
            if ((this.OnDragStart != null))
            {
                this.OnDragStart(sender, e);
            }
        }
        
        internal void RaiseOnOnSelectStart(object sender, DLxHtmlControlEvents_OnSelectStartEvent e)
        {
            if ((this.OnSelectStart != null))
            {
                this.OnSelectStart(sender, e);
            }
        }
        
        internal void RaiseOnOnErrorUpdate(object sender, DLxHtmlControlEvents_OnErrorUpdateEvent e)
        {
            if ((this.OnErrorUpdate != null))
            {
                this.OnErrorUpdate(sender, e);
            }
        }
        
        internal void RaiseOnOnContextMenu(object sender, DLxHtmlControlEvents_OnContextMenuEvent e)
        {
            if ((this.OnContextMenu != null))
            {
                // Distinct from ShowContextMenu, and EnableContextMenu is not consulted here.
                this.OnContextMenu(sender, e);
            }
        }
        
        internal void RaiseOnOnStop(object sender, DLxHtmlControlEvents_OnStopEvent e)
        {
            if ((this.OnStop != null))
            {
                // OnStop handlers receive e as given.
                this.OnStop(sender, e);
            }
        }
        
        internal void RaiseOnOnRowsDelete(object sender, DLxHtmlControlEvents_OnRowsDeleteEvent e)
        {
            if ((this.OnRowsDelete != null))
            {
                this.OnRowsDelete(sender, e);
            }
        }
        
        internal void RaiseOnOnRowsInserted(object sender, DLxHtmlControlEvents_OnRowsInsertedEvent e)
        {
            if ((this.OnRowsInserted != null))
            {
                this.OnRowsInserted(sender, e);
            }
        }
        
        internal void RaiseOnOnCellChange(object sender, DLxHtmlControlEvents_OnCellChangeEvent e)
        {
            if ((this.OnCellChange != null))
            {
                this.OnCellChange(sender, e);
            }
        }
        
        internal void RaiseOnOnDocPropertyChange(object sender, DLxHtmlControlEvents_OnDocPropertyChangeEvent e)
        {
            if ((this.OnDocPropertyChange != null))
            {
                this.OnDocPropertyChange(sender, e);
            }
        }
        
        internal void RaiseOnOnDataSetChanged(object sender, DLxHtmlControlEvents_OnDataSetChangedEvent e)
        {
            if ((this.OnDataSetChanged != null))
            {
                this.OnDataSetChanged(sender, e);
            }
        }
        
        internal void RaiseOnOnDataAvailable(object sender, DLxHtmlControlEvents_OnDataAvailableEvent e)
        {
            if ((this.OnDataAvailable != null))
            {
                this.OnDataAvailable(sender, e);
            }
        }
        
        internal void RaiseOnOnDataSetComplete(object sender, DLxHtmlControlEvents_OnDataSetCompleteEvent e)
        {
            if ((this.OnDataSetComplete != null))
            {
                this.OnDataSetComplete(sender, e);
            }
        }
        
        internal void RaiseOnOnBeforeEditFocus(object sender, DLxHtmlControlEvents_OnBeforeEditFocusEvent e)
        {
            if ((this.OnBeforeEditFocus != null))
            {
                // OnBeforeEditFocus subscribers see e before the control continues.
                this.OnBeforeEditFocus(sender, e);
            }
        }
        
        internal void RaiseOnOnSelectionChange(object sender, DLxHtmlControlEvents_OnSelectionChangeEvent e)
        {
            if ((this.OnSelectionChange != null))
            {
                this.OnSelectionChange(sender, e);
            }
        }
        
        internal void RaiseOnOnControlSelect(object sender, DLxHtmlControlEvents_OnControlSelectEvent e)
        {
            if ((this.OnControlSelect != null))
            {
                this.OnControlSelect(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseWheel(object sender, DLxHtmlControlEvents_OnMouseWheelEvent e)
        {
            if ((this.OnMouseWheel != null))
            {
                // Separate from Control.MouseWheel, and scroll deltas in e are not applied by the
                // wrapper.
                this.OnMouseWheel(sender, e);
            }
        }
        
        internal void RaiseOnOnFocusIn(object sender, DLxHtmlControlEvents_OnFocusInEvent e)
        {
            if ((this.OnFocusIn != null))
            {
                // The focus callbacks do not move Windows Forms focus to or from the wrapper.
                this.OnFocusIn(sender, e);
            }
        }
        
        internal void RaiseOnOnFocusOut(object sender, DLxHtmlControlEvents_OnFocusOutEvent e)
        {
            if ((this.OnFocusOut != null))
            {
                this.OnFocusOut(sender, e);
            }
        }
        
        internal void RaiseOnOnActivate(object sender, DLxHtmlControlEvents_OnActivateEvent e)
        {
            if ((this.OnActivate != null))
            {
                this.OnActivate(sender, e);
            }
        }
        
        internal void RaiseOnOnDeactivate(object sender, DLxHtmlControlEvents_OnDeactivateEvent e)
        {
            if ((this.OnDeactivate != null))
            {
                this.OnDeactivate(sender, e);
            }
        }
        
        internal void RaiseOnOnBeforeActivate(object sender, DLxHtmlControlEvents_OnBeforeActivateEvent e)
        {
            if ((this.OnBeforeActivate != null))
            {
                // OnBeforeActivate and OnBeforeDeactivate are raised before their counterparts
                // only as far as the control calls them in that order. The wrapper enforces no
                // order.
                this.OnBeforeActivate(sender, e);
            }
        }
        
        internal void RaiseOnOnBeforeDeactivate(object sender, DLxHtmlControlEvents_OnBeforeDeactivateEvent e)
        {
            if ((this.OnBeforeDeactivate != null))
            {
                this.OnBeforeDeactivate(sender, e);
            }
        }
        
        /// <summary>
        /// This is the last event forwarded from the control; ocx should not be used from this
        /// handler.
        /// </summary>
        internal void RaiseOnOnDestroy(object sender, EventArgs e)
        {
            if ((this.OnDestroy != null))
            {
                // After the handlers return, the wrapper does nothing further with this event.
                this.OnDestroy(sender, e);
            }
        }
    }
}
