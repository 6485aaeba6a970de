using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxLxHtmlCtl;
using Lannetra.Components.Registration;

namespace Host
{
    /// <summary>
    /// Host.exe registration ...: the native product's part for the registration wizard (087/088).
    ///   server [port]                                 runs the registration server's stand-in (stubs/RegistrationServer; port 18743,
    ///                                                 which the appSettings key "RegistrationHostServer" gives the wizard) until
    ///                                                 standard input ends
    ///   wizard &lt;folder&gt; [field=value ...] [-- id ...]  starts the wizard (StartRegistration) for the product, its registration
    ///                                                 status kept in the folder, prints its outcome and the status saved; as the
    ///                                                 user, it types the fields into the pages' forms and clicks the elements of
    ///                                                 the ids in turn (default: the way through the online pages:
    ///                                                 idStart idSubmit idRegister idClose), and answers the wizard's question to
    ///                                                 quit with Yes
    /// </summary>
    public static class RegistrationArea
    {
        public static int Run(string[] args)
        {
            if (args.Length >= 1 && args.Length <= 2 && args[0] == "server")
            {
                using (var server = new Stubs.RegistrationServer.RegistrationServer(args.Length > 1 ? int.Parse(args[1]) : 18743))
                {
                    Console.WriteLine("registration server: " + server.BaseAddress);
                    while (Console.ReadLine() != null)
                    {
                    }
                }
                return 0;
            }

            if (args.Length >= 2 && args[0] == "wizard")
            {
                string[] rest = args.Skip(2).ToArray();
                int separator = Array.IndexOf(rest, "--");
                Dictionary<string, string> fields = (separator < 0 ? rest : rest.Take(separator)).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]);
                var ids = new Queue<string>(separator < 0 ? new[] { "idStart", "idSubmit", "idRegister", "idClose" } : rest.Skip(separator + 1));
                using (var wizard = new RegistrationWizard
                {
                    ProductName = "Buchhaltung", MaterialNumber = "123456789", Variant = "Standard", Version = "2026",
                    SerialNumber = "1111-2222-3333", ProductXmlDirectoryPath = args[1], InstallDate = DateTime.Today,
                })
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (sender, e) => Act(ids, fields);
                    timer.Start();
                    RegistrationResult result = wizard.StartRegistration();
                    Console.WriteLine("outcome: " + result);
                    Console.WriteLine("registered: " + (wizard.IsRegistered() ? "yes" : "no"));
                }
                return 0;
            }

            Console.Error.WriteLine("usage: Host.exe registration server [port] | wizard <folder> [field=value ...] [-- id ...]");
            return 2;
        }

        private static int _idle;

        /// <summary>
        /// One step of the user: Yes to the wizard's question, else the next id's element of the page is clicked, after
        /// the page's form fields were typed in. A page without it waits (the wizard closes after 30 s without a step).
        /// </summary>
        private static void Act(Queue<string> ids, Dictionary<string, string> fields)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form == null)
                return;
            Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
            if (yes != null)
            {
                yes.PerformClick();
                return;
            }
            AxLxHtmlControl page = form.Controls.OfType<AxLxHtmlControl>().FirstOrDefault();
            var element = page != null && ids.Count > 0 ? (mshtml.IHTMLElement)page.get_HtmlElementEx(string.Empty, ids.Peek()) : null;
            if (element != null)
            {
                foreach (KeyValuePair<string, string> field in fields)
                    ((mshtml.IHTMLElement)page.get_HtmlElementEx(string.Empty, field.Key))?.setAttribute("value", field.Value);
                Console.WriteLine("click " + ids.Dequeue() + " on " + ((mshtml.HTMLDocument)page.get_HtmlDocumentEx(string.Empty)).title);
                _idle = 0;
                form.BeginInvoke((Action)element.click);
            }
            else if (page != null && ++_idle == 150)
            {
                form.BeginInvoke((Action)form.Close);
            }
        }
    }
}
