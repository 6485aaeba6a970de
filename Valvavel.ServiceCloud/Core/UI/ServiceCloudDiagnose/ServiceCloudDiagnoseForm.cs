namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// Form für die Anzeige des Monitors
    /// </summary>
    public partial class ServiceCloudDiagnoseForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceCloudDiagnoseForm"/> class.
        /// </summary>
        public ServiceCloudDiagnoseForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Behandelt das Load-Event. Initialisiert das Model und die Controller
        /// </summary>
        /// <param name="sender">Das sendende objekt.</param>
        /// <param name="e">Ereignisargumente.</param>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "in this design the two controller must be instantiated")]
        private void ServiceCloudDiagnoseForm_Load(object sender, EventArgs e)
        {
            Model model = new Model();
            // All three controllers share this single Model instance, so the pages work on one
            // common state. The controllers are not kept in fields, as the suppressed CA1806
            // warning notes.
            new InfoPageController(model, this.infoPage);
            new ToolPageController(model, this.toolPage);
            new DiagnosePageController(model, this.diagnosePage);

            // Runs only after all three pages have their controllers.
            this.BringToFront();
        }
    }
}
