/*
 * Asks the user to confirm a delete. The caller fills the date, user and company value labels
 * through the public properties, shows the form as a dialog, and reads back Yes or No from the
 * DialogResult that the two button handlers set.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Forms
{
    using System.Windows.Forms;
    using E = Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Properties.Resources;

    public partial class DeleteConfirmationForm : Form
    {
        #region Constructors

        public DeleteConfirmationForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public Label LabelDateValue
        {
            get { return _labelDateValue; }
            set { _labelDateValue = value; }
        }

        public Label LabelUserValue
        {
            get { return _labelUserValue; }
            set { _labelUserValue = value; }
        }

        public Label LabelCompanyValue
        {
            get { return _labelCompanyValue; }
            set { _labelCompanyValue = value; }
        }

        #endregion

        #region Events
        
        private void _buttonNo_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void _buttonYes_Click(object sender, System.EventArgs e)
        {
            // Yes is the form's AcceptButton, so pressing Enter also reaches this handler; setting
            // DialogResult closes a modally shown form.
            DialogResult = DialogResult.Yes;
        }

        #endregion
    }
}
