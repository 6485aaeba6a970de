namespace Valvavel.ServiceCloud.Core.UI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Die <see cref="SilverlightHostForm"/> stellt ein Form mit einem eingebetteten Silverlight-Control dar.
    /// </summary>
    public partial class SilverlightHostForm : Form
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SilverlightHostForm"/> Klasse.
        /// </summary>
        public SilverlightHostForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Die Behandlung des OnLoad-Events.
        /// </summary>
        /// <param name="e">Ereignisargumente.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registered after base.OnLoad under the script name "form". Script objects reach a
            // page only when its document completes. If HtmlFile was set and loaded before this
            // point, that document does not get "form".
            var formScriptObject = new FormScriptObject(this);
            this.AddScriptObject("form", formScriptObject);
        }

        /// <summary>
        /// Fügt ein Script-Objekt an das Silverlight-Control.
        /// </summary>
        /// <param name="name">Der Name des Script-Objekts.</param>
        /// <param name="value">Das Script-Objekt.</param>
        public void AddScriptObject(string name, object value)
        {
            // A value that cannot be exposed through IDispatch is not registered. It only produces
            // a message box, and the caller gets no exception.
            this.silverlightHostControl.AddScriptObject(name, value);
        }

        /// <summary>
        /// Setzt das HTML-Dokument, welches das Silverlight-Control hostet.
        /// </summary>
        public string HtmlFile
        {
            get
            {
                return this.silverlightHostControl.HtmlFile;
            }

            set
            {
                this.silverlightHostControl.HtmlFile = value;
            }
        }
    }
}
