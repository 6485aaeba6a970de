using System;

namespace Lannetra.Components.Registration.Model
{
    using System.Collections.Specialized;

    /// <summary>
    /// Parser for http urls.
    /// </summary>
    internal class HttpParser
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="HttpParser"/> class from being created.
        /// </summary>
        private HttpParser()
        {
        }

        /// <summary>
        /// Parses the querystring.
        /// </summary>
        /// <param name="queryString">The querystring.</param>
        /// <returns>a <see cref="NameValueCollection"/> with keys and associating values declared in the querystring</returns>
        public static UrlNameValueCollection ParseQueryString(string queryString)
        {
            // An empty or whitespace-only input returns an empty collection rather than null.
            var returnValue = new UrlNameValueCollection();

            if (string.IsNullOrWhiteSpace(queryString))
            {
                return returnValue;
            }

            // Everything up to and including the first '?' is dropped, so a full URL and a bare
            // query string parse alike.
            if (queryString.Contains("?"))
            {
                queryString = queryString.Substring(queryString.IndexOf('?') + 1);
            }

            foreach (var pair in queryString.Split('&'))
            {
                var keyValue = pair.Split('=');
                // A segment with more than one '=' splits into three or more parts and is skipped,
                // so "a=b=c" adds nothing.
                if (keyValue.Length == 2)
                {
                    string key = keyValue[0].Trim();
                    string value = keyValue[1].Trim();
                    // Only '+' becomes a space; percent escapes such as "%20" are kept as they
                    // are.
                    value = value.Replace('+', ' '); // remove plus character as not necessary in querystrings
                    returnValue.Add(key, value);
                }

                // A bare key such as "flag" gets an empty value. An empty segment from "&&" or a
                // trailing '&' adds an empty key.
                if (keyValue.Length == 1)
                {
                    string key = keyValue[0].Trim();
                    string value = string.Empty;
                    returnValue.Add(key, value);                    
                }
            }

            return returnValue;
        }
    }
}
