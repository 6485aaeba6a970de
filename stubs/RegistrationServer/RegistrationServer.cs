// Stand-in for the maker's registration (entitlement) service, which the registration wizard (088) opens at its
// "hostServer" (a registration grants the free update): an HTTP server on 127.0.0.1 that serves the steps the wizard's
// code reads, its online start page with the client-data form (posted to the page that the wizard reads the data from),
// the registration page that asks the wizard for its data (regstatus=data_request), and the answer to the product's and
// client's data. It grants nothing: every registration is refused, so the wizard never reaches its success step.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace Stubs.RegistrationServer
{
    public sealed class RegistrationServer : IDisposable
    {
        /// <summary>The client's fields of the form, as the wizard's client model reads them.</summary>
        private static readonly string[] ClientFields = { "clientSalutation", "clientTitle", "clientFirstName", "clientLastName", "clientCompany", "clientIndustry",
            "clientAddress", "clientPostalCode", "clientCity", "clientCountry", "clientTelephone", "clientEmail", "clientSubscription" };

        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        public RegistrationServer(int port)
        {
            Port = port;
            _listener.Prefixes.Add(BaseAddress);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public int Port { get; private set; }

        public string BaseAddress
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string page = Answer(context.Request);
                    if (page == null)
                    {
                        context.Response.StatusCode = 404;
                        continue;
                    }
                    byte[] body = Encoding.UTF8.GetBytes(page);
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("registration stand-in: " + e.Message);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private string Answer(HttpListenerRequest request)
        {
            NameValueCollection query = HttpUtility.ParseQueryString(request.Url.Query);
            switch (request.Url.AbsolutePath)
            {
                case "/download/although/startseite.page":
                    return Page("Kostenloses Update anfordern", "<p>Ihre Daten:</p><form id=\"idClientForm\" method=\"post\" action=\"/service/daten_merken.html\">"
                        + string.Concat(ClientFields.Select(f => "<input type=\"text\" id=\"" + f + "\" name=\"" + f + "\" value=\"\"/>"))
                        + "<input type=\"submit\" id=\"idSubmit\" value=\"Weiter\"/></form>");
                case "/service/daten_merken.html":
                    string post;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        post = reader.ReadToEnd();
                    NameValueCollection client = HttpUtility.ParseQueryString(post);
                    if (string.IsNullOrEmpty(client["clientEmail"]))
                        return Page("Daten fehlen", "<p>Bitte geben Sie Ihre E-Mail-Adresse an.</p><p><a id=\"idBack\" href=\"/download/although/startseite.page\">Zurück</a></p>");
                    return Page("Daten übernommen", "<p>Ihre Daten wurden übernommen.</p><p><a id=\"idRegister\" href=\"/service/registrierung.html?regstatus=data_request\">Registrieren</a></p>");
                case "/service/registrierung.html":
                    if (query["Reg"] == null)
                        return Page("Registrierung", "<p>Die Daten des Produkts werden übertragen.</p>");
                    Console.Error.WriteLine("registration stand-in: refused " + query["Name"] + " " + query["SerialNumber"] + " of " + query["clientEmail"]);
                    return Page("Registrierung abgelehnt", "<p>Die Registrierung von " + WebUtility.HtmlEncode(query["Name"]) + " (Seriennummer "
                        + WebUtility.HtmlEncode(query["SerialNumber"]) + ") wurde abgelehnt: für dieses Produkt wird kein kostenloses Update gewährt.</p>"
                        + "<p><a id=\"idClose\" href=\"?regstatus=close_request\">Schließen</a></p>");
            }
            return null;
        }

        private static string Page(string title, string content)
        {
            return "<html><head><title>" + title + "</title></head><body><div id=\"idDivIdent\" style=\"width:600px;height:400px\"><h1>" + title + "</h1>"
                + content + "</div></body></html>";
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
