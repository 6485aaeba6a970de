using System;
using System.Linq;
using Valvavel.ServiceCloud.ComWrapper;
using Valvavel.ServiceCloud.Core;

namespace Host
{
    /// <summary>
    /// servicecloud server [port] [e-mail password]: runs the service-cloud stand-in on 127.0.0.1 until standard input ends.
    /// servicecloud com &lt;serviceId&gt; [port]: the native product's part: it connects the platform at its start
    /// (BusinessPlatformConnector) and then asks the COM facade (BusinessPlatformCom) as its COM clients do.
    /// The context help's URLs in Host.exe.config point at the stand-in on port 18734; a port given moves them.
    /// servicecloud taxid &lt;country&gt; &lt;taxId&gt;...: the tax-id COM facade (TaxIdNumberServiceCom) as a native
    /// caller uses it: the country's legal forms and the structure check of each number.
    /// </summary>
    public static class ServiceCloudArea
    {
        public static int Run(string[] args)
        {
            if (args.Length > 0 && args[0] == "server")
            {
                using (var server = new CloudServer.CloudServer(args.Length > 1 ? int.Parse(args[1]) : 18734, System.Configuration.ConfigurationManager.AppSettings["CloudServerAccounts"]))
                {
                    if (args.Length > 3)
                    {
                        server.AddUser(args[2], args[3]);
                    }
                    Console.WriteLine("service cloud on " + server.BaseUrl);
                    while (Console.In.ReadLine() != null)
                    {
                    }
                }
                return 0;
            }
            if (args.Length > 1 && args[0] == "taxid")
            {
                var taxIdCom = new Valvavel.ServiceCloud.Services.TaxIdNumber.TaxIdNumberServiceCom();
                Console.WriteLine(taxIdCom.GetCountryLegalFormsXml(args[1]));
                foreach (string taxId in args.Skip(2))
                {
                    Console.WriteLine(taxId + "=" + taxIdCom.CheckTaxIdNumberStructure(taxId));
                }
                return 0;
            }
            if (args.Length < 2 || args[0] != "com")
            {
                Console.Error.WriteLine("usage: servicecloud server [port] [e-mail password] | servicecloud com <serviceId> [port] | servicecloud taxid <country> <taxId>...");
                return 2;
            }
            if (args.Length > 2)
            {
                PointContextHelpAt(int.Parse(args[2]));
            }

            if (!new BusinessPlatformConnector().Connect(null))
            {
                return 1;
            }
            var platform = new BusinessPlatformCom();
            Console.WriteLine("IsConnected=" + platform.IsConnected);
            Console.WriteLine("OnlineState=" + (OnlineState)platform.RefreshOnlineState());
            Console.WriteLine("AccountState=" + (AccountState)platform.AccountState);
            Console.WriteLine("Product=" + platform.ProductInfo.Product + " " + platform.ProductInfo.Version);
            IServiceInfoCom serviceInfo = platform.GetServiceInfo(args[1]);
            if (serviceInfo == null)
            {
                Console.WriteLine("Service " + args[1] + " unknown");
                return 1;
            }
            Console.WriteLine("Service=" + serviceInfo.Id + " " + serviceInfo.Name + " IsSubscribed=" + serviceInfo.IsSubscribed);
            Console.WriteLine("ServiceState=" + (ServiceState)platform.GetServiceInfoState(args[1]));
            return 0;
        }

        /// <summary>
        /// Points the context help's URLs of the service cloud at the stand-in on this port.
        /// </summary>
        public static void PointContextHelpAt(int port)
        {
            string server = "http://127.0.0.1:" + port + "/";
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(20, server + "portal?start=1");
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(25, server + "idesk/#hid#");
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(26, server + "lsd");
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(27, server + "servicecenter");
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(28, server + "faq/#hid#");
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(30, server + "services/#hid#");
        }
    }
}
