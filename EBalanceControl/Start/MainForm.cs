namespace EBalanceControl.Start
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The module's window: a browser showing the page, with a ScriptManager on the working folder as the page's
    /// window.external.
    /// </summary>
    public class MainForm : Form
    {
        private readonly WebBrowser _browser = new WebBrowser { Dock = DockStyle.Fill };

        public MainForm(string workingFolder)
        {
            Size = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(_browser);
            ScriptManager = new ScriptManager(this, workingFolder);
            _browser.ObjectForScripting = ScriptManager;
            _browser.DocumentCompleted += (sender, e) => ScriptManager.HtmlDocument = _browser.Document;
            _browser.Navigate(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EBalance", "page.html")));
        }

        public ScriptManager ScriptManager { get; private set; }
    }
}
