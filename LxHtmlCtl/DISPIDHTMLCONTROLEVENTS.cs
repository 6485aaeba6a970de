/*
 * Gives each html control event a fixed dispatch id, with the interface that raises it encoded in
 * the high bits. Each group starts at a multiple of 0x1000, which names the interface itself, and
 * its events count up by one from there. Masking an id with 0xF000 gives its group base: 0x3004 &
 * 0xF000 = 0x3000, the DWebBrowserEvents2 block. Every value is written out explicitly, so
 * reordering members keeps the ids, but a new member needs its own unused number.
 */
namespace LxHtmlCtl
{
    /// <summary>
    /// Dispatch ids of the html control events, grouped by the interface that raises them
    /// </summary>
    public enum DISPIDHTMLCONTROLEVENTS
    {
        /// <summary>
        /// IDocHostUIHandlerDispatch events
        /// </summary>
        dispidIDocHostUIHandlerDispatch = 0x1000,
        /// <summary>
        /// The first event of a group is its base plus one, so the base value itself is never an
        /// event id.
        /// </summary>
        dispidShowContextMenu = 0x1001,
        dispidGetHostInfo = 0x1002,
        dispidShowUI = 0x1003,
        dispidHideUI = 0x1004,
        dispidUpdateUI = 0x1005,
        dispidEnableModeless = 0x1006,
        dispidOnDocWindowActivate = 0x1007,
        dispidOnFrameWindowActivate = 0x1008,
        dispidResizeBorder = 0x1009,
        /// <summary>
        /// Values go on in hex past 9, so 0x100a directly follows 0x1009 with no gap.
        /// </summary>
        dispidTranslateAccelerator = 0x100a,
        dispidGetOptionKeyPath = 0x100b,
        dispidGetDropTarget = 0x100c,
        dispidGetExternal = 0x100d,
        dispidTranslateUrl = 0x100e,
        dispidFilterDataObject = 0x100f,

        /// <summary>
        /// IDocHostShowUI events
        /// </summary>
        dispidIDocHostShowUI = 0x2000,
        /// <summary>
        /// This group has only two events, and 0x2003 is the next free id in the block.
        /// </summary>
        dispidShowHelp = 0x2001,
        dispidShowMessage = 0x2002,

        /// <summary>
        /// DWebBrowserEvents2 events
        /// </summary>
        dispidDWebBrowserEvents2 = 0x3000,
        /// <summary>
        /// Ids 0x3001 to 0x301d run without gaps, 29 events in all.
        /// </summary>
        dispidOnBeforeNavigate2 = 0x3001,
        dispidOnClientToHostWindow = 0x3002,
        dispidOnCommandStateChange = 0x3003,
        dispidOnDocumentComplete = 0x3004,
        dispidOnDownloadBegin = 0x3005,
        dispidOnDownloadComplete = 0x3006,
        dispidOnFileDownload = 0x3007,
        dispidOnNavigateComplete2 = 0x3008,
        dispidOnNavigateError = 0x3009,
        dispidOnNewWindow2 = 0x300a,
        dispidOnFullScreen = 0x300b,
        dispidOnMenuBar = 0x300c,
        dispidOnQuit = 0x300d,
        dispidOnStatusBar = 0x300e,
        dispidOnTheaterMode = 0x300f,
        dispidOnToolBar = 0x3010,
        dispidOnVisible = 0x3011,
        dispidOnPrivacyImpactedStateChange = 0x3012,
        dispidOnProgressChange = 0x3013,
        dispidOnWBPropertyChange = 0x3014,
        dispidOnStatusTextChange = 0x3015,
        dispidOnTitleChange = 0x3016,
        dispidOnWindowClosing = 0x3017,
        dispidOnWindowSetHeight = 0x3018,
        dispidOnWindowSetLeft = 0x3019,
        dispidOnWindowSetResizable = 0x301a,
        dispidOnWindowSetTop = 0x301b,
        dispidOnWindowSetWidth = 0x301c,
        /// <summary>
        /// This is the highest id in its block, so a new DWebBrowserEvents2 member would take
        /// 0x301e.
        /// </summary>
        dispidOnNewWindow3 = 0x301d,

        /// <summary>
        /// HTMLDocumentEvents2 events
        /// </summary>
        dispidHTMLDocumentEvents2 = 0x4000,
        /// <summary>
        /// Each block leaves room for 0xFFF ids above its base before reaching the next group's
        /// base.
        /// </summary>
        dispidOnHelp = 0x4001,
        dispidOnClick = 0x4002,
        dispidOnDblClick = 0x4003,
        dispidOnKeyDown = 0x4004,
        dispidOnKeyUp = 0x4005,
        dispidOnKeyPress = 0x4006,
        dispidOnMouseDown = 0x4007,
        dispidOnMouseMove = 0x4008,
        dispidOnMouseUp = 0x4009,
        dispidOnMouseOut = 0x400a,
        dispidOnMouseOver = 0x400b,
        dispidOnReadyStateChange = 0x400c,
        dispidOnBeforeUpdate = 0x400d,
        dispidOnAfterUpdate = 0x400e,
        dispidOnRowExit = 0x400f,
        dispidOnRowEnter = 0x4010,
        dispidOnDragStart = 0x4011,
        dispidOnSelectStart = 0x4012,
        dispidOnErrorUpdate = 0x4013,
        dispidOnContextMenu = 0x4014,
        dispidOnStop = 0x4015,
        dispidOnRowsDelete = 0x4016,
        dispidOnRowsInserted = 0x4017,
        dispidOnCellChange = 0x4018,
        dispidOnDocPropertyChange = 0x4019,
        dispidOnDataSetChanged = 0x401a,
        dispidOnDataAvailable = 0x401b,
        dispidOnDataSetComplete = 0x401c,
        dispidOnBeforeEditFocus = 0x401d,
        dispidOnSelectionChange = 0x401e,
        dispidOnControlSelect = 0x401f,
        dispidOnMouseWheel = 0x4020,
        dispidOnFocusIn = 0x4021,
        dispidOnFocusOut = 0x4022,
        dispidOnActivate = 0x4023,
        dispidOnDeactivate = 0x4024,
        dispidOnBeforeActivate = 0x4025,
        /// <summary>
        /// This is the last id in the 0x4000 block, and 0x4027 onward is unused.
        /// </summary>
        dispidOnBeforeDeactivate = 0x4026,
        /// <summary>
        /// At 0x5000 this id sits at a block base of its own, so masking with 0xF000 gives 0x5000
        /// and not the HTMLDocumentEvents2 base.
        /// </summary>
        dispidOnDestroy = 0x5000,
    }
}
