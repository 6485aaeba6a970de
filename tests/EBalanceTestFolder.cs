using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using EBalanceCommon.Controls;
using EBalanceData;
using EBalanceData.Configuration;
using EBalanceData.Repositories;

namespace Tests
{
    /// <summary>
    /// A company's working folder for one year, as the host accounting product leaves it (EBalanceBasic.xml), and the
    /// E-Bilanz module pointed at it; plus answers to the module's modal dialogs.
    /// </summary>
    internal static class EBalanceTestFolder
    {
        public const string Guid = "6f1c2a9e-0d1b-4c55-9a53-2b0c5f3e8a11";

        /// <summary>Makes &lt;root&gt;/Muster/&lt;year&gt; with EBalanceBasic.xml (plain XML, as the module falls back to it).</summary>
        public static string Create(string root, int year = 2018)
        {
            string folder = Path.Combine(root, "Muster", year.ToString());
            Directory.CreateDirectory(folder);
            new XDocument(new XElement("EBalanceBasic",
                new XElement("Application", "Tallatix Buchhalter"),
                new XElement("CompanyName", "Muster GmbH"),
                new XElement("CompanyId", "17"),
                new XElement("GUID", Guid),
                new XElement("AccountsChart", "SKR03"),
                new XElement("DataPath", root),
                new XElement("BasicYear", year),
                new XElement("FiscalYear", year),
                new XElement("FiscalYearBegin", "01.01." + year),
                new XElement("FiscalYearEnd", "31.12." + year))).Save(Path.Combine(folder, FilesManager.FileBasicData));
            return folder;
        }

        public static string NewRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "ebalance-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            return root;
        }

        /// <summary>Opens the folder as the module's start does; the templates are the ones shipped beside Library.dll.</summary>
        public static void Open(string workingFolder)
        {
            FilesManager.InitFilesManager(workingFolder);
            BasicData.Reset();
            ResetRepositories();
        }

        public static void ResetRepositories()
        {
            EBalanceConfiguration.Reset();
            GcdElementsRepository.Reset();
            GaapElementsRepository.Reset();
            AccountsRepository.Reset();
            MappingElementsRepository.Reset();
            CorrectionElementsRepository.Reset();
            StatementOfChangesRepository.Reset();
            SubmitProofOfAccountsRepository.Reset();
        }

        /// <summary>
        /// Makes a company (GmbH, closing statement, commercial law, Bilanz and GuV) with the host's account list:
        /// number, name, mapping kind (A assets, P liabilities, G income statement) and closing amount.
        /// </summary>
        public static string CreateCompanyWithAccounts(params object[] accounts)
        {
            string folder = Create(NewRoot());
            var chart = new XElement("AccountsChart");
            for (int i = 0; i < accounts.Length; i += 4)
            {
                string kind = (string)accounts[i + 2];
                decimal amount = System.Convert.ToDecimal(accounts[i + 3]);
                chart.Add(new XElement("Account", new XAttribute("Id", accounts[i]), new XAttribute("Name", accounts[i + 1]),
                    new XAttribute("Mapping", kind), new XAttribute("Booked", "1"),
                    new XElement("Amount", new XAttribute("Type", 1), new XAttribute("Value", amount), new XAttribute("Display", amount),
                        new XAttribute("Activa", kind == "A" ? amount : 0), new XAttribute("Passiva", kind == "P" ? amount : 0),
                        new XAttribute("GuV", kind == "G" ? amount : 0))));
            }

            new XDocument(new XElement("DATA", chart)).Save(Path.Combine(folder, FilesManager.FileAccountschartData));
            Open(folder);
            SetGcd("de-gcd_genInfo.company.id.legalStatus", "de-gcd_genInfo.company.id.legalStatus.legalStatus.GmbH");
            SetGcd("de-gcd_genInfo.report.id.statementType", "de-gcd_genInfo.report.id.statementType.statementType.E");
            SetGcd("de-gcd_genInfo.report.id.accountingStandard", "de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM");
            SetGcd("de-gcd_genInfo.report.period.balSheetClosingDate", "31.12.2018");
            Open(folder);
            return folder;
        }

        /// <summary>Maps accounts to a GAAP position as the page's mapping does.</summary>
        public static void Map(string gaapId, params string[] accountIds)
        {
            var element = new EBalanceData.Model.MappingElement { GaapElement = GaapElementsRepository.Instance.GetGaapElementById(gaapId) };
            foreach (string id in accountIds) element.Accounts.Add(AccountsRepository.Instance.GetAccount(id));
            EBalanceBusinessLogic.Mapping.CreateMapping(new[] { element });
        }

        /// <summary>The balance sheet used by the writer's and control's tests: 18,000 on each side, 2,000 profit.</summary>
        public static string CreateMappedBalance()
        {
            string folder = CreateCompanyWithAccounts(
                "0200", "Technische Anlagen", "A", 10000, "1400", "Forderungen", "A", 3000, "1200", "Bank", "A", 5000,
                "0800", "Gezeichnetes Kapital", "P", 12000, "0870", "Jahresüberschuss", "P", 2000, "1600", "Verbindlichkeiten", "P", 4000,
                "8400", "Umsatzerlöse", "G", 9000, "3400", "Wareneingang", "G", 7000);
            Map("de-gaap-ci_bs.ass.fixAss", "0200");
            Map("de-gaap-ci_bs.ass.currAss.receiv", "1400");
            Map("de-gaap-ci_bs.ass.currAss.cashEquiv", "1200");
            Map("de-gaap-ci_bs.eqLiab.equity.subscribed", "0800");
            Map("de-gaap-ci_bs.eqLiab.equity.profitLoss", "0870");
            Map("de-gaap-ci_bs.eqLiab.liab", "1600");
            Map("de-gaap-ci_is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "8400");
            Map("de-gaap-ci_is.netIncome.regular.operatingTC.grossTradingProfit.materialServices", "3400");
            return folder;
        }

        /// <summary>Sets a GCD value the way the page does and saves it.</summary>
        public static void SetGcd(string id, string value)
        {
            var element = GcdElementsRepository.Instance.GetGcdElement(id, "");
            element.Value = value;
            GcdElementsRepository.Instance.SaveOrUpdate(element);
        }

        /// <summary>
        /// Runs <paramref name="action"/> while a timer answers every modal window that opens: a message box gets
        /// <paramref name="answer"/>, a file dialog gets <paramref name="fileName"/> and its Open/Save button.
        /// Returns the texts of the message boxes answered; <paramref name="look"/> sees each box before it is answered.
        /// </summary>
        public static string Answering(Action action, DialogResult answer = DialogResult.OK, string fileName = null, Action<Form> look = null)
        {
            var seen = new System.Text.StringBuilder();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is CustomMessageBox && form.Visible && form.DialogResult == DialogResult.None)
                        {
                            AppendTexts(form, seen);
                            look?.Invoke(form);
                            form.DialogResult = answer;
                            return;
                        }

                        var owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as FileDialog;
                        if (owner != null && form.Visible && fileName != null)
                        {
                            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(owner)).Text = fileName;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(owner)).PerformClick();
                            return;
                        }
                    }
                };
                timer.Start();
                action();
            }

            return seen.ToString();
        }

        private static void AppendTexts(Control control, System.Text.StringBuilder seen)
        {
            foreach (Control c in control.Controls)
            {
                seen.Append(c.Text).Append('\n');
                AppendTexts(c, seen);
            }
        }
    }
}
