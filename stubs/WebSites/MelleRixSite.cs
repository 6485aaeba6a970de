// Stand-in for the securities portal www.albevik.de (scraper MelleRix, 142): the homepage redirects to the log-in page,
// the log-in (user name and password) hands out a user token that every later page wants as its query, the start page
// links the depot list, the depot list links each depot's holdings ("Sammelbestand"), and the log-out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs.WebSites
{
    public class MelleRixSite : ISite
    {
        /// <summary>Where the portal's page layout puts the holdings' rows (the row is the third div of each child).</summary>
        private const string RowsPath = "html/body/div/div[2]/article/div/div[2]/div/div[4]/div/div/div[2]/div[2]/div/div/div[2]/div/div[2]/div[3]/div[2]";
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public string User = "albekunde";
        public string Password = "geheim77";
        public string Owner = "Mustermann";
        public DateTime Date = new DateTime(2026, 12, 15);
        public readonly List<DepotPosition> Positions = new List<DepotPosition>();
        /// <summary>A stock held in several currencies, shown after the positions as one row with a panel heading and a row per currency.</summary>
        public readonly List<CurrencyPosition> PanelPositions = new List<CurrencyPosition>();
        public int LogOuts;

        /// <summary>One depot (number 1 in the list) of user albekunde (password geheim77) with two positions.</summary>
        public MelleRixSite()
        {
            Positions.Add(new DepotPosition { Isin = "DE0008474503", Name = "DekaFonds CF", Quantity = 12.5m, Value = 1234.56m, Price = 98.76m });
            Positions.Add(new DepotPosition { Isin = "LU0048578792", Name = "Fidelity European Growth", Quantity = 40m, Value = 800m, Price = 20m });
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "www.albevik.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            switch (request.Path)
            {
                case "wps/portal/homepage":
                    return new SiteResponse { Status = 302, Location = "https://www.albevik.de/wps/portal/login", Body = "" };
                case "wps/portal/login":
                    request.Session["token"] = Guid.NewGuid().ToString("N");
                    return Page("<div id='login'><form action='/appl/portal/un/banking/Login' method='post'>" +
                        "<input type='text' id='_id1515_username' name='username'/><input type='password' id='_id1515_password' name='password'/></form></div>", request);
                case "appl/portal/un/banking/UserToken":
                    string user, password;
                    request.Form.TryGetValue("username", out user);
                    request.Form.TryGetValue("password", out password);
                    if (user != User || password != Password)
                        return Page("<div class='alert alert-danger'>Benutzername oder Passwort falsch.</div>", request);
                    request.Session["login"] = user;
                    return Page("<p>Angemeldet</p>", request);
            }
            string token;
            if (!request.Session.ContainsKey("login") || !request.Query.TryGetValue("userToken", out token) || token != request.Session["token"])
                return Page("<div class='item wide' id='error'>Sitzung abgelaufen</div>", request);
            switch (request.Path)
            {
                case "wps/PA_InvitationPlatformLD/un/startredirect.do":
                    return Page("<a class='single-account' href='/wps/depots.do'>Depots</a>", request);
                case "wps/depots.do":
                    return Page("<div class='unreg-muenze'><h4><span>Depot</span><strong>" + WebSiteServer.Escape(Owner) + "</strong></h4>" +
                        "<div class='unreg-muenze-currency'> 1 </div></div><p class='sammelbestand-link'><a href='/wps/sammelbestand.do'>Sammelbestand</a></p>", request);
                case "wps/sammelbestand.do":
                    return Holdings(request);
                case "appl/portal/un/banking/Logout":
                    request.Session.Remove("login");
                    LogOuts++;
                    return Page("<p>Abgemeldet</p>", request);
            }
            return SiteResponse.NotFound();
        }

        private SiteResponse Holdings(SiteRequest request)
        {
            StringBuilder rows = new StringBuilder();
            foreach (DepotPosition p in Positions)
                rows.AppendFormat(German, "<div><div></div><div></div><div>" +
                    "<div><div></div><div></div><div><div><div><span>{0}</span></div><div><a href='/kurs.do?ISIN:{1}'>{1}</a></div></div></div></div>" +
                    "<div>{2:N2} EUR</div><div>{3:N2} EUR<br />{4:dd.MM.yyyy}</div><div>{5:N3}</div><div></div><div>+0,00</div></div></div>",
                    WebSiteServer.Escape(p.Name), p.Isin, p.Value, p.Price, Date, p.Quantity);
            if (PanelPositions.Count > 0)
            {
                StringBuilder cells = new StringBuilder();
                foreach (CurrencyPosition p in PanelPositions)
                    cells.AppendFormat(German, "<div><div></div><div></div><div>" +
                        "<div><div></div><div></div><div><div><div>{0}</div><div><a href='/kurs.do?ISIN:{1}'>{1}</a></div></div></div></div>" +
                        "<div><span>{2:N2}</span><span>{6}</span></div><div>{3:N2} {6}</div><div>{5:N3}</div><div><span>{4:dd.MM.yyyy}</span></div></div></div>",
                        WebSiteServer.Escape(p.Name), p.Isin, p.Value, p.Price, Date, p.Quantity, p.Currency);
                rows.Append("<div><div></div><div></div><div><div class='panel-heading'>" + WebSiteServer.Escape(PanelPositions[0].Name) + "</div>" +
                    "<div><div></div><div>" + cells + "</div></div></div></div>");
            }
            string html = rows.ToString();
            // Wraps the rows in the layout's divisions, each step with the siblings before it.
            foreach (string step in RowsPath.Split('/').Skip(2).Reverse())
            {
                Match m = Regex.Match(step, @"^(\w+)(?:\[(\d+)\])?$");
                int before = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) - 1 : 0;
                html = string.Concat(Enumerable.Repeat("<" + m.Groups[1].Value + "></" + m.Groups[1].Value + ">", before)) +
                    "<" + m.Groups[1].Value + ">" + html + "</" + m.Groups[1].Value + ">";
            }
            html += string.Format(German, "<input id='STDDATEHO' value='{0:dd.MM.yyyy}'/><p class='sammelbestand-bemerkung'>Depot</p><p class='sammelbestand-bemerkung'>{1}</p>" +
                "<p class='sammelbestand-bemerkung'>Stand</p><p class='sammelbestand-bemerkung'>Portfolio-Summe in EUR</p><span class='sammelbestand-wert'>{2:N2}</span>",
                Date, WebSiteServer.Escape(Owner), Positions.Sum(p => p.Value));
            return SiteResponse.Html("<html><body>" + html + "</body></html>");
        }

        /// <summary>A position of a stock held in several currencies, in one of them.</summary>
        public class CurrencyPosition : DepotPosition
        {
            public string Currency;
        }

        private static SiteResponse Page(string body, SiteRequest request)
        {
            string token;
            request.Session.TryGetValue("token", out token);
            return SiteResponse.Html("<html><head><script type='text/javascript'>var portal = { UserToken : \"" + token + "\" };</script></head><body>" + body + "</body></html>");
        }
    }
}
