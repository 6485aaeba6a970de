/*
 * Hosts the registration wizard, an HTML control that shows local pages from this assembly's
 * resources and then the online registration server. The page flow is driven by a "regstatus"
 * query parameter: before each navigation the form reacts to it by saving posted client data,
 * rebuilding the URL with product and client fields, scheduling the online start page, or closing.
 * After each document loads, it handles success and print requests, runs any scheduled navigation,
 * and resizes the window to the size given on a marker div. RegistrationResult, _programClosing
 * and _showCloseDialog are shared state between these handlers and FormClosing, which decides
 * whether to confirm the close and what status to save.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using AxLxHtmlCtl;
using Lannetra.Components.Registration.Model;
using Lannetra.Components.Registration.Wizard.Properties;
using Microsoft.Win32;
using SHDocVw;

namespace Lannetra.Components.Registration.Wizard
{
    public partial class RegistrationWizardForm : Form
    {
        /// <summary>
        /// Supplies the product fields for the rebuilt query and receives the final registration
        /// status.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private readonly ProductModel _productModel;
        /// <summary>
        /// Prefix for pages stored as resources in this assembly; resource page names are appended
        /// to it.
        /// </summary>
        private string _localPagesPath = "res://" + Assembly.GetExecutingAssembly().Location;
        /// <summary>
        /// Replaced by a new instance each time the client-data page is posted.
        /// </summary>
        private ClientModel _clientModel = new ClientModel();
        /// <summary>
        /// Set during navigation and used once the next top-level document completes, so the
        /// current page finishes loading first.
        /// </summary>
        private Uri _nextPage;
        /// <summary>
        /// True when the page asked to close; FormClosing then keeps the current RegistrationResult
        /// instead of forcing Canceled.
        /// </summary>
        private bool _programClosing;
        /// <summary>
        /// Cleared on success so closing the form no longer asks for confirmation.
        /// </summary>
        private bool _showCloseDialog = true;

        public RegistrationWizardForm(ProductModel productModel)
        {
            _productModel = productModel;
            // Must run first, because it creates the browser control that the navigation and
            // sizing below use.
            InitializeComponent();

            NavigateToUrl(new Uri(_localPagesPath + Resources.startPage));

            // If either resource value is not a plain number, GetNumberFromStyle returns -1 and
            // SetHtmlSize leaves the designer size of 815 by 582.
            SetHtmlSize(GetNumberFromStyle(Resources.regInitialWidth), GetNumberFromStyle(Resources.regInitialHeight));

            LoadXmlClientData();
        }

        public RegistrationResult RegistrationResult { get; set; }

        private void _webBrowser_OnDocumentComplete(object sender, DLxHtmlControlEvents_OnDocumentCompleteEvent e)
        {
            var uri = new Uri(e.uRL.ToString());
            
            // A missing parameter becomes an empty string, so the comparisons below never see
            // null.
            var regStatus = HttpParser.ParseQueryString(uri.Query).Get(Resources.regstatus) ?? "";
            if (regStatus.Equals(Resources.regstatusSuccess))
            {
                RegistrationResult = RegistrationResult.Success;
                _showCloseDialog = false;
            }

            if (regStatus.Equals(Resources.regstatusPrint))
            {
                PrintPage();
            }

            // Status handling above runs for every frame; navigation and sizing below only for the
            // top-level document.
            if (!e.topLevelFrame)
            {
                return;
            }

            // Cleared right after use so the scheduled page loads only once.
            if (_nextPage != null)
            {
                NavigateToUrl(new Uri(_nextPage.AbsoluteUri));
                _nextPage = null;
                return;
            }
            
            if (uri.AbsoluteUri.Equals(Resources.blankPage))
            {
                return;
            }           

            // Pages in the wizard carry a div with this id; its absence is taken to mean the
            // expected page did not load, for example with no connection.
            var div = _webBrowser.get_HtmlElementEx(string.Empty, Resources.divIdentId) as mshtml.HTMLDivElement;

            if(div == null)
            {
                RegistrationResult = RegistrationResult.ErrorWeb;
                NavigateToUrl(new Uri(_localPagesPath + Resources.noInternetPage));
                return;
            }

            // For example, a div styled "width: 640px; height: 480px" sets the client area to 640
            // by 480.
            SetHtmlSize(GetNumberFromStyle(div.style.width), GetNumberFromStyle(div.style.height));
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void _webBrowser_OnBeforeNavigate2(object sender, DLxHtmlControlEvents_OnBeforeNavigate2Event e)
        {
            var uri = new Uri(e.uRL.ToString());

            // Any failure while reading, parsing or storing the posted data is caught and ignored,
            // so the status handling below still runs.
            try
            {
                if (uri.AbsolutePath.Equals(Resources.saveClientDataPage))
                {
                    var postData = e.postData as byte[];
                    if (postData != null)
                    {
                        var post = Encoding.UTF8.GetString(postData);
                        // The POST body is form-encoded text, so it is parsed the same way as a
                        // query string.
                        _clientModel = ClientModel.CreateModel(HttpParser.ParseQueryString(post));
                        StoreXmlClientData();
                    }
                }
            }
            catch (Exception)
            {
            }

            var regStatus = HttpParser.ParseQueryString(uri.Query).Get(Resources.regstatus) ?? "";
            if (regStatus.Equals(Resources.regstatusData))
            {
                // The same status fires again when the rebuilt URL navigates, but the rebuilt
                // query no longer carries it, since the old query is dropped.
                NavigateToUrl(ReloadUriWithParams(uri));
            }
            if (regStatus.Equals(Resources.regstatusStart))
            {
                // Start and restart both schedule the online start page for after the current
                // document completes.
                _nextPage = GetOnlineStartPageUri();
            }
            if (regStatus.Equals(Resources.regstatusRestart))
            {
                _nextPage = GetOnlineStartPageUri();
            }
            if (regStatus.Equals(Resources.regstatusSuccess))
            {
                RegistrationResult = RegistrationResult.Success;
                _showCloseDialog = false;
            }
            if (regStatus.Equals(Resources.regstatusClose))
            {
                // Navigation is cancelled and the form closes, keeping the current
                // RegistrationResult.
                e.cancel = true;
                _programClosing = true;
                Close();
                return;
            }

            if (regStatus.Equals(Resources.regstatusCancel))
            {
                // Unlike close, this also records the result as Canceled before the form closes.
                e.cancel = true;
                RegistrationResult = RegistrationResult.Canceled;
                _programClosing = true;
                Close();
            }
        }

        /// <summary>
        /// The registration server: the appSettings key "RegistrationHostServer" where given, else the resource's address.
        /// </summary>
        private static string HostServer
        {
            get { return System.Configuration.ConfigurationManager.AppSettings["RegistrationHostServer"] ?? Resources.hostServer; }
        }

        private static Uri GetOnlineStartPageUri()
        {
            return new Uri(HostServer + Resources.onlineStatPage);
        }

        private void NavigateToOnlineStartPage()
        {
            NavigateToUrl(new Uri(HostServer + Resources.onlineStatPage));
        }

        private void NavigateToUrl(Uri uri)
        {
            _webBrowser.HTMLFile = uri.OriginalString;

            _webBrowser.ShowContent();
        }

        private Uri ReloadUriWithParams(Uri uri)
        {
            // The port is always written out, so a default HTTP address gains ":80"; the original
            // query is dropped.
            var resultUriWithoutQuery = uri.Scheme + "://" + uri.Host + ":" + uri.Port + uri.AbsolutePath;
            var collection = new UrlNameValueCollection();

            //Reg-version
            collection.Add("Reg", "3.0");
            // The query is built in this order: "Reg" first, then the product fields, then the
            // client fields.
            collection.Add(_productModel.GenerateCollection());
            collection.Add(_clientModel.GenerateCollection());

            return new Uri(resultUriWithoutQuery + "?" + collection);
        }

        private static bool CanCloseWizard()
        {
            return MessageBox.Show(Resources.dialogQuitText, Resources.dialogQuitTitle, MessageBoxButtons.YesNo).Equals(DialogResult.Yes);
        }

        private void CloseWizard()
        {
            // Any result other than Success, Error or ErrorWeb becomes Canceled.
            if (RegistrationResult != RegistrationResult.Success
                && RegistrationResult != RegistrationResult.Error
                && RegistrationResult != RegistrationResult.ErrorWeb)
            {
                RegistrationResult = RegistrationResult.Canceled;
            }
        }

        private void CancelWizard()
        {
            if (CanCloseWizard())
            {
                Close();
            }
        }

        private void RegistrationWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A successful registration is saved with no confirmation.
            if (RegistrationResult == RegistrationResult.Success)
            {
                SaveRegistrationStatus();
                return;
            }

            // A close not requested by a page is counted as a cancellation.
            if (!_programClosing)
            {
                RegistrationResult = RegistrationResult.Canceled;
            }

            // If the user refuses to quit, the close is cancelled and both flags are reset so the
            // next close asks again.
            if (e.CloseReason == CloseReason.UserClosing && _showCloseDialog && !CanCloseWizard())
            {
                e.Cancel = true;
                _programClosing = false;
                _showCloseDialog = true;
                return;
            }

            SaveRegistrationStatus();
        }

        private void SetHtmlSize(int width, int height)
        {
            // A negative value means the size could not be read, and the window size is then left
            // unchanged.
            if (width >= 0 && height >= 0)
            {
                SetClientSizeCore(width, height);
            }
        }

        private static int GetNumberFromStyle(object style)
        {
            int result;

            // A null or non-string style becomes "-1"; "px" is stripped, so "640px" gives 640,
            // while "50%" or "12.5px" fail to parse and give -1.
            var parsed = (style as string ?? "-1").Replace("px", "");
            if (!int.TryParse(parsed, out result))
            {
                return -1;
            }
            return result;
        }

        private void LoadXmlClientData()
        {
            _clientModel.LoadXmlClientData();
        }

        private void StoreXmlClientData()
        {
            _clientModel.StoreXmlClientData();
        }

        private void SaveRegistrationStatus()
        {
            // True only for Success; every other result is saved as not registered.
            _productModel.SaveRegistrationStatus(RegistrationResult.Equals(RegistrationResult.Success));
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void PrintPage()
        {
            var document = _webBrowser.HtmlDocument as mshtml.HTMLDocument;
            var browser = _webBrowser.WebBrowser as IWebBrowser2;
            // Both the HTML document and the IWebBrowser2 interface are needed to print; if either
            // is missing, only an error is shown.
            if (document == null || browser == null)
            {
                MessageBox.Show(Resources.dialogPrintErrorText);
                return;
            }

            try
            {
                object val = new object[] { @" ", @" " };
                object dummy = Type.Missing;
                // PROMPTUSER opens the print dialog instead of printing at once.
                browser.ExecWB(OLECMDID.OLECMDID_PRINT, OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref val, ref dummy);
            }
            catch
            {
                MessageBox.Show(Resources.dialogPrintErrorText);
            }
            finally
            {
                try
                {
                    // Goes back from the page that asked for printing; if that fails, the online
                    // error page is shown instead.
                    browser.GoBack();
                }
                catch
                {
                    NavigateToUrl(new Uri(HostServer + Resources.pageOnlineError));
                }
            }
        }
    }
}
