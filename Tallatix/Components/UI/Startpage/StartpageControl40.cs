/*
 * Hosts a tabbed start page as a COM-visible user control. It holds a header strip, a gradient
 * background panel and up to three page controls: the workflow page, the info center page and the
 * HZT page, of which at most the current one is shown. The first two pages are created in the
 * constructor unless a per-user registry value turns them off, while the HZT page is added later
 * through ViewPageHZT. Most public members forward to the page they concern and do nothing when
 * that page was not created. Every page switch goes through SetPage, which records the current
 * control, selects the matching header tab and recomputes visibility. Events from the pages and
 * the header are raised again as this control's own events, several of them through two or three
 * parallel events with different signatures, and HtmlPath has to be set before MainWorkflowSVGFile
 * or ShowContent is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using LxHtmlCtl;
using LxContextHelpManagerLib;

using Microsoft.Win32;
using Tallatix.Components.UI.Startpage.Properties;
using Tallatix.Common.HighDPI;
using Tallatix.Common.UI.ViewHeader;

namespace Tallatix.Components.UI.Startpage
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated. COM clients see the members of
	/// IStartPage40 as the default interface and the events declared by IStartPageEvents40 as the
	/// source interface.
	/// </summary>
	[
	ComVisible(true),
	ComSourceInterfaces(typeof(IStartPageEvents40)),
	ClassInterface(ClassInterfaceType.None),
	Guid("D57A34A6-A45F-433C-98C3-70CB5ECBE622"),
	System.Runtime.InteropServices.ProgId("Tallatix.Components.UI.Startpage40"),
	ComDefaultInterface(typeof(IStartPage40))
    ]
	public class StartpageControl40 : System.Windows.Forms.UserControl, IStartPage40
	{
        public delegate void ButtonShowMainWorkflowClickedHandler();
        /// <summary>
        /// Raised only from the info center's show-workflow button, and only after the control has
        /// already switched to the workflow page, so handlers find that page current.
        /// </summary>
        public event ButtonShowMainWorkflowClickedHandler ButtonShowMainWorkflowClicked;

        /// <summary>
        /// Base folder for the HTML content. The workflow SVG files are looked up in its Startpage
        /// subfolder, and each new value is also pushed to the info center page.
        /// </summary>
        private string _htmlPath;
        /// <summary>
        /// Last value given to ViewPageHZT. It is kept even when the registry setting or a missing
        /// info center page stopped the HZT page from being created.
        /// </summary>
        private bool _viewPageHzt;
        /// <summary>
        /// Page picked by the last SetPage call that got a non-null control, and null until then.
        /// UpdatePageVisibility and IsPageActive compare against it by reference.
        /// </summary>
        private System.Windows.Forms.Control _currentControl;

        public delegate void OnRightSideItemClickHandler(string id, string href);
        /// <summary>
        /// Event, das beim Feuern alle angemeldeten Delegaten-Funktionen aufruft.
        /// </summary>
        public event OnRightSideItemClickHandler OnRightSideItemClick;

        public delegate void OnMyTallatixLeftDocumentCompleteHandler(object sender, string url, object pDisp);
        /// <summary>
        /// Event, das beim Feuern alle angemeldeten Delegaten-Funktionen aufruft.
        /// </summary>
        public event OnMyTallatixLeftDocumentCompleteHandler OnMyTallatixLeftDocumentComplete;

        public delegate void OnMainWorkflowItemClickHandler(string itemId, object e);
        /// <summary>
        /// Event, das beim Feuern alle angemeldeten Delegaten-Funktionen aufruft.
        /// </summary>
        public event OnMainWorkflowItemClickHandler OnMainWorkflowItemClick;

        public delegate void OnMainWorkflowItemClick2Handler(string itemId, string link, object e);

        /// <summary>
        /// Raised only when the workflow page's click arguments are LinkClickedEventArgs. It passes
        /// their Id and Link instead of the item id that the other click events get.
        /// </summary>
        public event OnMainWorkflowItemClick2Handler OnMainWorkflowItemClick2;

        /// <summary>
        /// Although typed as EventHandler, it is raised with the item id string as sender and with
        /// the arguments cast to LinkClickedEventArgs, which is null when they were of another
        /// type.
        /// </summary>
        [Category("Startpage")]
        public event System.EventHandler MainWorkflowItemClick;

        [Category("Startpage")]
        public event ClickedHandler RightSideItemClick;

        [Category("Startpage")]
        public event MyTallatixLeftDocumentCompleteHandler MyTallatixLeftDocumentComplete;

        /// <summary>
        /// Carries the same url and pDisp as the other left-document events, packed into a
        /// MyTallatixLeftDocumentCompleteEventArgs.
        /// </summary>
        [Category("Startpage")]
        public event MyTallatixLeftDocumentCompleteHandler2 MyTallatixLeftDocumentComplete2;

        /// <summary>
        /// Write-only and not stored here. When the header does not exist the value is dropped, so
        /// nothing applies it later.
        /// </summary>
        public bool MobileMode 
        {
            set
            {
                if (_headerControl != null)
                {
                    _headerControl.MobileMode = value;
                }
            }
        }


        public bool ViewHeaderVisible
        {
            set
            {
                _headerControl.ViewHeaderVisible = value;
            }
        }

        /// <summary>
        /// Null when there is no header; otherwise whatever the header exposes as its ViewHeader.
        /// </summary>
        public object ViewHeader
        {
            get
            {
                if (_headerControl == null)
                {
                    return null;
                }

                return _headerControl.ViewHeader;
            }
        }

        public delegate void OnMainWorkflowMouseOverScoutHandler(object sender, int mousex, int mousey);
        public event OnMainWorkflowMouseOverScoutHandler OnMainWorkflowMouseOverScout;

        public delegate void OnMainWorkflowWidgetMouseOverHandler(string itemId);
        public event OnMainWorkflowWidgetMouseOverHandler OnMainWorkflowWidgetMouseOver;

        /// <summary>
        /// A null base path gives an empty string instead of a path. Otherwise Startpage is
        /// appended as a subfolder, e.g. Html becomes Html\Startpage, and an empty base path gives
        /// just Startpage.
        /// </summary>
        public static string GetHtmlStartpageDirectory(string htmlBasePath)
        {
            if (htmlBasePath != null)
                return System.IO.Path.Combine(htmlBasePath, "Startpage");

            return string.Empty;
        }


        public delegate void OnMobileModeInformationHandler(object sender, object eventArgs);
        public event OnMobileModeInformationHandler OnMobileModeInformation;
       
        /// <summary>
        /// Hidden from designer serialization, so it has to be set in code. The workflow page gets
        /// no copy of it and only receives full paths built from it in MainWorkflowSVGFile.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HtmlPath
        {
            get
            {
                return _htmlPath;
            }
            set
            {
                _htmlPath = value;

                if (itemMyTallatix != null)
                {
                    itemMyTallatix.HtmlPath = _htmlPath;
                }
            }
        }

        
        public delegate void OnPageChangedHandler(object sender, string newPageName);
        /// <summary>
        /// Raised by SetPage with the new page's Name, and only when the current page really
        /// changes.
        /// </summary>
        public event OnPageChangedHandler OnPageChanged;


        private delegate void SelectionChangedEventHandler(int controlType, int selectedValue);
        private event SelectionChangedEventHandler SelectionChangedEvent;

        public delegate void HztDocumentCompleteHandler(object sender, string url, object pDisp);

        public event HztDocumentCompleteHandler OnHztDocumentComplete;

        public void SetDefaultIds(string idList)
        {
        	if (itemMainWorkflow != null)
        	{
        		itemMainWorkflow.SetDefaultIds(idList);
        	}
        }
        
        public void SetAdditionalFunctions(string idList, string textList)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetAdditionalFunctions(idList, textList);
            }
        }

        public void ShowContent()
        {
            if (itemMyTallatix != null)
            {
                // The null check runs only when the info center page exists, and an empty HtmlPath
                // passes it. Without that page the call does nothing at all.
                if (_htmlPath == null)
                    throw new System.InvalidOperationException("Html-Pfad muss zuerst gesetzt werden, bevor ShowContent aufgerufen wird.");

                itemMyTallatix.ShowContent();
            }
        }

        /// <summary>
        /// Addiert ein Item dem itemMyTallatix
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="titleText"></param>
        /// <param name="descText"></param>
        /// <param name="link"></param>
        /// <param name="type"></param>
        public void AddSpecialItem(string guid, string titleText, string descText, string link, ItemType type)
        {
            if (itemMyTallatix != null)
            {
                itemMyTallatix.AddSpecialItem(guid, titleText, descText, link, type);
            }
        }

        public string MainWorkflowSVGFile
        {
            set
            {
            	// This check comes first, so a null or empty HtmlPath throws before any file
            	// lookup, visibility change or help registration.
            	if (string.IsNullOrEmpty(_htmlPath))
            		throw new InvalidOperationException("HtmlPath must be set before MainWorkflowSVG file is set.");
            	
            	// The value is a file name relative to the Startpage folder. With HtmlPath Html
            	// and value main.svg, the path checked is Html\Startpage\main.svg.
            	string path = System.IO.Path.Combine(GetHtmlStartpageDirectory(_htmlPath), value);
            	
            	if (File.Exists(path))
            	{
                    if (itemMainWorkflow != null)
                    {
                    	itemMainWorkflow.SVGFilePath = path;
                    }
                        
                    // Visibility is recomputed because the workflow page is only shown once its
                    // SVGFilePath is non-empty. A workflow page that is current but hidden can
                    // therefore appear at this point.
                    UpdatePageVisibility();
            	}
            	else
            	{
            		// For a missing file only a message is shown. The workflow page keeps any
            		// earlier SVG path, and visibility is left alone.
            		MessageBox.Show(string.Format("Die Datei {0} wurde nicht gefunden.", path), "Tallatix Startseite");
            	}

            	// Help registration runs whether or not the file was found. It uses the file name
            	// without its extension as prefix, e.g. main for main.svg.
            	RegisterControls(System.IO.Path.GetFileNameWithoutExtension(value));
            }
        }
    	
		/// <summary>
		/// Registers each page that exists at this moment by its window handle, under the prefix
		/// plus a fixed page suffix: prefix main gives main.MainWorkflow, main.InfoCenter and
		/// main.HZT. Reading Handle creates a page's window if it has none yet. An HZT page created
		/// later through ViewPageHZT is not covered by this call, and any exception during
		/// registration is dropped.
		/// </summary>
		private void RegisterControls(string prefix)
		{
			ILXContextHelpManager item = new LXContextHelpManagerClass();
			
			try
			{
                if (itemMainWorkflow != null)
                {
    				item.RegisterDialog(itemMainWorkflow.Handle.ToInt32(), prefix + ".MainWorkflow");
                }

                if (itemMyTallatix != null)
                {
    				item.RegisterDialog(itemMyTallatix.Handle.ToInt32(), prefix + ".InfoCenter");
                }

                if (itemHZT != null)
                {
    				item.RegisterDialog(itemHZT.Handle.ToInt32(), prefix + ".HZT");
                }
			}
			catch (Exception)
			{
			}
			finally
			{
				// The COM object is released in every case, including after a swallowed exception.
				// (The managed stand-in of the help manager is no COM object and has nothing to release.)
				if (System.Runtime.InteropServices.Marshal.IsComObject(item))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
			}
		}
    	
    	
		/// <summary>
		/// holen, ob MyTallatix Page angezeigt wird
		/// </summary>
		public bool IsInfoCenterActive
		{
			get
			{
				return IsPageActive("itemMyTallatix");
			}
		}
    	
		/// <summary>
		/// holen, ob Hauptworkflow Page angezeigt wird
		/// </summary>
		public bool IsStartPageActive
		{
			get
			{
				return IsPageActive("itemMainWorkflow");
			}
		}
		
		/// <summary>
		/// holen, ob HZT Page angezeigt wird
		/// </summary>
		public bool IsHztActive
		{
			get
			{
				return IsPageActive("itemHZT");
			}
		}
		
		/// <summary>
		/// holen, ob eine Seite angezeigt wird
		/// </summary>
		public bool IsPageActive(string itemName)
		{
            // Looks the name up among this control's direct children, and a name with no match
            // gives null. That null equals _currentControl while no page has been selected, so
            // until then a check for a page that is not among the children reports true.
            return _currentControl == GetControl(itemName);
		}
		
		public void SVGCommand(string command)
		{
            if (itemMainWorkflow != null)
            {
			    itemMainWorkflow.SVGCommand(command);
            }
		}
		
		/// <summary>
		/// Zeichnung des SVG Hosts auf Pause
		/// </summary>
		public void SuspendRedraw()
		{
            if (itemMainWorkflow != null)
            {
			    itemMainWorkflow.SuspendRedraw();
            }
		}
		
		/// <summary>
		/// Setzt Zeichnung des SVG Hosts fort
		/// </summary>
		public void ResumeRedraw()
		{
            if (itemMainWorkflow != null)
            {
			    itemMainWorkflow.ResumeRedraw();
            }
		}
		
		/// <summary>
		/// Wraps the raw message values from a host's message loop in a WinForms Message and
		/// pre-processes it through this control. True comes back only for MessageProcessed;
		/// MessageNeeded and MessageNotNeeded both give false.
		/// </summary>
		public bool RunPreTranslateMessage(System.IntPtr hWnd, int mes, int wPar, int lPar)
		{
			Message msg = Message.Create(hWnd, mes, new IntPtr(wPar), new IntPtr(lPar));
			return (this.PreProcessControlMessage(ref msg) == PreProcessControlState.MessageProcessed);
		}

        /// <summary>
        /// Gibt das Handle der Komponente zurueck
        /// </summary>
        /// <returns></returns>
        public System.IntPtr GetHWND()
        {
            // Reading Handle creates the window if it does not exist yet, so this call can force
            // handle creation.
            return this.Handle;
        }

        /// <summary>
        /// MainWorkflow, MyTallatix and PageHZT return the page fields as they are. Each is null
        /// for a page that was not created, and PageHZT becomes null again after ViewPageHZT is set
        /// to false.
        /// </summary>
        public IMainWorkflow MainWorkflow
        {
            get
            {
                return itemMainWorkflow;
            }
        }

        public void SetItemState(string itemId, ItemStates itemState)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetItemState(itemId, itemState);
            }
        }

        public void ShowBusinessCockpit()
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.ShowBusinessCockpit();
            }
        }

        public void HideBusinessCockpit()
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.HideBusinessCockpit();
            }
        }

        public void RefreshContent(int lHint)
        {
            if (itemMyTallatix != null)
            {
                itemMyTallatix.RefreshContent(lHint);
            }
        }

        public void SilentSetItemState(string itemId, ItemStates itemState)
        {
            if( itemMainWorkflow != null)
            {
                itemMainWorkflow.SilentSetItemState(itemId, itemState);
            }
        }

        public void SetLisaText(string title, string text)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetLisaText(title, text);
            }
        }

        public IMyTallatix MyTallatix
        {
            get
            {
                return itemMyTallatix;
            }
        }

        public IPageHZT40 PageHZT
        {
            get
            {
                return itemHZT;
            }
        }

        /// <summary>
        /// Setting true creates the HZT page at most once, and only when the info center page
        /// exists and the registry does not switch it off. Setting false removes its header tab and
        /// disposes it. The stored flag changes in every case.
        /// </summary>
        public bool ViewPageHZT
        {
            get
            {
                return _viewPageHzt;
            }
            set
            {
                _viewPageHzt = value;

                if ( value == true)
                {
                    if (itemHZT == null)
                    {
                        // A missing key or HZT value means shown. A present value counts as on
                        // only when it is the string 1, so a DWORD 1 (null under the as-string
                        // cast) or any other text turns the page off.
                        bool viewHzt = true;
                        using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Tallatix\\UI\\Startpage"))
                        {
                            if (key != null)
                            {
                                object val = key.GetValue("HZT");
                                if (val != null)
                                {
                                    string txtVal = val as string;
                                    viewHzt = txtVal == "1" ? true : false;
                                }
                            }
                        }
                        if (viewHzt)
                        {
                            // The info center page serves as the template for the new page's
                            // position and size, so without it neither the tab nor the page is
                            // added.
                            if (itemMyTallatix != null)
                            {
                                _headerControl.AddTab("itemHZT", "Heute zu tun", ApplicationTabType.Tertiary);
                                CreateItemHZT(itemMyTallatix);
                            }
                        }
                    }
                }
                else
                {
                    if (itemHZT != null)
                    {
                        _headerControl.RemoveTab("itemHZT");
                        // Disposing a child control also takes it out of this control's Controls
                        // collection, and clearing the field lets a later true build a fresh page.
                        itemHZT.Dispose();
                        itemHZT = null;
                    }
                }
            }
        }

        public object SvgPanel
        {
            get
            {
                if (itemMainWorkflow != null)
                    return itemMainWorkflow.SvgPanel;

                return null;
            }
        }

        public void SetBusinessCockpitAmount(string kontostand, string umsatz, string forderung, string verbindlichkeit)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetBusinessCockpitAmount(kontostand, umsatz, forderung, verbindlichkeit);
            }
        }

        public void SetBusinessCockpitItem(string id, string text, string amount)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetBusinessCockpitItem(id, text, amount);
            }
        }

        public string[] GetBusinessCockpitItem(string id)
        {
            if (itemMainWorkflow != null)
            {
                return itemMainWorkflow.GetBusinessCockpitItem(id);
            }

            return null;
        }

        public void SetScoutText(string text)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetScoutText(text);
            }
        }

        public void SetScoutDefault()
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetScoutDefault();
            }
        }

        public void AddDataPathForOfflineNews(string fullFileName)
        {
            if (itemMyTallatix != null)
            {
                itemMyTallatix.AddAdditionalNewsFile(fullFileName);
            }
        }

        public void SetRightRequestCallback(Func<int, bool> callback)
        {
            if (itemMyTallatix != null)
            {
                itemMyTallatix.SetRightRequestCallback(callback);
            }
        }

        public StartpageControl40()
		{
            // Any exception during construction is shown in a message box rather than thrown, so
            // the control can end up with only some of its children created and added.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Layout is held while children are sized and added, and is resumed with
                // ResumeLayout(false), so no layout pass is forced at that point.
                SuspendLayout();

                // Only the header height and the panel's top are scaled; the panel then takes the
                // remaining height. For example, if ScaleY turns 50 into 75, a 600-pixel-high
                // control leaves 525 for the panel.
                _headerControl.Height = HighDPIHelper.GetInstance().ScaleY(_headerControl.Height);

                gradientPanel1.Location = new Point(gradientPanel1.Location.X,
                    HighDPIHelper.GetInstance().ScaleY(gradientPanel1.Location.Y));

                gradientPanel1.Height = this.Height - _headerControl.Height;

                // Each page is created unless its per-user value exists and is not the string 1. A
                // missing key or value means on, so both pages are created by default.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Tallatix\UI\Startpage"))
                {
                    object val = null;
                    object val2 = null;

                    if (key != null)
                    {
                        val = key.GetValue("MainWorkflow");
                        val2 = key.GetValue("InfoCenter");
                    }

                    if (val == null || (val as string) == "1")
                    {
                        CreateMainWorkflow();
                    }

                    if (val2 == null || (val2 as string) == "1")
                    {
                        CreateItemMyTallatix();
                        itemMyTallatix.HighDPIAdaptation();
                    }

                    // The info center's show-workflow button is wired only when both pages exist,
                    // since its handler switches to the workflow page.
                    if (itemMainWorkflow != null && itemMyTallatix != null)
                    {
                        itemMyTallatix.ButtonShowMainWorkflowClicked += itemMyTallatix_ButtonShowMainWorkflowClicked;
                    }

                    // The pages were already added to Controls by their Create methods. The header
                    // and the background panel therefore come after them in the collection and lie
                    // below them in z-order.
                    Controls.Add(_headerControl);
                    Controls.Add(gradientPanel1);
                }

                ResumeLayout(false);

                // don't draw the widgets background
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Es ist ein Fehler beim Laden von 'Tallatix.Components.UI.Startpage.StartpageControl40' aufgetreten: " + Environment.NewLine + ex.Message, "Tallatix");
            }
		}

        private void itemMyTallatix_ButtonShowMainWorkflowClicked(object sender, EventArgs e)
        {
            this.ShowMainWorkflow();

            if (ButtonShowMainWorkflowClicked != null)
            {
                ButtonShowMainWorkflowClicked();
            }
        }

        /// <summary>
        /// The workflow page copies the background panel's location and size, so it covers the
        /// panel exactly. Because it is added to Controls before the panel, it is drawn above it.
        /// </summary>
        private void CreateMainWorkflow()
        {
            itemMainWorkflow = new MainWorkflow40();
            itemMainWorkflow.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            itemMainWorkflow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            itemMainWorkflow.Location = gradientPanel1.Location;
            itemMainWorkflow.Margin = new System.Windows.Forms.Padding(0);
            itemMainWorkflow.Padding = new System.Windows.Forms.Padding(0);
            itemMainWorkflow.Name = "itemMainWorkflow";
            itemMainWorkflow.Size = gradientPanel1.Size;
            itemMainWorkflow.TabIndex = 0;
            itemMainWorkflow.LisaClicked += itemMainWorkflow_LisaClicked;

            itemMainWorkflow.ItemClick += itemMainWorkflow_ItemClick;
            itemMainWorkflow.WidgetMouseOver += itemMainWorkflow_WidgetMouseOver;

            this.Controls.Add(itemMainWorkflow);
        }

        private void itemMainWorkflow_WidgetMouseOver(string itemId, EventArgs e)
        {
            if (OnMainWorkflowWidgetMouseOver != null)
            {
                OnMainWorkflowWidgetMouseOver(itemId);
            }
        }

        /// <summary>
        /// The new page copies the template's location and size and starts hidden, so it appears
        /// only after SetPage selects it. SetChildIndex 1 moves it to second place in Controls,
        /// just below the first child in z-order.
        /// </summary>
        private void CreateItemHZT(Control controlTemplate)
        {
            itemHZT = new PageHZT();
            itemHZT.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            itemHZT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            itemHZT.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            itemHZT.Location = new Point(controlTemplate.Location.X, controlTemplate.Location.Y);
            itemHZT.Margin = new System.Windows.Forms.Padding(0);
            itemHZT.Name = "itemHZT";
            itemHZT.Size = new Size(controlTemplate.Size.Width, controlTemplate.Size.Height);
            itemHZT.TabIndex = 2;
            itemHZT.Visible = false;
            itemHZT.DocumentComplete += itemHZT_DocumentComplete;

            this.Controls.Add(itemHZT);
            this.Controls.SetChildIndex(this.itemHZT, 1);
        }

        /// <summary>
        /// Position and size are derived from the control's client area. With a 700 by 600 client
        /// area, a panel top of 50 and scaling that leaves values as they are, the page sits at x
        /// 20, y 50 and is 647 wide and 512 high. It starts hidden until SetPage selects it.
        /// </summary>
        private void CreateItemMyTallatix()
        {
            itemMyTallatix = new MyTallatix40();
            itemMyTallatix.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            itemMyTallatix.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            itemMyTallatix.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            itemMyTallatix.Location = new Point(HighDPIHelper.GetInstance().ScaleX(20), gradientPanel1.Location.Y);
            itemMyTallatix.Margin = new System.Windows.Forms.Padding(0);
            itemMyTallatix.Name = "itemMyTallatix";
            itemMyTallatix.Size = new Size(this.ClientSize.Width - HighDPIHelper.GetInstance().ScaleX(53), this.ClientSize.Height - (38 + gradientPanel1.Location.Y));
            itemMyTallatix.TabIndex = 2;
            itemMyTallatix.Visible = false;
            itemMyTallatix.LeftDocumentComplete += itemMyTallatix_LeftDocumentComplete;
            itemMyTallatix.RightSideItemClick += itemMyTallatix_RightSideItemClick;
            itemMyTallatix.WelcomeNewsActivated += itemMyTallatix_WelcomeNewsActivated;

            this.Controls.Add(itemMyTallatix);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The workflow page is selected first. If it was not created, SetPage ignores the null
            // and no page becomes current, so the info center stays hidden and only the background
            // panel shows.
            SetPage(itemMainWorkflow);

            // The unread-count and Lisa handlers and the header's refresh request are wired on
            // load, and only when the info center page exists, so events raised before then are
            // not handled here.
            if (itemMyTallatix != null)
            {
                // Registrierung zur Übertragung der ungelesenen Nachrichten
                itemMyTallatix.UnreadMessageCountChanged += itemMyTallatix_UnreadMessageCountChanged;

                // Registrierung zur Lisa-Wundertuete Aktivierung
                itemMyTallatix.UpdateLisa += itemMyTallatix_UpdateLisa;

                // Aktualisierung des InfoCenter verursachen der Mailbox-Refresh
                _headerControl.RefreshInfoCenterTallatix +=_headerControl_RefreshInfoCenterTallatix;
            }
        }

        private void _headerControl_RefreshInfoCenterTallatix(object sender, EventArgs e)
        {
            if (itemMyTallatix != null)
            {
                try
                {
                    // für den manuellen refresh IMMER nachladen
                    itemMyTallatix.ForceGetNews();
                }
                catch(Exception exc)
                {
                    MessageBox.Show("Die Nachrichten konnten nicht aktualisiert werden: " + exc.Message, "Info Center", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        
        private void itemMyTallatix_UpdateLisa(System.Object sender, System.EventArgs e)
        {
            UpdateLisa();
        }

        /// <summary>
        /// Lisa aktualisieren
        /// </summary>
        private void UpdateLisa()
        {
            try
            {
                // Copies the info center's active Lisa guid, title and text into the workflow
                // page. Nothing happens unless both pages exist, and any exception is dropped.
                if(itemMyTallatix != null && itemMainWorkflow!=null)
                    itemMainWorkflow.UpdateLisa(itemMyTallatix.ActiveLisaGuid, itemMyTallatix.LisaTitle, itemMyTallatix.LisaText);
            }
            catch(Exception)
            {
            }
        }

        public void ResetHost()
        {
            if (itemMainWorkflow != null)
                itemMainWorkflow.ResetHost();
        }

        private void itemMyTallatix_UnreadMessageCountChanged(object sender, int unreadMessageCount)
        {
            if (_headerControl != null)
            {
                // The header's count is taken from the page's UnreadMessageCount property, not
                // from the unreadMessageCount argument.
                _headerControl.UnreadMessageCount = itemMyTallatix.UnreadMessageCount;
            }
        }
        
		private void SetPage(Control newControl)
		{
            // A null control or a missing header is ignored. The header tab is selected before the
            // current page changes. OnPageChanged fires after visibility is updated and only when
            // the page differs, so choosing the same page again just refreshes visibility.
            if (_headerControl != null && newControl != null)
            {
                _headerControl.SelectedItem = newControl.Name;
                var hasChanged = _currentControl != newControl;
                _currentControl = newControl;
                UpdatePageVisibility();
                if (hasChanged && OnPageChanged != null)
                    OnPageChanged(this, newControl.Name);
            }
		}

        public void ShowInfoCenter()
        {
            SetPage(itemMyTallatix);
        }

        public void ShowMainWorkflow()
        {
            SetPage(itemMainWorkflow);
        }

        private Control GetControl(string name)
        {
            return Controls[name];
        }
        
		private void UpdatePageVisibility()
		{
			// The workflow page shows only when it is current and has an SVG path, so it stays
			// hidden even when selected until MainWorkflowSVGFile finds a file. The background
			// panel shows whenever the workflow page is hidden: info center current gives the info
			// center and the panel, HZT current gives HZT and the panel, and workflow current with
			// a path gives the workflow page alone.
			bool pageInfoCenterVisible = false;
            if (itemMyTallatix != null)
            {
                pageInfoCenterVisible = _currentControl == itemMyTallatix;
                itemMyTallatix.Visible = pageInfoCenterVisible;
            }
			
			bool pageMainWorkflowVisible = false;
            if (itemMainWorkflow != null)
            {
                pageMainWorkflowVisible = (_currentControl == itemMainWorkflow) &&
                    !string.IsNullOrEmpty(itemMainWorkflow.SVGFilePath);
                itemMainWorkflow.Visible = pageMainWorkflowVisible;
            }
			
            if (itemHZT != null)
            {
			    bool pageHztVisible = (_currentControl == itemHZT);
                itemHZT.Visible = pageHztVisible;
            }

            gradientPanel1.Visible = pageInfoCenterVisible || !pageMainWorkflowVisible;
		}
		

		private void headerControl1_ItemClick(string name)
		{
			SetPage(name);
		}
		
        /// <summary>
        /// The three click events are raised in a fixed order. First comes the item id with the raw
        /// arguments, then Id and Link when the arguments are LinkClickedEventArgs, then the
        /// EventHandler form.
        /// </summary>
        private void itemMainWorkflow_ItemClick(string itemId, EventArgs e)
        {
            if (OnMainWorkflowItemClick != null)
            {
                OnMainWorkflowItemClick(itemId, e);
            }

            var c = e as LinkClickedEventArgs;
            if (OnMainWorkflowItemClick2 != null && c != null)
            {
                OnMainWorkflowItemClick2(c.Id, c.Link, c);
            }

            if (MainWorkflowItemClick != null)
            {
                MainWorkflowItemClick(itemId, c);
            }
        }
		
		void itemMyTallatix_RightSideItemClick(string id, string href)
		{
            // Both right-side click events get the same id and href, OnRightSideItemClick first
            // and RightSideItemClick second.
            if (OnRightSideItemClick != null)
            {
                OnRightSideItemClick(id, href);
            }

            if (RightSideItemClick != null)
            {
                RightSideItemClick(id, href);
            }
		}

        void itemMyTallatix_LeftDocumentComplete(object sender, string url, object pDisp)
        {
            if (OnMyTallatixLeftDocumentComplete != null)
            {
                OnMyTallatixLeftDocumentComplete(sender, url, pDisp);
            }
            
            if (MyTallatixLeftDocumentComplete != null)
            {
                MyTallatixLeftDocumentComplete(sender, url, pDisp);
            }

            if (MyTallatixLeftDocumentComplete2 != null)
            {
                MyTallatixLeftDocumentComplete2(sender, new MyTallatixLeftDocumentCompleteEventArgs(url, pDisp));
            }
        }

        void itemMainWorkflow_MouseOverScout(object sender, MouseEventArgs e)
        {
            if (OnMainWorkflowMouseOverScout != null)
            {
                OnMainWorkflowMouseOverScout(sender, e.X, e.Y);
            }
        }

        void itemHZT_DocumentComplete(object Sender, string Url, object Disp)
        {
            if (OnHztDocumentComplete != null)
            {
                OnHztDocumentComplete(Sender, Url, Disp);
            }
        }

        public void ClearSpecialItems()
        {
            if (itemMyTallatix != null)
            {
                itemMyTallatix.SpecialItems.Clear();
            }
        }

        public void AddNamedItem(string name, object namedItem)
        {
            if (itemMyTallatix != null)
            {
                // A null object or a missing info center page leaves nothing registered. Otherwise
                // the object is handed to the info center's left HTML control under the given
                // name.
                if (namedItem != null)
                {
                    itemMyTallatix.LeftHtmlControl.AddNamedItem(null, name, namedItem, false);
                }
            }
        }

        public void SetBoxesToShow(string idList)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetBoxesToShow(idList);
            }
        }

        public string MainFunctionsText
        {
            set
            {
                _headerControl.MainFunctionsText = value;
            }
        }

        public string InfoCenterText
        {
            set
            {
                _headerControl.InfoCenterText = value;
            }
        }

        public void SetSVGScrollSize(int cx, int cy)
        {
            if (this.itemMainWorkflow != null)
            {
                this.itemMainWorkflow.SetSVGScrollSize(cx, cy);
            }
        }

        public void SetItemText(string id, string text)
        {
            if (itemMainWorkflow != null)
            {
                itemMainWorkflow.SetItemText(id, text);
            }
        }

        public void SetPage(string newItem)
        {
            // The name is looked up among this control's direct children, and an unknown name
            // gives null, which SetPage ignores. The header's item names therefore have to match
            // page Names such as itemMyTallatix or itemHZT.
            var c = GetControl(newItem);

            SetPage(c);
        }

        void itemMainWorkflow_LisaClicked(string guid)
        {
            // The info center page is selected even for an empty guid; only a non-empty guid is
            // passed on to it.
            SetPage(itemMyTallatix);

            if (itemMyTallatix != null 
                && !string.IsNullOrEmpty(guid))
            {
                itemMyTallatix.LisaItemClicked(guid);
            }
        }

        void itemMyTallatix_WelcomeNewsActivated(object sender, EventArgs e)
        {
            SetPage(itemMyTallatix);
        }

        void _headerControl_ImportantInformationClick(object sender, EventArgs e)
        {
            // The header's important-information click is raised again as OnMobileModeInformation
            // with the same sender and arguments.
            if (OnMobileModeInformation != null)
            {
                OnMobileModeInformation(sender, e);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Before the info center page is disposed, the two handlers that OnLoad attached to it
            // are removed. The remaining child controls are disposed by the base class.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (itemMyTallatix != null)
                {
                    itemMyTallatix.UnreadMessageCountChanged -= itemMyTallatix_UnreadMessageCountChanged;
                    itemMyTallatix.UpdateLisa -= itemMyTallatix_UpdateLisa;
                    itemMyTallatix.Dispose();
                }
            }

            base.Dispose( disposing );
        }		

        private void _headerControl_SelectionChanged(object sender, ViewHeaderEventArgs e)
        {
            if (SelectionChangedEvent != null)
                SelectionChangedEvent(e.Type, e.SelectedValue);
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._headerControl = new HeaderControl();
            this.gradientPanel1 = new Tallatix.Components.UI.Startpage.GradientPanel();
            this.SuspendLayout();
            // 
            // _headerControl
            // 
            this._headerControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this._headerControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._headerControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(184)))), ((int)(((byte)(216)))));
            this._headerControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._headerControl.Location = new System.Drawing.Point(0, 0);
            this._headerControl.Margin = new System.Windows.Forms.Padding(0);
            this._headerControl.Name = "_headerControl";
            this._headerControl.Size = new System.Drawing.Size(700, 50);
            this._headerControl.TabIndex = 1;
            this._headerControl.ImportantInformationClick += this._headerControl_ImportantInformationClick;
            this._headerControl.SelectionChanged += this._headerControl_SelectionChanged;
            this._headerControl.ItemClick += this.headerControl1_ItemClick;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gradientPanel1.Location = new System.Drawing.Point(0, 50);
            this.gradientPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(700, 550);
            this.gradientPanel1.TabIndex = 3;
            this.gradientPanel1.Padding = new System.Windows.Forms.Padding(0);
            // 
            // StartpageControl40
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "StartpageControl40";
            this.Size = new System.Drawing.Size(700, 600);
            this.ResumeLayout(false);

		}

        private System.ComponentModel.IContainer components;
        private HeaderControl _headerControl;
        /// <summary>
        /// Each page field stays null when its page was not created, and itemHZT is set and cleared
        /// only through ViewPageHZT.
        /// </summary>
        private MainWorkflow40 itemMainWorkflow;
        private MyTallatix40 itemMyTallatix;
        private PageHZT itemHZT;
        private GradientPanel gradientPanel1;
        #endregion
	}
}
