// Stand-in for the securities portal ebanking.telrotia.de (scraper SolleBex, 015): one WebForms page whose postbacks
// (__EVENTTARGET) log in with account number and PIN, show the depot overview (owner, one section per position) and log out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class DepotPosition
    {
        public string Isin;
        public string Name;
        public decimal Quantity;
        public DateTime LastBooking;
        public decimal Value;
        public decimal InitialPrice;
        public decimal Price;
    }

    public class SolleBexSite : ISite
    {
        private const string Page = "telrotia/WebsiteCustomer";
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public string Login = "1234567";
        public string Pin = "87654321";
        public string Owner = "Erika Mustermann";
        public readonly List<DepotPosition> Positions = new List<DepotPosition>();
        public int LogOuts;

        /// <summary>Depot 1234567 (PIN 87654321) with two positions.</summary>
        public SolleBexSite()
        {
            Positions.Add(new DepotPosition { Isin = "DE0008474503", Name = "DekaFonds CF", Quantity = 12.5m, LastBooking = new DateTime(2026, 11, 30), Value = 1234.56m, InitialPrice = 90m, Price = 98.76m });
            Positions.Add(new DepotPosition { Isin = "LU0048578792", Name = "Fidelity European Growth", Quantity = 40m, LastBooking = new DateTime(2026, 12, 1), Value = 800m, InitialPrice = 18.5m, Price = 20m });
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "ebanking.telrotia.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            if (request.Path != Page)
                return SiteResponse.NotFound();
            string target;
            request.Form.TryGetValue("__EVENTTARGET", out target);
            bool loggedIn = request.Session.ContainsKey("login");
            if (target == "login")
            {
                string login, pin;
                request.Form.TryGetValue("usrnum", out login);
                request.Form.TryGetValue("pin", out pin);
                if (login != Login || pin != Pin)
                    return Form(LoginFields + "<p class='sp_error'>Anmeldung fehlgeschlagen.</p>");
                request.Session["login"] = login;
                loggedIn = true;
            }
            else if (target == "logout" && loggedIn)
            {
                request.Session.Remove("login");
                LogOuts++;
                return Form(LoginFields);
            }
            if (!loggedIn)
                return Form(LoginFields);
            StringBuilder body = new StringBuilder("<span id='telrotia_userInformation'> " + WebSiteServer.Escape(Owner) + " </span>");
            foreach (DepotPosition p in Positions)
                body.AppendFormat(German, "<section class='investmentInformation'><h2>Depot Nr. {0} {1}</h2><table><tbody><tr><td>{2}</td><td>{3:N3}</td>" +
                    "<td>{4:dd.MM.yyyy}</td><td>{5:N2}</td><td>EUR</td><td>{6:N2}</td><td>{7:N2}</td></tr></tbody></table></section>",
                    Login, WebSiteServer.Escape(p.Name), p.Isin, p.Quantity, p.LastBooking, p.Value, p.InitialPrice, p.Price);
            body.Append("<a id='telrotia_navigation_10' href='#' onclick=\"__doPostBack('logout','')\">Abmelden</a>");
            return Form(body.ToString());
        }

        private const string LoginFields = "<input id='telrotia_usrnum-1n' name='usrnum'/><input id='telrotia_pin-1n' name='pin' type='password'/>" +
            "<a id='telrotia_action_login' href='#' onclick=\"__doPostBack('login','')\">Anmelden</a>";

        private static SiteResponse Form(string content)
        {
            return SiteResponse.Html("<html><body><form id='telrotia_formular' action='WebsiteCustomer' method='post'>" +
                "<input type='hidden' id='telrotia_wf_event_target' name='__EVENTTARGET'/><input type='hidden' id='telrotia_wf_event_argument' name='__EVENTARGUMENT'/>" +
                content + "</form></body></html>");
        }
    }
}
