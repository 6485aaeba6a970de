// Stand-in for the DeutschlandCard member site (meine.deutschlandcard.de): log-in (answered as JSON), the points
// overview, log-out, and the bookings of a period as JSON. Members and bookings are its own small data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class DeutschlandCardSite : ISite
    {
        public class Booking
        {
            public DateTime Date;
            public string Text;
            public string Card;
            public int Points;
        }

        public class Member
        {
            public string Password;
            public List<Booking> Bookings = new List<Booking>();

            public int Points
            {
                get { return Bookings.Sum(b => b.Points); }
            }
        }

        /// <summary>The members by user name.</summary>
        public readonly Dictionary<string, Member> Members = new Dictionary<string, Member>();

        /// <summary>A site with one member "kunde@example.org" (password 12345678) and three bookings of the last weeks.</summary>
        public DeutschlandCardSite()
        {
            Member member = new Member { Password = "12345678" };
            member.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-5), Text = "Einkauf Markt", Card = "Karte 0815", Points = 120 });
            member.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-20), Text = "Tanken", Card = "Karte 0815", Points = 45 });
            member.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-40), Text = "Prämie eingelöst", Card = "Karte 0815", Points = -100 });
            member.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-400), Text = "Startguthaben", Card = "Karte 0815", Points = 1200 });
            Members["kunde@example.org"] = member;
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "meine.deutschlandcard.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string user;
            request.Session.TryGetValue("user", out user);
            Member member = user == null ? null : Members[user];
            switch (request.Path)
            {
                case "sammelkarte/login.html":
                    if (request.Method == "POST")
                        return LogIn(request);
                    return SiteResponse.Html("<html><body>" + (member != null ? "<a class='logout' href='logout.html'>Abmelden</a>" :
                        "<form id='form-login' action='login.html' method='post'><input id='username' name='username' value=''/>" +
                        "<input id='loginPassword' name='password' type='password' value=''/><button type='submit' name='login' value='1'>Anmelden</button></form>") +
                        "</body></html>");
                case "sammelkarte/uebersicht.html":
                    if (member == null)
                        return SiteResponse.Html("<html><body><a id='hrefneu_anmeldung2_hide' href='login.html'>Anmelden</a></body></html>");
                    return SiteResponse.Html("<html><head><meta http-equiv='refresh' content='1800; url=logout.html'/></head><body>" +
                        "<span class='total-points'>" + member.Points.ToString("#,0", CultureInfo.GetCultureInfo("de-DE")) + " Punkte</span></body></html>");
                case "sammelkarte/logout.html":
                    request.Session.Remove("user");
                    return SiteResponse.Html("<html><body>Abgemeldet</body></html>");
                case "statistik/laden.html":
                    return SiteResponse.Html("<html><body>" + (member == null ? "Bitte anmelden" : "Statistik") + "</body></html>");
                case "statistik/meine_umsaetze.html":
                    return member == null ? SiteResponse.Json("") : Bookings(member, request);
            }
            return SiteResponse.NotFound();
        }

        private SiteResponse LogIn(SiteRequest request)
        {
            string name, password;
            request.Form.TryGetValue("username", out name);
            request.Form.TryGetValue("password", out password);
            Member member;
            if (name == null || !Members.TryGetValue(name, out member) || member.Password != password)
                return SiteResponse.Json("{\"success\":false,\"errormsg\":\"Kartennummer/E-Mail oder Passwort ist falsch.\"}");
            request.Session["user"] = name;
            return SiteResponse.Json("{\"success\":true}");
        }

        /// <summary>
        /// The bookings from the date "von" (yyyy-MM-dd; when empty, from a month before) up to the date "langname-von"
        /// (dd.MM.yyyy), grouped by day (id MM-dd).
        /// </summary>
        private static SiteResponse Bookings(Member member, SiteRequest request)
        {
            DateTime until = DateTime.ParseExact(request.Query["langname-von"], "dd.MM.yyyy", CultureInfo.InvariantCulture);
            string von;
            DateTime from = request.Query.TryGetValue("von", out von) && !string.IsNullOrEmpty(von)
                ? DateTime.ParseExact(von, "yyyy-MM-dd", CultureInfo.InvariantCulture) : until.AddMonths(-1);
            StringBuilder json = new StringBuilder("{\"aktionen\":[{\"buchungen\":[[");
            bool first = true;
            foreach (IGrouping<DateTime, Booking> day in member.Bookings.Where(b => b.Date >= from && b.Date < until)
                                                                       .OrderByDescending(b => b.Date).GroupBy(b => b.Date))
            {
                json.Append(first ? "" : ",").Append("{\"id\":\"").Append(day.Key.ToString("MM-dd", CultureInfo.InvariantCulture)).Append("\",\"transaktionen\":[");
                json.Append(string.Join(",", day.Select(b => string.Format(CultureInfo.InvariantCulture,
                    "{{\"datum\":\"{0:dd.MM.yyyy}\",\"kartenzeichnung\":\"{1}\",\"punkte\":\"\\\"{2}\\\"\",\"buchungstext\":\"{3}\"}}", b.Date, b.Card, b.Points, b.Text))));
                json.Append("]}");
                first = false;
            }
            return SiteResponse.Json(json.Append("]]}]}").ToString());
        }
    }
}
