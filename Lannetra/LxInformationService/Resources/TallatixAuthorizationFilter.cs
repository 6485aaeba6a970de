/*
 * Web API authorization attribute that admits a request only when the current ASP.NET user is a
 * CustomPrincipal, logging either outcome at warning level.
 */
using Valvavel.Core.Diagnostics.Logging;

using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace Lannetra.LxInformationService.Resources
{
    public class TallatixAuthorizationFilter : AuthorizeAttribute
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            //CustomPrincipal
            var contx = HttpContext.Current.User as CustomPrincipal;
            // An absent user or any other principal type fails the cast and leads to a refusal.
            if (contx != null)
            {
                ValvavelLogger.Warn("TallatixAuthorizationFilter Autorise:" + contx.UserName);
                return true;
            }
            ValvavelLogger.Warn("TallatixAuthorizationFilter return false");
            return false;
        }
    }
}
