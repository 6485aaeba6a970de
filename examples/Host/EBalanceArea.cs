using System;
using System.IO;
using System.Windows.Forms;
using EBalanceControl;

namespace Host
{
    /// <summary>
    /// Calls the E-Bilanz Zentrale's ScriptManager as its page does (Mono's WebBrowser runs no script), on a working folder:
    ///   ebalance FOLDER open                  - company, year and company data (GetBasicData, GetGcdData)
    ///   ebalance FOLDER gcd KEY VALUE         - enter a company data value (GetGcdElement, SaveGcdData)
    ///   ebalance FOLDER map                   - standard mapping of the account list (ResetToStandardMapping)
    ///   ebalance FOLDER check                 - the rules (ValidateMustFields, ValidateSumFields, ValidateBalance)
    ///   ebalance FOLDER xbrl                  - the XBRL instance (GetEBalanceXbrlReport)
    ///   ebalance FOLDER pdf                   - the E-Bilanz PDF into the folder (PrintDialogExecute)
    ///   ebalance FOLDER html [FILTER]         - the HTML report (GetEBalanceHtmlReport; filter 0 all, 1 BMF, 2 reconciliation)
    ///   ebalance FOLDER validate | send       - check and send through the ELSTER program (ValidateReport, SendReportToElster)
    ///   ebalance FOLDER backup | restore      - back up and restore the folder (DoBackup, DoRestore: file dialogs); after a
    ///                                           restore the module reloads its page, which the area does itself (open)
    /// </summary>
    public static class EBalanceArea
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: Host.exe ebalance FOLDER open|gcd KEY VALUE|map|check|xbrl|pdf|html [FILTER]|validate|send|backup|restore");
                return 2;
            }

            using (var form = new Form())
            {
                var page = new ScriptManager(form, Path.GetFullPath(args[0]));
                switch (args[1])
                {
                    case "open":
                        Console.WriteLine(page.GetBasicData());
                        Console.WriteLine(page.GetGcdData());
                        return 0;
                    case "gcd":
                        string element = page.GetGcdElement(int.Parse(args[2]));
                        string value = System.Text.RegularExpressions.Regex.Replace(element, "\"Value\":(null|\"[^\"]*\")", "\"Value\":\"" + args[3] + "\"");
                        Console.WriteLine(page.SaveGcdData(value));
                        return 0;
                    case "map":
                        Console.WriteLine(page.ResetToStandardMapping());
                        return 0;
                    case "check":
                        Console.WriteLine(page.ValidateMustFields());
                        Console.WriteLine("SumFields=" + page.ValidateSumFields() + " Balance=" + page.ValidateBalance());
                        return 0;
                    case "xbrl":
                        Console.WriteLine(page.GetEBalanceXbrlReport());
                        return 0;
                    case "pdf":
                        page.PrintDialogExecute("[{\"Name\":\"E-Bilanz\",\"ReportType\":15}]");
                        return 0;
                    case "html":
                        Console.WriteLine(page.GetEBalanceHtmlReport(args.Length > 2 ? int.Parse(args[2]) : 0));
                        return 0;
                    case "validate":
                        Console.WriteLine(page.ValidateReport());
                        return 0;
                    case "send":
                        page.SendReportToElster();
                        return 0;
                    case "backup":
                        page.DoBackup();
                        return 0;
                    case "restore":
                        try
                        {
                            page.DoRestore();
                        }
                        catch (NullReferenceException) when (page.HtmlDocument == null)
                        {
                            // The module has reset its data and navigates its page again: the page-less area reloads it here.
                        }

                        Console.WriteLine(page.GetBasicData());
                        Console.WriteLine(page.GetGcdData());
                        return 0;
                }
            }

            return 2;
        }
    }
}
