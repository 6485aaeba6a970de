using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using EBanking.ScreenScraping.DDNetScrProxy;

namespace Host
{
    /// <summary>
    /// Host.exe scrproxy [option=value ...] &lt;accountInfo.xml&gt; [request.xml ...]: the native banking host's part for the
    /// screen-scraping proxy (010): sets the banking options, asks for the bank's information, signs on with the account
    /// info, sends each request (TRANSACTION / STANDING_ORDER XML) and signs off, printing each XML answer (a sign-on the
    /// proxy refuses with an exception is printed and ends the area with 1). Actions go to
    /// standard error; a TAN query shows its challenge there and reads the TAN from standard input.
    /// </summary>
    public static class ScrProxyArea
    {
        private class ConsoleHost : IDDNetScrHost
        {
            public void ActionStarted(string segmentType)
            {
                Console.Error.WriteLine("action " + segmentType);
            }

            public string QueryForTan(string contact, string challengeResponseData, string twoStepProcedureData, string segment)
            {
                var challenge = new XmlDocument();
                challenge.LoadXml(challengeResponseData);
                Console.Error.WriteLine("TAN? " + challenge.SelectSingleNode("//Challenge").InnerText);
                return Console.ReadLine();
            }
        }

        public static unsafe int Run(string[] args)
        {
            AssemblyResolveMyFolder.Attach();
            IntPtr native = Marshal.AllocHGlobal(sizeof(CDDNetScreenScrapingProxy));
            *(CDDNetScreenScrapingProxy*)native = new CDDNetScreenScrapingProxy(new ConsoleHost());
            int i = 0;
            try
            {
                using (var proxy = new BacNetModuleProxy((CDDNetScreenScrapingProxy*)native))
                {
                    for (; i < args.Length && args[i].Contains("=") && !File.Exists(args[i]); i++)
                        proxy.SetBankingOptions(args[i].Substring(0, args[i].IndexOf('=')), args[i].Substring(args[i].IndexOf('=') + 1));
                    if (i >= args.Length)
                    {
                        Console.Error.WriteLine("usage: Host.exe scrproxy [option=value ...] <accountInfo.xml> [request.xml ...]");
                        return 2;
                    }
                    string accountInfo = File.ReadAllText(args[i]);
                    var info = new XmlDocument();
                    try
                    {
                        info.LoadXml(accountInfo);
                    }
                    catch (XmlException e)
                    {
                        Console.WriteLine(e.GetType().Name + ": " + e.Message);
                        return 1;
                    }
                    bool found = false;
                    Console.WriteLine(proxy.GetBankInformation(info.SelectSingleNode("//FI").InnerText, ref found));
                    try
                    {
                        Console.WriteLine(proxy.SignOnDialog(IntPtr.Zero, accountInfo));
                    }
                    catch (Exception e)
                    {
                        // A refused sign-on that the proxy throws (e.g. a scraper's "Login error") is printed as a request's error.
                        Console.WriteLine(e.GetType().Name + ": " + e.Message);
                        return 1;
                    }
                    for (i++; i < args.Length; i++)
                    {
                        try
                        {
                            Console.WriteLine(proxy.ExecuteDialog(File.ReadAllText(args[i])));
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.GetType().Name + ": " + e.Message);
                        }
                    }
                    Console.WriteLine(proxy.SignOffDialog());
                }
            }
            finally
            {
                ((CDDNetScreenScrapingProxy*)native)->Release();
                Marshal.FreeHGlobal(native);
                AssemblyResolveMyFolder.Detach();
            }
            return 0;
        }
    }
}
