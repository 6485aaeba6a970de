// Part of the service-cloud server stand-in: the platform's online-backup facade. It names the backup account
// of a session: the e-mail address of the user the session belongs to (none for a session of the product's
// certificate alone), and none unless the online backup was ordered (billing: only the stand-in's Subscribe).
using System.Linq;
using System.Xml.Linq;

namespace CloudServer
{
    internal static class GalraliaFacade
    {
        public const string Path = "GalraliaFacadeService/GalraliaFacade";
        private const string Namespace = "http://web.ecrm.atlantik.haufetallatix.com/";

        public static XElement GetAccountInfo(XElement call, System.Func<string, string> emailOfSession, bool ordered)
        {
            XNamespace ns = Namespace;
            string token = (string)call.Elements().First(e => e.Name.LocalName == "ssoToken");
            string email = emailOfSession(token);
            var response = new XElement(ns + "getAccountInfoResponse");
            if (email != null && ordered)
            {
                response.Add(new XElement("return", new XElement("account", email), new XElement("level", "BASIC")));
            }
            return response;
        }
    }
}
