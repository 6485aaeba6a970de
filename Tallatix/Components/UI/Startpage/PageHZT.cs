using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Tallatix.Components.UI.Startpage
{
    /// <summary>
    /// Zusammenfassung für PageHZT.
    /// </summary>
    [ComSourceInterfaces(typeof(IPageHZTEvents))]
    public class PageHZT : UserControl, IPageHZT40
    {
        /// <summary>
        /// Delegat für das Ereignis, das nach dem vollständigen Laden eines Dokuments ausgelöst wird.
        /// </summary>
        /// <param name="sender">Quelle des Ereignisses</param>
        /// <param name="Url">Die URL des geladenen Dokuments</param>
        /// <param name="Disp">Das Dispatch-Objekt des Dokuments</param>
        public delegate void DocumentCompleteHandler(object sender, string Url, object Disp);

        /// <summary>
        /// Das Ereignis für ein Delegat, der das DocumentCompleteHandler-Ereignis verarbeitet.
        /// </summary>
        new public event DocumentCompleteHandler DocumentComplete;

        /// <summary>
        /// Gibt an ob ShowContent bereits aufgerufen wurde.
        /// </summary>
        private bool _showContentCalled;

        /// <summary>
        /// Die Windows-Message für das Zerstören des Handle.
        /// </summary>
        private const int WM_DESTROY = 2;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// der Host für den IE
        /// </summary>
        private Panel panelForIE;

        private AxLxHtmlCtl.AxLxHtmlControl _lxHtmlControl;

        /// <summary>
        /// Initialisiert eine neue Instanz einer Webbrowser-Control.
        /// </summary>
        public PageHZT()
            : base()
        {
            //
            // Erforderlich für die Unterstützung des Windows Forms-Designers
            //
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);
            // Applied only if the hosted control already has its window. Otherwise this assignment
            // is skipped.
            if (_lxHtmlControl.Created)
                _lxHtmlControl.HTMLFile = "about:blank";
        }

        /// <summary>
        /// Rückruf zum Handhaben der DocumentCompleteHandler-Ereignisse, die von der _lxHtmlControl-Steuerelement ausgelöst werden.
        /// </summary>
        /// <param name="sender">Quelle des Ereignisses</param>
        /// <param name="e">Ereignisinformationen</param>
        private void lxHtmlControl_OnDocumentComplete(object sender, AxLxHtmlCtl.DLxHtmlControlEvents_OnDocumentCompleteEvent e)
        {
            if (DocumentComplete != null)
            {
                string url = e.uRL as string;
                // The about:blank page set in the constructor is not reported to subscribers. A
                // uRL that is not a string arrives as null and is passed on.
                if (url != "about:blank")
                    DocumentComplete(sender, url, e.pDisp);
            }
            // Cleared after every completed load, including about:blank, so the next Refresh may
            // call ShowContent again.
            _showContentCalled = false;
        }

        /// <summary>
        /// Setzt _showContentCalled auf false, das ein neuer Aufruf von ShowContent erlaubt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lxHtmlControl_OnNavigateError(object sender, AxLxHtmlCtl.DLxHtmlControlEvents_OnNavigateErrorEvent e)
        {
            // Clearing the flag lets a later Refresh retry after a failed navigation.
            _showContentCalled = false;
        }
        /// <summary>
        /// Löst den ShowContent-Aufruf aus falls dieser noch noch nicht ausgelöst wurde.
        /// </summary>
        public override void Refresh()
        {
            // ShowContent runs at most once per load. Only a finished load, a navigation error or
            // a changed HtmlFile clears the flag again.
            if (Visible && _lxHtmlControl.Created && !_showContentCalled)
            {
                // Set before the call, so a Refresh raised during ShowContent does not start it a
                // second time.
                _showContentCalled = true;
                _lxHtmlControl.ShowContent();
            }
            base.Refresh();
        }

        /// <summary>
        /// Zugriff auf den HtmlControl.
        /// </summary>
        public AxLxHtmlCtl.AxLxHtmlControl HtmlControl
        {
            get
            {
                return _lxHtmlControl;
            }
        }

        /// <summary>
        /// Zugriff auf eine HTML-Datei.
        /// </summary>
        public string HtmlFile
        {
            get { return _lxHtmlControl.HTMLFile; }
            set
            {
                // Assigning the current value again does not re-arm ShowContent.
                if (_lxHtmlControl.HTMLFile != value)
                    _showContentCalled = false;
                _lxHtmlControl.HTMLFile = value;
            }
        }

        /// <summary>
        /// Sorgt dafür, dass ShowContent aufgerufen wird wenn das Usercontrol als Expliorerbar angezeigt wird.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageHZT_VisibleChanged(object sender, EventArgs e)
        {
            // Also fires when the control is hidden. Refresh then skips ShowContent because
            // Visible is false.
            Refresh();
        }

        /// <summary>
        /// vor dem exit; vor dem Dispose, verhindert den Absturz bei wildem close
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_DESTROY:
                    // Runs on WM_DESTROY, before base processing, so the finalizer of the
                    // control's OLE site object is suppressed while the window is still being torn
                    // down. This relies on AxHost keeping a private instance field named oleSite.
                    SuppressFinalizeAxHostOleInterfaces();
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// verhindert den Absturz bei wildem close
        /// macht den GC glücklich, „instant collection“
        /// </summary>
        private void SuppressFinalizeAxHostOleInterfaces()
        {
            // Skipped when the hosted control was never assigned, and where AxHost has no OLE site (Mono).
            System.Reflection.FieldInfo oleSite = typeof(AxHost).GetField("oleSite", System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);
            if (_lxHtmlControl != null && oleSite != null)
                GC.SuppressFinalize(oleSite.GetValue(_lxHtmlControl));
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageHZT));
            this.panelForIE = new System.Windows.Forms.Panel();
            this._lxHtmlControl = new AxLxHtmlCtl.AxLxHtmlControl();
            this.panelForIE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lxHtmlControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelForIE
            // 
            this.panelForIE.Controls.Add(this._lxHtmlControl);
            this.panelForIE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForIE.Location = new System.Drawing.Point(0, 0);
            this.panelForIE.Margin = new System.Windows.Forms.Padding(0);
            this.panelForIE.Name = "panelForIE";
            this.panelForIE.Size = new System.Drawing.Size(445, 504);
            this.panelForIE.TabIndex = 9;
            // 
            // _lxHtmlControl
            // 
            this._lxHtmlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lxHtmlControl.Enabled = true;
            this._lxHtmlControl.Location = new System.Drawing.Point(0, 0);
            this._lxHtmlControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this._lxHtmlControl.Name = "_lxHtmlControl";
            this._lxHtmlControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_lxHtmlControl.OcxState")));
            this._lxHtmlControl.Size = new System.Drawing.Size(445, 504);
            this._lxHtmlControl.TabIndex = 6;
            this._lxHtmlControl.OnNavigateError += new AxLxHtmlCtl.DLxHtmlControlEvents_OnNavigateErrorEventHandler(this._lxHtmlControl_OnNavigateError);
            this._lxHtmlControl.OnDocumentComplete += new AxLxHtmlCtl.DLxHtmlControlEvents_OnDocumentCompleteEventHandler(this.lxHtmlControl_OnDocumentComplete);
            // 
            // PageHZT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelForIE);
            this.Name = "PageHZT";
            this.Size = new System.Drawing.Size(445, 504);
            this.VisibleChanged += new System.EventHandler(this.PageHZT_VisibleChanged);
            this.panelForIE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lxHtmlControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Fügt eine Objekt dem Javscript-Objektraum des LXHTMLControl hinzu.
        /// </summary>
        /// <param name="name">Der Name des Objekts</param>
        /// <param name="namedItem">Das Objekt</param>
        public void AddNamedItem(string name, Object namedItem)
        {
            // A null object, or a control without its window, is ignored without notice.
            if (_lxHtmlControl.Created && namedItem != null)
                _lxHtmlControl.AddNamedItem(null, name, namedItem, false);
        }


        /// <summary>
        /// Evaluriert ein Javscript Codefragment innerhalb des Javascriptscope des LXHTMLControl-Fensters.
        /// </summary>
        /// <param name="Script">Das Codefragment</param>
        public void EvalScript(String Script)
        {
            try
            {
                // Any exception from the script call is discarded, so callers get neither a result
                // nor an error.
                _lxHtmlControl.RunScript(null, "eval", Script);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
