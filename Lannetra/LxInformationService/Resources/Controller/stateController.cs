/*
 * Returns the current application state from the ApplicationStateData singleton on HTTP GET;
 * unlike the company and application controllers, it does not call PropertyStoreHelper first.
 */
using System.Net.Http;
using System.Web.Http;
using Lannetra.LxInformationService.Resources.Data;
using Lannetra.LxInformationService.Resources.Representation;
using Valvavel.Core.Diagnostics.Logging;
using Swashbuckle.Swagger.Annotations;

namespace Lannetra.LxInformationService.Resources.Controller
{
    public class stateController : ApiController
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        [HttpGet]
        [SwaggerOperation("Get application state")]
        public StateRepresentation Get()
        {
            ValvavelLogger.Debug("stateController Get requested");
            return ApplicationStateData.Instance.State;
        }
    }
}
