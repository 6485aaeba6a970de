using System;
using System.IO;
using Lannetra.Components.Protocol;
using Lannetra.Components.Protocol.Helper;
using Lannetra.Components.Protocol.Persistance;
using Lannetra.DSGVOAccessRight;
using Tallatix.BusinessComponents.Core.Objects;

namespace Host
{
    /// <summary>
    /// Host.exe dataprotection ...: calls the COM classes of the GDPR report (092) and the protocol (086) as the native
    /// product does (dialogs under xvfb-run):
    ///   report &lt;person.xml&gt;                          PersonalDataReport.CreateDSGVORtf (asks: report or export)
    ///   protocol &lt;file.db&gt; add &lt;application&gt; &lt;user&gt; &lt;text&gt;   ProtocolProvider.AddEntry into the database
    ///   protocol &lt;file.db&gt; export &lt;file.csv&gt;            ProtocolProvider.ExportToCsv
    /// </summary>
    public static class DataProtectionArea
    {
        public static int Run(string[] args)
        {
            if (args.Length == 2 && args[0] == "report")
            {
                new PersonalDataReport().CreateDSGVORtf(File.ReadAllText(args[1]));
                return 0;
            }
            if (args.Length >= 4 && args[0] == "protocol")
            {
                DatabaseHelper.InitStdSession();
                SessionInstance.Instance.Context.GetProviderInstance(null).DataSource = args[1];
                using (ProtocolProvider provider = new ProtocolProvider(new DbProtocolPersister(true, true)))
                {
                    if (args[2] == "add" && args.Length == 6)
                    {
                        provider.AddEntry(args[3], args[4], args[5], false);
                        return 0;
                    }
                    if (args[2] == "export")
                    {
                        provider.ExportToCsv(args[3]);
                        return 0;
                    }
                }
            }
            Console.Error.WriteLine("usage: Host.exe dataprotection report <person.xml> | protocol <file.db> add <application> <user> <text> | protocol <file.db> export <file.csv>");
            return 2;
        }
    }
}
