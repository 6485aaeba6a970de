/*
 * A WinForms user control that shows diagnostic data in four read-only, two-column grids: URLs,
 * login and connection state, product info, and certificates. The grids are filled from an InfoBag
 * assigned to Data and from a certificate list assigned to Certificates. Certificates are shown
 * one at a time; _certIndex selects which one, the next and delete buttons move it, and
 * DisplayCertificate redraws the grid and the "n/m" counter. The delete buttons only raise
 * "DeleteCertificate" or "DeleteAllCertificates" change requests through ChangeRequestEvents to
 * listeners added with RegisterListener, then drop the entries from the local list. The outcome
 * comes back through ShowInfo, which shows a coloured label that a timer hides again.
 */
namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// Control to display diagnose-information on logininfo\service-cloud
    /// </summary>
    public class InfoPage : UserControl, IInfoView
    {
        /// <summary>
        /// Registry-Key of the services settings
        /// </summary>
        private static readonly RegistryKey RegKeyTallatixServices = Registry.CurrentUser.OpenSubKey(@"Software\Tallatix\Services", false);

        /// <summary>
        /// Changed-Event provider
        /// </summary>
        private readonly ChangeRequestEvents _changeRequestedEvents;

        /// <summary>
        /// InfoBag
        /// </summary>
        private InfoBag _data;

        /// <summary>
        /// Index of the displayed certificate
        /// </summary>
        private int _certIndex;

        /// <summary>
        /// All Atlantik-Certificates
        /// </summary>
        private IList<IServiceCloudCertificateInfo> _certificates;

        /// <summary>
        /// Designer components
        /// </summary>
        private IContainer components;

        private DataGridView gridUrls;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Value;
        private DataGridView gridProduktInfo;
        private DataGridViewTextBoxColumn Descr;
        private DataGridViewTextBoxColumn ProdInfValue;
        private Label lblGridUrlDescr;
        private Label lblGridProdInfo;
        private DataGridView gridEnv;
        private DataGridViewTextBoxColumn Descrenv;
        private DataGridViewTextBoxColumn EnvValue;
        private Label lblEnv;
        private Label lblCert;
        private DataGridView gridCert;
        private DataGridViewTextBoxColumn DescrCert;
        private DataGridViewTextBoxColumn CertValue;
        /// <summary>
        /// Group for browsing several certificates: it holds the next button, the "n/m" counter and
        /// the delete-all button, and is shown only while two or more certificates are listed.
        /// </summary>
        private GroupBox gbCertMult;
        private Button btnCertNext;
        private Label lblCertDisplayCount;
        private Button btnCertDelSelected;
        private Button btnCertDelAll;
        /// <summary>
        /// Group holding only the delete-displayed button, shown while at least one certificate is
        /// listed.
        /// </summary>
        private GroupBox gBCertSingle;
        private Label lblCertDelResult;
        /// <summary>
        /// One-shot timer that hides lblCertDelResult; it is created on the components container,
        /// so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.Timer _timerCertDelResult;
        private Label label1;
        private CheckBox cbDeprAtl;
        private Label label2;
        private LinkLabel lLSerialNumAltantikFormat;
        private LinkLabel lLSerNum;
        private LinkLabel lLIssuedTo;
        private LinkLabel llinfoCalcCertTpye;
        private LinkLabel llBusiPlatCertType;

        /// <summary>
        /// InfoPage
        /// </summary>
        public InfoPage()
        {
            this.InitializeComponent();
            // The event provider is given this control, and the Register, Unregister and
            // RaiseEvent calls below all go through it.
            this._changeRequestedEvents = new ChangeRequestEvents(this);
            // The result label stays visible for 1500 ms, after which TimerCertDelResultTick hides
            // it.
            this._timerCertDelResult.Interval = 1500;
            // The label stays hidden until ShowInfo reports a deletion result.
            this.lblCertDelResult.Visible = false;

            // CheckedChanged is already wired in InitializeComponent, so a true registry value
            // raises CbDeprAtlCheckedChanged once here.
            this.cbDeprAtl.Checked = this.UseDeprecatedAtlantikServices;
        }

        /// <summary>
        /// Gets or sets the Data
        /// </summary>
        public InfoBag Data
        {
            get
            {
                return this._data;
            }

            set
            {
                // Assigning null is ignored, so the previous InfoBag and the grid rows stay in
                // place.
                if (value == null)
                {
                    return;
                }

                // The grids below read through the Data getter, so the field must be stored first.
                this._data = value;

                // OriginalString is read from each URL, so all four URL properties must be
                // non-null. Rows are appended to whatever the grids already hold.
                this.gridUrls.Rows.Add("BP-InfoUrl", this.Data.BusinessPlatformInfoUrl.OriginalString);
                this.gridUrls.Rows.Add("ServiceCloudBaseUrl", this.Data.ServiceCloudBaseUrl.OriginalString);
                this.gridUrls.Rows.Add("LoginServiceUrl", this.Data.LoginServiceUrl.OriginalString);
                this.gridUrls.Rows.Add("ServiceCenterUrl", this.Data.ServiceCenterUrl.OriginalString);
                // Makes the columns unsortable, so the rows keep the order in which they were
                // added here.
                DeselectGridRows(this.gridUrls);

                this.gridEnv.Rows.Add("IsBPConnected", this.Data.IsBPConnected);
                this.gridEnv.Rows.Add("Token", this.Data.Token);
                this.gridEnv.Rows.Add("Proxy", this.Data.Proxy);
                this.gridEnv.Rows.Add("Proxyausnahmen", this.Data.Proxy);
                this.gridEnv.Rows.Add("ContextHelp.IsOnline", this.Data.IsOnlineContextHelp);
                this.gridEnv.Rows.Add("http://status.download.example", this.Data.StatusDownload);
                DeselectGridRows(this.gridEnv);
                this.gridEnv.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;

                this.gridProduktInfo.Rows.Add("LxContextHelpFile", this.Data.LxcontexthelpFile);
                this.gridProduktInfo.Rows.Add("ProductId", this.Data.ProductId);
                this.gridProduktInfo.Rows.Add("Version", this.Data.Version);
                this.gridProduktInfo.Rows.Add("LicenseKey", this.Data.LicenseKey);
                this.gridProduktInfo.Rows.Add("DbUser", this.Data.DatabaseUser);
                this.gridProduktInfo.Rows.Add("Application", this.Data.Application);
                this.gridProduktInfo.Rows.Add("Components", this.Data.Components);
                this.gridProduktInfo.Rows.Add("SerialNumber", this.Data.SerialNumber);
                DeselectGridRows(this.gridProduktInfo);
            }
        }

        /// <summary>
        /// Gets or sets all certificates to display
        /// </summary>
        public IList<IServiceCloudCertificateInfo> Certificates
        {
            get
            {
                return this._certificates;
            }
            set
            {
                this._certificates = value;

                // Null and empty lists both get one placeholder row, and both button groups are
                // hidden. The grid is not cleared before the placeholder is added.
                if (this._certificates == null || this._certificates.Count == 0)
                {
                    this.gridCert.Rows.Add(String.Empty, "No Atlantik-Certificates for current windows user");
                    this.gbCertMult.Visible = false;
                    this.gBCertSingle.Visible = false;
                }
                else if (this._certificates.Count == 1)
                {
                    // With exactly one certificate, only the delete-displayed button is offered;
                    // there is nothing to page through.
                    this.gbCertMult.Visible = false;
                    this.gBCertSingle.Visible = true;
                    this.DisplayCertificate(this._certificates[0]);
                }
                else
                {
                    // The heading carries the count; for three certificates it ends in " 3".
                    this.lblCert.Text = "Certificates - (for current windows user) " + this._certificates.Count;
                    this.gbCertMult.Visible = true;
                    this.gBCertSingle.Visible = true;
                    // DisplayCertificate writes the counter from the current _certIndex, so the
                    // index is reset afterwards and the counter is rewritten. With three
                    // certificates it reads "1/3".
                    this.DisplayCertificate(this._certificates[0]);
                    this._certIndex = 0;
                    this.lblCertDisplayCount.Text = (this._certIndex + 1) + "/" + this._certificates.Count;
                }
            }
        }

        /// <summary>
        /// Gets whether the deprecated Atlantik services are switched on in the registry
        /// </summary>
        public bool UseDeprecatedAtlantikServices
        {
            // Reads the registry value as a string and converts it to an int and then to a bool.
            // For example, "1" gives true and "0" gives false.
            get
            {
                string value;
                try
                {
                    // A missing key leaves RegKeyTallatixServices null, and the resulting
                    // NullReferenceException is swallowed, so the result is false. A value stored
                    // as a non-string type fails this cast and is reported.
                    value = (string)RegKeyTallatixServices.GetValue("UseDeprecatedAtlantikRegistrationAndLoginServices");
                    // A missing value comes back as a null string, which Convert.ToInt32 turns
                    // into 0, so the result is false. A non-numeric string throws FormatException
                    // and is shown in a message box.
                    var intval = Convert.ToInt32(value);

                    return Convert.ToBoolean(intval);
                }
                catch (NullReferenceException)
                {
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("{1} in UseDeprecatedAtlantikServices: {0}", ex.Message, ex.GetType()));
                }

                // Reached only after an exception; every failure reads as false.
                return false;
            }
        }

        /// <summary>
        /// Add unsorted certificate to the gridCert
        /// </summary>
        /// <param name="cert">
        /// The cert
        /// </param>
        private void DisplayCertificate(IServiceCloudCertificateInfo cert)
        {
            // Clears the previous certificate first, so the grid always shows exactly these eight
            // rows for one certificate.
            this.gridCert.Rows.Clear();
            // SubjectName.Name is the full distinguished name of the subject.
            this.gridCert.Rows.Add("IssuedTo", cert.X509Certificate2.SubjectName.Name);
            this.gridCert.Rows.Add("SerialNumber", cert.SerialNumber);
            this.gridCert.Rows.Add("SerialNumberAtlantikFormat", cert.SerialNumberInAtlantikFormat);
            this.gridCert.Rows.Add("Created from Atlantik-Server", cert.IssuingServer);
            this.gridCert.Rows.Add("Not before", cert.X509Certificate2.NotBefore);
            this.gridCert.Rows.Add("Not after", cert.X509Certificate2.NotAfter);
            this.gridCert.Rows.Add("Is Valid", cert.IsValid ? "Yes" : "No");
            this.gridCert.Rows.Add("Thumbprint", cert.X509Certificate2.Thumbprint);
            DeselectGridRows(this.gridCert);
            // The counter is 1-based; for example, index 1 of 3 certificates shows "2/3". This
            // requires _certificates to be non-null.
            this.lblCertDisplayCount.Text = (this._certIndex + 1) + "/" + this._certificates.Count;
        }

        /// <summary>
        /// info-SerialNumberAtlantik link clicked
        /// </summary>
        /// <param name="sender">
        /// The sender of the Event
        /// </param>
        /// <param name="e">
        /// Clicked LinkLabelLinkClickedEventArgs 
        /// </param>
        private void LLSerialNumAltantikFormatLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each info-link handler shows fixed text in a message box and reads no certificate
            // data.
            var sb = new StringBuilder();
            sb.AppendLine("SerialNumberAtlantikFormat means that the certificate's serial number is used in Atlantik to store data related to the product:");
            sb.AppendLine(" - for SerialNumber-Certificates it is the Product-Serial-Number (Installation-Key) entered during setup,");
            sb.AppendLine(" - for DbGuid-Certificates it is the DbGuid");
            sb.AppendLine("\r\nThe algorithm to get the stored value is as follows");
            sb.AppendLine("1. byte[] serN = cert.GetSerialNumber();");
            sb.AppendLine("2.Array.Reverse(serN);");
            sb.AppendLine("3. UTF8.GetString(serN);");
            MessageBox.Show(sb.ToString());
        }

        /// <summary>
        /// info-SerialNumber link clicked
        /// </summary>
        /// <param name="sender">
        /// The sender of the Event
        /// </param>
        /// <param name="e">
        /// Clicked LinkLabelLinkClickedEventArgs
        /// </param>
        private void lLSerNumLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("X509Certificate2.SerialNumber:string");
        }

        /// <summary>
        /// info-IssuedTo link cklicked
        /// </summary>
        /// <param name="sender">
        /// The sender of the Event
        /// </param>
        /// <param name="e">
        /// Clicked LinkLabelLinkClickedEventArgs
        /// </param>
        private void lLIssuedToLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(string.Format("IssuedTo \r\n\r\nfor SerialNumber-Certificates this is equal to the LicenseKey/DbGuid \r\nfor DbGuid-Certificates it is equal to the Atlantik-AccountId"));
        }

        /// <summary>
        /// Determine CertificateType (SerialNumber, LicenseKey)
        /// </summary>
        /// <param name="sender">
        /// The sender of the Event
        /// </param>
        /// <param name="e">
        /// Clicked LinkLabelLinkClickedEventArgs
        /// </param>
        private void llinfoCalcCertTpyeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("Calculate by comparing SerialNumberAtlantikFormat with Product-Serial-Number and Db-Guid");
        }

        /// <summary>
        /// info for BusinessPlatform CertificateType (SerialNumber, LicenseKey)
        /// </summary>
        /// <param name="sender">
        /// The sender of the Event
        /// </param>
        /// <param name="e">
        /// Clicked LinkLabelLinkClickedEventArgs
        /// </param>
        private void llBusiPlatCertTypeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(string.Format("CertificateType \r\n\r\nBusinessPlatform determines certificate type from setting UpdateGuaranteeModel in ContextHelp \r\n\r\n-if UpdateGuaranteeModel=true, then the type is 'SerialNumber' \r\n-else the type is 'LicenseKey/DbGuid'\r\n\r\nThe main difference is that the SerialNumber-type has its serialnumber==Product-SerialNumber \r\nthe LicenseKey type has its serialnumber == licenseKey (DbGuid)"));
        }

        /// <summary>
        /// Desselects all entries in the grid
        /// </summary>
        /// <param name="grid">
        /// Grid to be processed
        /// </param>
        private static void DeselectGridRows(DataGridView grid)
        {
            // Despite its name, this method leaves the selection alone. It makes every column
            // unsortable and then switches to column-header selection.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // DataGridView throws InvalidOperationException when ColumnHeaderSelect is set while
            // any column is still automatically sortable, so the loop above must run first.
            grid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
        }

        /// <summary>
        /// Adds change notification to specified function
        /// </summary>
        /// <typeparam name="T">
        /// The generic type
        /// </typeparam>
        /// <param name="propertyName">
        /// Name of the property on which we want to get notification about requested changes
        /// </param>
        /// <param name="handler">
        /// The Handler function
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void RegisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler)
        {
            // Listeners are keyed by property name. This page raises "DeleteCertificate", carrying
            // the certificate object, and "DeleteAllCertificates", carrying the int 0.
            this._changeRequestedEvents.RegisterListener(propertyName, handler);
        }

        /// <summary>
        /// Removes a function from the list of event listeners (for refuse register)
        /// </summary>
        /// <typeparam name="T">
        /// The Generic Type
        /// </typeparam>
        /// <param name="propertyName">
        /// Name of the property on which we want to remove listener
        /// </param>
        /// <param name="handler">
        /// The Hander to be removed from listeners list.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "By purpose")]
        public void UnregisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler)
        {
            // Removes a handler that was added with RegisterListener for the same property name.
            this._changeRequestedEvents.UnRegisterListener(propertyName, handler);
        }

        /// <summary>
        /// Shows info-message returned from registration. Type determines the position in Gui
        /// </summary>
        /// <param name="infotype">
        /// Type of the info-text
        /// </param>
        /// <param name="message">
        /// Message for info-text
        /// </param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "How to validate to satisfy this rule?")]
        public void ShowInfo(string infotype, string message)
        {
            // A null or empty info type or message is ignored without any visible change.
            if (message == null || infotype == null)
            {
                return;
            }

            if (infotype.Length == 0 || message.Length == 0)
            {
                return;
            }

            // Only info types that contain "certdel", matched case-sensitively, are handled; all
            // others are ignored.
            if (infotype.Contains("certdel"))
            {
                // The exact comparisons ignore case. "certdelOk" turns the label green and
                // "certdelError" turns it red. Any other "certdel..." type keeps the previous
                // colour.
                if (String.Compare(infotype, "certdelOk", true, CultureInfo.CurrentCulture) == 0)
                {
                    this.lblCertDelResult.ForeColor = System.Drawing.Color.Green;
                }

                if (String.Compare(infotype, "certdelError", true, CultureInfo.CurrentCulture) == 0)
                {
                    this.lblCertDelResult.ForeColor = System.Drawing.Color.Red;
                }

                this.lblCertDelResult.Text = message;
                this.lblCertDelResult.Visible = true;
                // Starts the countdown that hides the label again after the interval set in the
                // constructor.
                this._timerCertDelResult.Enabled = true;
                this._timerCertDelResult.Start();
            }
        }

        /// <summary>
        /// After cert-deletion message is Timerevent to hide it after certain time has past
        /// </summary>
        /// <param name="sender">Timer</param>
        /// <param name="e">TimerEvents</param>
        private void TimerCertDelResultTick(object sender, EventArgs e)
        {
            // Stops the timer at the first tick, so the label is hidden once and the timer does
            // not keep firing.
            this._timerCertDelResult.Stop();
            this._timerCertDelResult.Enabled = false;
            this.lblCertDelResult.Visible = false;
        }

        /// <summary>
        /// next displayed cert
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">e</param>
        private void BtnCertNextClick(object sender, EventArgs e)
        {
            // Wraps around to the first certificate. With three certificates, index 2 goes to 0.
            // The button is visible only when the list holds two or more.
            if (this._certIndex < this._certificates.Count - 1)
            {
                this._certIndex++;
            }
            else
            {
                this._certIndex = 0;
            }

            this.DisplayCertificate(this._certificates[this._certIndex]);
        }

        /// <summary>
        /// Certificate was deleted
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void BtnCertDelSelectedClick(object sender, EventArgs e)
        {
            // The request is raised before the removal so that listeners receive the certificate
            // that is currently displayed.
            this._changeRequestedEvents.RaiseEvent("DeleteCertificate", this._certificates[this._certIndex]);
            // Certificates stores the assigned list itself, not a copy, so this removal also
            // changes the caller's list.
            this._certificates.Remove(this._certificates[this._certIndex]);
            this.lblCert.Text = "Count of Atlantik-Certifikates (Issuer=Contoso, Store=Intermediate-CA, Location=CurrentUser):  " + this._certificates.Count;

            // Index equal to the new count means the removed entry was the last one. For example,
            // with three certificates, removing index 2 leaves a count of 2 and wraps the view to
            // index 0.
            if (this._certIndex == this._certificates.Count)
            {
                if (this._certificates.Count > 0)
                {
                    this._certIndex = 0;
                    this.DisplayCertificate(this._certificates[this._certIndex]);
                }
                else
                {
                    // The last remaining certificate was removed: with one certificate at index 0,
                    // the count becomes 0, so a placeholder is shown and both button groups are
                    // hidden.
                    this.gridCert.Rows.Clear();
                    this.gridCert.Rows.Add(String.Empty, "No Atlantik-Certificates for current windows user on this machine");
                    this.gbCertMult.Visible = false;
                    this.gBCertSingle.Visible = false;
                    this._certIndex = 0;
                }
            }
            else
            {
                // The removed entry was not the last, so the following certificate has moved into
                // _certIndex.
                if (this._certIndex == 0)
                {
                    this.DisplayCertificate(this._certificates[this._certIndex]);
                }
                else
                {
                    // Steps back one place. For example, with three certificates, deleting index 1
                    // shows the certificate at index 0.
                    this._certIndex--;
                    this.DisplayCertificate(this._certificates[this._certIndex]);
                }
            }
        }

        /// <summary>
        /// Event was raise, that all certificates must be deleted
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">e</param>
        private void BtnCertDelAllClick(object sender, EventArgs e)
        {
            // Raises the request with the payload 0; the actual deletion is left to the listeners.
            this._changeRequestedEvents.RaiseEvent("DeleteAllCertificates", 0);
            this.gridCert.Rows.Clear();
            this.gridCert.Rows.Add(String.Empty, "Kein Servicecloud-Zertifikat vorhanden");
            this.gbCertMult.Visible = false;
            this.gBCertSingle.Visible = false;
            // Empties the same list object the caller assigned to Certificates. This requires the
            // list to be non-null.
            this._certificates.Clear();
            this._certIndex = 0;
        }

        /// <summary>
        /// CheckedChanged is handled by the fact that service urls are read each time the button is pressed
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void CbDeprAtlCheckedChanged(object sender, EventArgs e)
        {
            // The handler only reads the state; the registry value is not written back from here.
            var @checked = this.cbDeprAtl.Checked;
        }

        /// <summary>
        /// Releases the used resources
        /// </summary>
        /// <param name="disposing">true, if managed resources are to be released</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the timer, so disposing it releases the timer. The
            // base class disposes the child controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls of the page
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", Justification = "ServiceCloudDiagnose is an internal tool, where i spare the effort")]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gridUrls = new DataGridView();
            this.Description = new DataGridViewTextBoxColumn();
            this.Value = new DataGridViewTextBoxColumn();
            this.gridProduktInfo = new DataGridView();
            this.Descr = new DataGridViewTextBoxColumn();
            this.ProdInfValue = new DataGridViewTextBoxColumn();
            this.lblGridUrlDescr = new Label();
            this.lblGridProdInfo = new Label();
            this.gridEnv = new DataGridView();
            this.Descrenv = new DataGridViewTextBoxColumn();
            this.EnvValue = new DataGridViewTextBoxColumn();
            this.lblEnv = new Label();
            this.lblCert = new Label();
            this.gridCert = new DataGridView();
            this.DescrCert = new DataGridViewTextBoxColumn();
            this.CertValue = new DataGridViewTextBoxColumn();
            this.gbCertMult = new GroupBox();
            this.btnCertDelAll = new Button();
            this.lblCertDisplayCount = new Label();
            this.btnCertNext = new Button();
            this.btnCertDelSelected = new Button();
            this.gBCertSingle = new GroupBox();
            this.lblCertDelResult = new Label();
            this._timerCertDelResult = new System.Windows.Forms.Timer(this.components);
            this.label1 = new Label();
            this.cbDeprAtl = new CheckBox();
            this.label2 = new Label();
            this.lLSerialNumAltantikFormat = new LinkLabel();
            this.lLSerNum = new LinkLabel();
            this.lLIssuedTo = new LinkLabel();
            this.llinfoCalcCertTpye = new LinkLabel();
            this.llBusiPlatCertType = new LinkLabel();
            ((ISupportInitialize)this.gridUrls).BeginInit();
            ((ISupportInitialize)this.gridProduktInfo).BeginInit();
            ((ISupportInitialize)this.gridEnv).BeginInit();
            ((ISupportInitialize)this.gridCert).BeginInit();
            this.gbCertMult.SuspendLayout();
            this.gBCertSingle.SuspendLayout();
            this.SuspendLayout();

            // gridUrls
            this.gridUrls.AllowUserToAddRows = false;
            this.gridUrls.AllowUserToDeleteRows = false;
            this.gridUrls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUrls.ColumnHeadersVisible = false;
            this.gridUrls.Columns.AddRange(new DataGridViewColumn[] { this.Description, this.Value });
            this.gridUrls.Location = new System.Drawing.Point(15, 21);
            this.gridUrls.Name = "gridUrls";
            this.gridUrls.RowHeadersVisible = false;
            this.gridUrls.ShowEditingIcon = false;
            this.gridUrls.Size = new System.Drawing.Size(803, 91);
            this.gridUrls.TabIndex = 0;

            // Description
            this.Description.HeaderText = "Name";
            this.Description.MaxInputLength = 200;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 200;

            // Value
            this.Value.HeaderText = "Wert";
            this.Value.MaxInputLength = 300;
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.Width = 600;

            // gridProduktInfo
            this.gridProduktInfo.AllowUserToAddRows = false;
            this.gridProduktInfo.AllowUserToDeleteRows = false;
            this.gridProduktInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProduktInfo.ColumnHeadersVisible = false;
            this.gridProduktInfo.Columns.AddRange(new DataGridViewColumn[] { this.Descr, this.ProdInfValue });
            this.gridProduktInfo.Location = new System.Drawing.Point(15, 303);
            this.gridProduktInfo.Name = "gridProduktInfo";
            this.gridProduktInfo.RowHeadersVisible = false;
            this.gridProduktInfo.ShowEditingIcon = false;
            this.gridProduktInfo.Size = new System.Drawing.Size(803, 180);
            this.gridProduktInfo.TabIndex = 1;

            // Descr
            this.Descr.HeaderText = "Name";
            this.Descr.MaxInputLength = 50;
            this.Descr.Name = "Descr";
            this.Descr.ReadOnly = true;
            this.Descr.Width = 200;

            // ProdInfValue
            this.ProdInfValue.HeaderText = "Wert";
            this.ProdInfValue.MaxInputLength = 50;
            this.ProdInfValue.Name = "ProdInfValue";
            this.ProdInfValue.ReadOnly = true;
            this.ProdInfValue.Width = 600;

            // lblGridUrlDescr
            this.lblGridUrlDescr.AutoSize = true;
            this.lblGridUrlDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblGridUrlDescr.Location = new System.Drawing.Point(15, 4);
            this.lblGridUrlDescr.Name = "lblGridUrlDescr";
            this.lblGridUrlDescr.Size = new System.Drawing.Size(29, 13);
            this.lblGridUrlDescr.TabIndex = 2;
            this.lblGridUrlDescr.Text = "Urls";

            // lblGridProdInfo
            this.lblGridProdInfo.AutoSize = true;
            this.lblGridProdInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblGridProdInfo.Location = new System.Drawing.Point(15, 285);
            this.lblGridProdInfo.Name = "lblGridProdInfo";
            this.lblGridProdInfo.Size = new System.Drawing.Size(77, 13);
            this.lblGridProdInfo.TabIndex = 3;
            this.lblGridProdInfo.Text = "Product-Info";

            // gridEnv
            this.gridEnv.AllowUserToAddRows = false;
            this.gridEnv.AllowUserToDeleteRows = false;
            this.gridEnv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEnv.ColumnHeadersVisible = false;
            this.gridEnv.Columns.AddRange(new DataGridViewColumn[] { this.Descrenv, this.EnvValue });
            this.gridEnv.Location = new System.Drawing.Point(15, 140);
            this.gridEnv.Name = "gridEnv";
            this.gridEnv.RowHeadersVisible = false;
            this.gridEnv.ShowEditingIcon = false;
            this.gridEnv.Size = new System.Drawing.Size(803, 136);
            this.gridEnv.TabIndex = 4;

            // Descrenv
            this.Descrenv.HeaderText = "Name";
            this.Descrenv.MaxInputLength = 100;
            this.Descrenv.Name = "Descrenv";
            this.Descrenv.ReadOnly = true;
            this.Descrenv.Width = 200;

            // EnvValue
            this.EnvValue.HeaderText = "Value";
            this.EnvValue.MaxInputLength = 100;
            this.EnvValue.Name = "EnvValue";
            this.EnvValue.ReadOnly = true;
            this.EnvValue.Width = 600;

            // lblEnv
            this.lblEnv.AutoSize = true;
            this.lblEnv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEnv.Location = new System.Drawing.Point(15, 122);
            this.lblEnv.Name = "lblEnv";
            this.lblEnv.Size = new System.Drawing.Size(169, 13);
            this.lblEnv.TabIndex = 5;
            this.lblEnv.Text = "Login- and Connection-State";

            // lblCert
            this.lblCert.AutoSize = true;
            this.lblCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCert.Location = new System.Drawing.Point(15, 502);
            this.lblCert.Name = "lblCert";
            this.lblCert.Size = new System.Drawing.Size(677, 13);
            this.lblCert.TabIndex = 6;
            this.lblCert.Text = "Certificates (used to communicate with Atlantik, Issuer=Contoso, Store=Intermediate CA, Location=CurrentUser)";

            // gridCert
            this.gridCert.AllowUserToAddRows = false;
            this.gridCert.AllowUserToDeleteRows = false;
            this.gridCert.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCert.ColumnHeadersVisible = false;
            this.gridCert.Columns.AddRange(new DataGridViewColumn[] { this.DescrCert, this.CertValue });
            this.gridCert.Location = new System.Drawing.Point(15, 520);
            this.gridCert.Name = "gridCert";
            this.gridCert.RowHeadersVisible = false;
            this.gridCert.ShowEditingIcon = false;
            this.gridCert.Size = new System.Drawing.Size(803, 175);
            this.gridCert.TabIndex = 7;

            // DescrCert
            this.DescrCert.HeaderText = "Name";
            this.DescrCert.MaxInputLength = 100;
            this.DescrCert.Name = "DescrCert";
            this.DescrCert.ReadOnly = true;
            this.DescrCert.Width = 200;

            // CertValue
            this.CertValue.HeaderText = "Wert";
            this.CertValue.MaxInputLength = 100;
            this.CertValue.Name = "CertValue";
            this.CertValue.ReadOnly = true;
            this.CertValue.Width = 600;

            // gbCertMult
            this.gbCertMult.Controls.Add(this.btnCertDelAll);
            this.gbCertMult.Controls.Add(this.lblCertDisplayCount);
            this.gbCertMult.Controls.Add(this.btnCertNext);
            this.gbCertMult.Location = new System.Drawing.Point(217, 701);
            this.gbCertMult.Name = "gbCertMult";
            this.gbCertMult.Size = new System.Drawing.Size(252, 39);
            this.gbCertMult.TabIndex = 8;
            this.gbCertMult.TabStop = false;

            // btnCertDelAll
            this.btnCertDelAll.Location = new System.Drawing.Point(88, 11);
            this.btnCertDelAll.Name = "btnCertDelAll";
            this.btnCertDelAll.Size = new System.Drawing.Size(145, 23);
            this.btnCertDelAll.TabIndex = 4;
            this.btnCertDelAll.Text = "Delete all certificates";
            this.btnCertDelAll.UseVisualStyleBackColor = true;
            this.btnCertDelAll.Click += new EventHandler(this.BtnCertDelAllClick);

            // lblCertDisplayCount
            this.lblCertDisplayCount.AutoSize = true;
            this.lblCertDisplayCount.Location = new System.Drawing.Point(60, 16);
            this.lblCertDisplayCount.Name = "lblCertDisplayCount";
            this.lblCertDisplayCount.Size = new System.Drawing.Size(22, 13);
            this.lblCertDisplayCount.TabIndex = 2;
            this.lblCertDisplayCount.Text = "x/y";

            // btnCertNext
            this.btnCertNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCertNext.Location = new System.Drawing.Point(23, 11);
            this.btnCertNext.Name = "btnCertNext";
            this.btnCertNext.Size = new System.Drawing.Size(20, 22);
            this.btnCertNext.TabIndex = 0;
            this.btnCertNext.Text = ">";
            this.btnCertNext.UseVisualStyleBackColor = true;
            this.btnCertNext.Click += new EventHandler(this.BtnCertNextClick);

            // btnCertDelSelected
            this.btnCertDelSelected.Location = new System.Drawing.Point(6, 11);
            this.btnCertDelSelected.Name = "btnCertDelSelected";
            this.btnCertDelSelected.Size = new System.Drawing.Size(169, 23);
            this.btnCertDelSelected.TabIndex = 3;
            this.btnCertDelSelected.Text = "Delete displayed certificate";
            this.btnCertDelSelected.UseVisualStyleBackColor = true;
            this.btnCertDelSelected.Click += new EventHandler(this.BtnCertDelSelectedClick);

            // gBCertSingle
            this.gBCertSingle.Controls.Add(this.btnCertDelSelected);
            this.gBCertSingle.Location = new System.Drawing.Point(15, 701);
            this.gBCertSingle.Name = "gBCertSingle";
            this.gBCertSingle.Size = new System.Drawing.Size(185, 39);
            this.gBCertSingle.TabIndex = 9;
            this.gBCertSingle.TabStop = false;

            // lblCertDelResult
            this.lblCertDelResult.AutoSize = true;
            this.lblCertDelResult.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lblCertDelResult.Location = new System.Drawing.Point(475, 716);
            this.lblCertDelResult.Name = "lblCertDelResult";
            this.lblCertDelResult.Size = new System.Drawing.Size(114, 13);
            this.lblCertDelResult.TabIndex = 0;
            this.lblCertDelResult.Text = "Certificate was deleted";

            // _timerCertDelResult
            this._timerCertDelResult.Tick += new EventHandler(this.TimerCertDelResultTick);

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(237, 761);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(326, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "(Deprecated are: LoginService, RegistrationsService after 01/2013)";

            // cbDeprAtl
            this.cbDeprAtl.AutoSize = true;
            this.cbDeprAtl.Location = new System.Drawing.Point(15, 757);
            this.cbDeprAtl.Name = "cbDeprAtl";
            this.cbDeprAtl.Size = new System.Drawing.Size(203, 17);
            this.cbDeprAtl.TabIndex = 11;
            this.cbDeprAtl.Text = "UseDeprecated AtlantikWebServices";
            this.cbDeprAtl.UseVisualStyleBackColor = true;
            this.cbDeprAtl.CheckedChanged += new EventHandler(this.CbDeprAtlCheckedChanged);

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(237, 783);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(504, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = @"RegKey: CurrentUSer\Software\Tallatix\Services\UseDeprecatedAtlantikRegistrationAndLoginServices";

            // lLSerialNumAltantikFormat
            this.lLSerialNumAltantikFormat.AutoSize = true;
            this.lLSerialNumAltantikFormat.Location = new System.Drawing.Point(828, 571);
            this.lLSerialNumAltantikFormat.Name = "lLSerialNumAltantikFormat";
            this.lLSerialNumAltantikFormat.Size = new System.Drawing.Size(125, 13);
            this.lLSerialNumAltantikFormat.TabIndex = 13;
            this.lLSerialNumAltantikFormat.TabStop = true;
            this.lLSerialNumAltantikFormat.Text = "info-SerialNumberAtlantik";
            this.lLSerialNumAltantikFormat.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LLSerialNumAltantikFormatLinkClicked);

            // lLSerNum
            this.lLSerNum.AutoSize = true;
            this.lLSerNum.Location = new System.Drawing.Point(828, 548);
            this.lLSerNum.Name = "lLSerNum";
            this.lLSerNum.Size = new System.Drawing.Size(90, 13);
            this.lLSerNum.TabIndex = 14;
            this.lLSerNum.TabStop = true;
            this.lLSerNum.Text = "info-SerialNumber";
            this.lLSerNum.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lLSerNumLinkClicked);

            // lLIssuedTo
            this.lLIssuedTo.AutoSize = true;
            this.lLIssuedTo.Location = new System.Drawing.Point(828, 525);
            this.lLIssuedTo.Name = "lLIssuedTo";
            this.lLIssuedTo.Size = new System.Drawing.Size(71, 13);
            this.lLIssuedTo.TabIndex = 15;
            this.lLIssuedTo.TabStop = true;
            this.lLIssuedTo.Text = "info-IssuedTo";
            this.lLIssuedTo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lLIssuedToLinkClicked);

            // llinfoCalcCertTpye
            this.llinfoCalcCertTpye.AutoSize = true;
            this.llinfoCalcCertTpye.Location = new System.Drawing.Point(828, 617);
            this.llinfoCalcCertTpye.Name = "llinfoCalcCertTpye";
            this.llinfoCalcCertTpye.Size = new System.Drawing.Size(142, 13);
            this.llinfoCalcCertTpye.TabIndex = 16;
            this.llinfoCalcCertTpye.TabStop = true;
            this.llinfoCalcCertTpye.Text = "info-CalculateCertificateType";
            this.llinfoCalcCertTpye.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llinfoCalcCertTpyeLinkClicked);

            // llBusiPlatCertType
            this.llBusiPlatCertType.AutoSize = true;
            this.llBusiPlatCertType.Location = new System.Drawing.Point(828, 594);
            this.llBusiPlatCertType.Name = "llBusiPlatCertType";
            this.llBusiPlatCertType.Size = new System.Drawing.Size(181, 13);
            this.llBusiPlatCertType.TabIndex = 17;
            this.llBusiPlatCertType.TabStop = true;
            this.llBusiPlatCertType.Text = "info-BusinessPlatform.CertificateType";
            this.llBusiPlatCertType.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llBusiPlatCertTypeLinkClicked);

            // InfoPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.llBusiPlatCertType);
            this.Controls.Add(this.llinfoCalcCertTpye);
            this.Controls.Add(this.lLIssuedTo);
            this.Controls.Add(this.lLSerNum);
            this.Controls.Add(this.lLSerialNumAltantikFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDeprAtl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCertDelResult);
            this.Controls.Add(this.gBCertSingle);
            this.Controls.Add(this.gbCertMult);
            this.Controls.Add(this.gridCert);
            this.Controls.Add(this.lblCert);
            this.Controls.Add(this.lblEnv);
            this.Controls.Add(this.gridEnv);
            this.Controls.Add(this.lblGridProdInfo);
            this.Controls.Add(this.lblGridUrlDescr);
            this.Controls.Add(this.gridProduktInfo);
            this.Controls.Add(this.gridUrls);
            this.Name = "InfoPage";
            this.Size = new System.Drawing.Size(1210, 802);
            ((ISupportInitialize)this.gridUrls).EndInit();
            ((ISupportInitialize)this.gridProduktInfo).EndInit();
            ((ISupportInitialize)this.gridEnv).EndInit();
            ((ISupportInitialize)this.gridCert).EndInit();
            this.gbCertMult.ResumeLayout(false);
            this.gbCertMult.PerformLayout();
            this.gBCertSingle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
