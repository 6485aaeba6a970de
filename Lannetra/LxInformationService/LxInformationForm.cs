using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lannetra.LxInformationService.Resources.Data;
using Lannetra.LxInformationService.Resources.Helper;
using Microsoft.Win32;

namespace Lannetra.LxInformationService
{
    /// <summary>
    /// The window of the running Infoservice: its address and state and the companies it serves.
    /// Closing it stops the service.
    /// </summary>
    internal class LxInformationForm : Form
    {
        private readonly Label _stateLabel = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6) };
        private readonly ListBox _companies = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly Timer _refreshTimer = new Timer { Interval = 1000 };

        public LxInformationForm()
        {
            Text = "Tallatix Infoservice";
            ClientSize = new Size(420, 260);
            Controls.Add(_companies);
            Controls.Add(_stateLabel);
            _refreshTimer.Tick += (sender, e) => RefreshState();
            Load += LxInformationForm_Load;
            FormClosed += (sender, e) =>
            {
                _refreshTimer.Stop();
                Helper.Stop();
            };
        }

        /// <summary>
        /// The started service; set by Program before the form is created.
        /// </summary>
        internal static StartHelper Helper { get; set; }

        private void LxInformationForm_Load(object sender, EventArgs e)
        {
            Helper.RegisterExitHandler();
            RefreshState();
            _refreshTimer.Start();
        }

        private void RefreshState()
        {
            var port = Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Tallatix\InformationService", "Port", "0") as string;
            _stateLabel.Text = !Helper.Running
                ? "Infoservice angehalten"
                : PropertyStoreHelper.SelfTestFinished && port != null && port != "0"
                    ? "Infoservice läuft auf http://localhost:" + port
                    : "Infoservice startet...";

            string[] names = CompanyData.Instance.CompanyList().Select(c => c.applicationDisplayName + ": " + c.name).ToArray();
            if (!names.SequenceEqual(_companies.Items.Cast<string>()))
            {
                _companies.Items.Clear();
                _companies.Items.AddRange(names);
            }
        }
    }
}
