namespace Valvavel.ServiceCloud.Core.UI
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using AxLxHtmlCtl;

    /// <summary>
    /// Stellt ein Windows-Form-Control dar, welches ein Silverlight-Control hostet.
    /// Der InternetExplorer wird an dieser Stelle als Silverlight-Container verwendet.
    /// </summary>
    public partial class SilverlightHostControl : UserControl
    {
        /// <summary>
        /// Marks that the OnDocumentComplete handler is attached, not that a document has finished.
        /// It keeps repeated HtmlFile sets from subscribing the handler twice.
        /// </summary>
        private bool _documentComplete;
        /// <summary>
        /// Keyed by script name. Registering a name again replaces its object.
        /// </summary>
        private Dictionary<string, object> _ScriptObjects = new Dictionary<string, object>();

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SilverlightHostControl"/> Klasse.
        /// </summary>
        public SilverlightHostControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Behandelt das OnDocumentComplete-Event des InternetExplorer-Control.
        /// Die Methode fügt alle registrierten Script-Objekte ein.
        /// </summary>
        /// <param name="sender">Das sendende Objekt.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void htmlControl_OnDocumentComplete(object sender, DLxHtmlControlEvents_OnDocumentCompleteEvent e)
        {
            // The about:blank load is skipped. Every other completed document receives all
            // registered objects, so each reload gets them again.
            if ((string)e.uRL != "about:blank")
            {
                foreach (var prop in this._ScriptObjects.Keys)
                {
                    this.htmlControl.AddNamedItem(e.pDisp, prop, this._ScriptObjects[prop], false);
                }
            }
        }

        /// <summary>
        /// Setzt das HTML-Dokument, welches das Silverlight-Control hostet.
        /// </summary>
        public string HtmlFile
        {
            get
            {
                return this.htmlControl.HTMLFile;
            }

            set
            {
                // The handler is attached before the first HTMLFile assignment, so the completion
                // of the first document is not missed.
                if (!this._documentComplete)
                {
                    this.htmlControl.OnDocumentComplete += new DLxHtmlControlEvents_OnDocumentCompleteEventHandler(this.htmlControl_OnDocumentComplete);
                    this._documentComplete = true;
                }

                this.htmlControl.HTMLFile = value;
                this.htmlControl.ShowContent();
            }
        }

        /// <summary>
        /// Fügt ein Script-Objekt an das Silverlight-Control.
        /// </summary>
        /// <param name="name">Der Name des Script-Objekts.</param>
        /// <param name="value">Das Script-Objekt.</param>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "iPtr")]
        public void AddScriptObject(string name, object value)
        {
            try
            {
                // Called only as a test that the object can be handed to script as IDispatch. The
                // returned pointer is not used.
                System.Runtime.InteropServices.Marshal.GetIDispatchForObject(value);
            }
            catch (Exception)
            {
                MessageBox.Show("The object has top be a COM Visible com object. Check the public attribute of your implementing class");
                return;
            }

            // Objects added after a document has completed appear only in the next document that
            // completes.
            this._ScriptObjects[name] = value;
        }
    }
}
