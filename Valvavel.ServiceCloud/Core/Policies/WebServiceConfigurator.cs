using System;
using System.Net;
using System.Web.Services.Protocols;

namespace Valvavel.ServiceCloud.Core.Policies
{
    /// <summary>
    /// Sets up a platform web-service proxy: the configured proxy server and the session's
    /// single-sign-on token, which travels as the cookie <see cref="SsoTokenCookieName"/>.
    /// </summary>
    public static class WebServiceConfigurator
    {
        public const string SsoTokenCookieName = "ssoToken";

        public static T Configure<T>(T service, IBusinessPlatform businessPlatform) where T : HttpWebClientProtocol
        {
            IWebProxy proxy = Environment.GetConfiguredProxy();
            if (proxy != null)
            {
                service.Proxy = proxy;
            }
            service.CookieContainer = new CookieContainer();
            SessionToken token = businessPlatform == null ? null : businessPlatform.SessionToken;
            if (token != null && !string.IsNullOrEmpty(token.Value) && businessPlatform.BasicCommandUrl != null)
            {
                Uri uri = businessPlatform.BasicCommandUrl;
                service.CookieContainer.Add(new Cookie(SsoTokenCookieName, token.Value, "/", uri.Host));
            }
            return service;
        }
    }
}
