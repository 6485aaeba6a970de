// Stand-in for the Flying Blue member site (secure.flyingblue.com log-in, www.flyingblue.com profile and miles
// statement). Members and their miles bookings are its own small data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class FlyingBlueSite : ISite
    {
        public class Booking
        {
            public DateTime Date;
            public string Description;
            public string Comment;
            public int Miles;
        }

        public class Member
        {
            public string Password;
            public List<Booking> Bookings = new List<Booking>();
        }

        /// <summary>The members by card number.</summary>
        public readonly Dictionary<string, Member> Members = new Dictionary<string, Member>();

        /// <summary>A site with one member, card 1234567890 (password 654321), and two miles bookings.</summary>
        public FlyingBlueSite()
        {
            Member member = new Member { Password = "654321" };
            member.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-10), Description = "Flight AF1234 Paris", Comment = "Miles earned", Miles = 2500 });
            member.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-30), Description = "Hotel partner", Comment = "Partner miles", Miles = 800 });
            Members["1234567890"] = member;
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "secure.flyingblue.com", "www.flyingblue.com" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string card;
            request.Session.TryGetValue("card", out card);
            Member member = card == null ? null : Members[card];
            switch (request.Path)
            {
                case "login":
                    // The page's script writes the nonce field as escaped markup.
                    request.Session["nonce"] = Guid.NewGuid().ToString("N");
                    return SiteResponse.Html("<html><head><script>var nonceField = '\\x3c input type=\\x27hidden\\x27 name=\\x27csrfNonce\\x27 value=\\x27 " +
                        request.Session["nonce"] + " \\x27/\\x3e';</script></head><body><h1>Log in</h1><form id=\"loginForm\" action=\"authenticate\" method=\"post\">\n" +
                        "<input id=\"username\" name=\"username\" value=\"\"/>\n<input id=\"password\" name=\"password\" type=\"password\" value=\"\"/>\n" +
                        "<input type=\"hidden\" name=\"state\" value=\"login\"/>\n</form></body></html>");
                case "authenticate":
                    string name, password, state, nonce, issued;
                    request.Form.TryGetValue("username", out name);
                    request.Form.TryGetValue("password", out password);
                    request.Form.TryGetValue("state", out state);
                    request.Form.TryGetValue("csrfNonce", out nonce);
                    request.Session.TryGetValue("nonce", out issued);
                    if (name == null || !Members.TryGetValue(name, out member) || member.Password != password || state != "login" ||
                        issued == null || nonce != issued)
                        return SiteResponse.Json("{\"status\":\"FAILED\"}");
                    request.Session["card"] = name;
                    return SiteResponse.Json("{\"status\":\"SUCCESS\"}");
                case "leisure/myprofile":
                    if (member == null)
                        return SiteResponse.Html("<html><body>Please log in</body></html>");
                    return SiteResponse.Html("<html><body><p>Card number " + card + "</p><p class=\"flb-text flb-text--1 flb-my-profile__account-value\">" +
                        member.Bookings.Sum(b => b.Miles).ToString("#,0", CultureInfo.GetCultureInfo("de-DE")) + " Miles</p></body></html>");
                case "profile/transactions":
                    if (member == null)
                        return SiteResponse.Html("");
                    if (!request.Query.ContainsKey("fragment"))
                        return SiteResponse.Html("<html><body><div id=\"transactions\"></div></body></html>");
                    return Statement(member, request);
            }
            return SiteResponse.NotFound();
        }

        private static SiteResponse Statement(Member member, SiteRequest request)
        {
            DateTime from = DateTime.ParseExact(request.Query["from"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            DateTime to = DateTime.ParseExact(request.Query["to"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            StringBuilder rows = new StringBuilder();
            foreach (Booking b in member.Bookings.Where(b => b.Date >= from && b.Date <= to).OrderByDescending(b => b.Date))
                rows.Append("<tr class=\"table-row\"><td class=\"cls_description\">").Append(WebSiteServer.Escape(b.Description)).Append('\n')
                    .Append(WebSiteServer.Escape(b.Comment)).Append("</td><td class=\"cls_amount\">").Append(b.Miles.ToString(CultureInfo.InvariantCulture))
                    .Append(" Miles</td></tr>");
            if (rows.Length == 0)
                rows.Append("<tr class=\"cls_not_found\"><td>No transactions found</td></tr>");
            return SiteResponse.Html("<html><body><table>" + rows + "</table></body></html>");
        }
    }
}
