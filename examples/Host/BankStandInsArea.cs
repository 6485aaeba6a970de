using System;
using System.Globalization;
using System.Threading;
using Stubs.BankServer;
using Stubs.PayPal;
using Stubs.WebSites;

namespace Host
{
    /// <summary>
    /// Host.exe bankstandins [bankPort] [webPort] [payPalPort]: runs the stand-ins that LoyaltyConsole talks to
    /// on 127.0.0.1: the bank's FinTS server (default port 18091, path /fints; TAN "SMS" lines on standard output),
    /// the loyalty/bank web sites of stubs/WebSites (default port 18090) and PayPal's SOAP API (default port 18092), until the process is ended.
    /// </summary>
    public static class BankStandInsArea
    {
        public static int Run(string[] args)
        {
            int bankPort = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 18091;
            int webPort = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 18090;
            int payPalPort = args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : 18092;
            using (var bank = new BankServer(bankPort, AccountBook.CreateDefault()))
            using (var sites = new WebSiteServer(webPort, new DeutschlandCardSite(), new FlyingBlueSite(), new PrivoRaSite(), new MelraRixSite(),
                new MilesAndMoreSite(), new TorvaNoSite(), new SolleRexSite(), new BarclaycardSite(), new RaboBankSite(), new BankOfScotlandSite(),
                new BHWSite(), new GardeZaSite(), new DorteTiaSite(), new SolleBexSite(), new MelleRixSite()))
            using (var payPal = new PayPalApiServer(payPalPort))
            {
                bank.Start();
                sites.Start();
                payPal.Start();
                Console.WriteLine("bank server http://127.0.0.1:" + bankPort + "/fints, web sites " + sites.BaseAddress +
                                  ", PayPal API http://127.0.0.1:" + payPalPort + "/2.0/");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
