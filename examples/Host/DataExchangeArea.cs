using System;
using System.IO;
using System.Xml.Linq;
using Tallatix.DataExchange;

namespace Host
{
    /// <summary>
    /// Does the native product's part for the data-exchange component (124 Datacenter40): two companies of one
    /// installation under FOLDER (global SQLite database, company folders, rights granted on the first run); the first
    /// company's data folder (BHDaten) is packed and handed to the second company's import folder; the second company
    /// opens the component's dialog (its packages, its history, or its no-rights message) and imports the item that
    /// the dialog's Import names:
    ///   dataexchange FOLDER
    /// </summary>
    public static class DataExchangeArea
    {
        public static int Run(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Host.exe dataexchange FOLDER");
                return 2;
            }
            string root = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(root);
            LXBASELib.LXDatabaseClass global = new LXBASELib.LXDatabaseClass(Path.Combine(root, "global.db"));
            global.CreateTables();
            global.Execute("INSERT OR IGNORE INTO LXG_RIGHTS (lRight, lValue) VALUES (1015, 1), (1016, 1)");

            IDatacenter40 source = Open(root, global, 1, "BHPRO");
            string sourceData = Path.Combine(root, "Firma1", "BHDaten");
            Console.WriteLine("export " + sourceData + " (" + Directory.GetFiles(sourceData).Length + " files)");
            Datatransport.IDatatransport sourceTransport = (Datatransport.IDatatransport)source.Datatransport;
            string package = sourceTransport.Export(sourceData, "Daten von Firma 1", "", Environment.UserName);
            sourceTransport.ReExportToFile(package, source.ExportFolder);
            Console.WriteLine("package " + Path.Combine(source.ExportFolder, Path.GetFileName(package)));

            IDatacenter40 target = Open(root, global, 2, "BHSTD");
            sourceTransport.ReExportToFile(package, target.ImportFolder);
            ShowDialogResult result = target.ShowDialog(IntPtr.Zero);
            Console.WriteLine("dialog " + result);
            if (result != ShowDialogResult.Import)
                return 0;
            Datatransport.IDatatransport targetTransport = (Datatransport.IDatatransport)target.Datatransport;
            foreach (XElement item in XElement.Parse(target.Import).Elements("ImportItem"))
            {
                string targetData = Path.Combine(root, "Firma2", "BHDaten");
                targetTransport.Import((string)item.Element("Zip"), targetData, Environment.UserName);
                Console.WriteLine("import " + (string)item.Element("Description") + " into " + targetData);
            }
            return 0;
        }

        private static IDatacenter40 Open(string root, LXBASELib.LXDatabaseClass global, int company, string programId)
        {
            string folder = Path.Combine(root, "Firma" + company);
            Directory.CreateDirectory(folder);
            global.Execute("INSERT OR REPLACE INTO LXG_FIRMA (lID_Firma, szName, szPath) VALUES (@p0, @p1, @p2)", company, "Firma " + company, folder);
            Framework.ApplicationClass app = new Framework.ApplicationClass();
            app.Params[Framework.eAppParam.apGroup] = folder;
            app.Params[Framework.eAppParam.apHelp] = root;
            app.Params[Framework.eAppParam.apProductLine] = 1;
            app.Params[Framework.eAppParam.apProductVariant] = 0;
            app.Params[Framework.eAppParam.apDemoVersion] = 0;
            app.Services["DBManager"] = new LXBASELib.LXDBManagerClass(global, company);
            app.Services["Registry"] = new LXCONFIGURATIONLib.LXConfigClass(Path.Combine(root, "config.xml"));
            IDatacenter40 datacenter = new Datacenter40();
            datacenter.SetEnvironment(app, new Guid(company, 0, 0, new byte[8]).ToString(), programId);
            return datacenter;
        }
    }
}
