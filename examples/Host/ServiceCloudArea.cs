using System;
using System.Linq;
using System.Windows.Forms;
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
    /// What the native product calls through COM from its UI thread (a window of this thread's message loop):
    /// servicecloud ui &lt;port&gt; &lt;serviceId&gt; &lt;dialogType&gt;: BusinessPlatformCom.ShowUI (097's dialogs);
    /// servicecloud usable &lt;port&gt; &lt;serviceId&gt;: the service info's MakeServiceUsable, then the service's precondition
    /// check with its dialog (033); servicecloud taxcheck &lt;port&gt; simple|qualified|show &lt;ownTaxId&gt; &lt;taxId&gt; [company
    /// city zip street]: the tax-id COM server (TaxIdNumberService): the request with the company's data, or its wizard.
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
            if (args.Length > 2 && (args[0] == "ui" || args[0] == "usable" || args[0] == "taxcheck"))
            {
                PointContextHelpAt(int.Parse(args[1]));
                if (!new BusinessPlatformConnector().Connect(null))
                {
                    return 1;
                }
                return OnUiThread(() => ComCall(args));
            }
            if (args.Length < 2 || args[0] != "com")
            {
                Console.Error.WriteLine("usage: servicecloud server [port] [e-mail password] | servicecloud com <serviceId> [port] | servicecloud taxid <country> <taxId>... | servicecloud ui <port> <serviceId> <dialogType> | servicecloud usable <port> <serviceId> | servicecloud taxcheck <port> simple|qualified|show <ownTaxId> <taxId> [company city zip street]");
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

        private static int ComCall(string[] args)
        {
            if (args[0] == "ui")
            {
                new BusinessPlatformCom().ShowUI(args[2], (int)Enum.Parse(typeof(DialogType), args[3]), true);
                return 0;
            }
            if (args[0] == "usable")
            {
                IServiceInfoCom serviceInfo = new BusinessPlatformCom().GetServiceInfo(args[2]);
                Console.WriteLine("UsagePrevention=" + (UsagePrevention)serviceInfo.UsagePrevention);
                try
                {
                    Console.WriteLine("MakeServiceUsable=" + serviceInfo.MakeServiceUsable(IntPtr.Zero));
                }
                catch (NotImplementedException e)
                {
                    Console.WriteLine("MakeServiceUsable: " + e.Message);
                }
                using (var service = new Valvavel.ServiceCloud.ServiceBase.ServiceBase(args[2]))
                {
                    Console.WriteLine("ServicePreconditionHandling=" + service.ServicePreconditionHandling());
                }
                return 0;
            }
            using (var taxId = new Valvavel.ServiceCloud.Services.TaxIdNumber.TaxIdNumberService())
            {
                taxId.OwnTaxId = args[3];
                taxId.RequestTaxId = args[4];
                if (args.Length > 8)
                {
                    taxId.CompanyName = args[5];
                    taxId.City = args[6];
                    taxId.ZipCode = args[7];
                    taxId.Street = args[8];
                }
                taxId.RequestError += (sender, e) => Console.WriteLine("RequestError=" + e.Error + " " + e.ErrorDescription);
                if (args[2] == "show")
                {
                    // An error of the wizard's buttons (e.g. "Service freischalten" of a service not ordered) ends it, as
                    // the message loop does without a display; its message is printed.
                    Exception error = null;
                    Application.ThreadException += (sender, e) => { error = e.Exception; Application.Exit(); };
                    Console.WriteLine("Show=" + taxId.Show(IntPtr.Zero, Valvavel.ServiceCloud.Services.TaxIdNumber.TaxIdDialogMode.EmbeddedRequest));
                    if (error != null)
                    {
                        Console.Error.WriteLine(error.GetType().Name + ": " + error.Message);
                        return 1;
                    }
                }
                else
                {
                    try
                    {
                        Console.WriteLine("Result=" + (args[2] == "simple" ? taxId.SimpleRequest() : taxId.QualifiedRequest()));
                    }
                    catch (Exception e)
                    {
                        // The platform's refusal (e.g. the service is not ordered).
                        Console.WriteLine("Refused: " + e.Message);
                        return 1;
                    }
                }
                Console.WriteLine("ResultCode=" + taxId.ResultCode + " " + taxId.ResultCodeDescripton);
                Console.WriteLine("Company=" + taxId.ResultCompanyName + " City=" + taxId.ResultCity + " ZipCode=" + taxId.ResultZipCode + " Street=" + taxId.ResultStreet);
            }
            return 0;
        }

        /// <summary>
        /// Runs the call as the native product does, on its UI thread: in the message loop of its window.
        /// </summary>
        private static int OnUiThread(Func<int> call)
        {
            int result = 1;
            using (var window = new Form { Text = "Host", ShowInTaskbar = false })
            {
                window.Shown += (sender, e) =>
                {
                    try
                    {
                        result = call();
                    }
                    finally
                    {
                        window.Close();
                    }
                };
                Application.Run(window);
            }
            return result;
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
