/*
 * Builds HAL links for companies, subscriptions, version info and state by appending fixed API
 * paths to a base url kept per group. Each property returns a new Link on every read, so changing
 * a group's url field affects every link made afterwards, including the Href values the
 * representations compute.
 */
namespace Lannetra.LxInformationService.Resources.Representation
{
    using WebApi.Hal;

    public class LinkTemplate
    {
        public static class Company
        {
            /// <summary>
            /// Public and mutable; it is read at each link creation, not cached.
            /// </summary>
            public static string url = "http://localhost";
            public static Link company
            {
                get {
                    // {id} is a template placeholder that CreateLink fills from the id property of
                    // an anonymous object.
                    return new Link("company", url + "api/v1/companies/{id}"); 
                }
            }

            public static Link companies
            {
                get
                {
                    return new Link("companies", url + "api/v1/companies");
                }
            }
        }
        public static class Subscriptions
        {
            public static string url = "http://localhost";
            public static Link subscription
            {
                get
                {
                    return new Link("subscription", url + "api/v1/subscriptions/{id}");
                }
            }

            public static Link subscriptions
            {
                get
                {
                    return new Link("subscriptions", url + "api/v1/subscriptions");
                }
            }
        }

        public static class VersionInfo
        {
            public static string url = "http://localhost";
            public static Link Version
            {
                get
                {
                    return new Link("VersionInfo", url + "api/v1/versioninfo");
                }
            }
        }
        public static class State
        {
            public static string url = "http://localhost";
            public static Link StateLink
            {
                get
                {
                    return new Link("State", url + "api/v1/versioninfo");
                }
            }
        }
    }
}
