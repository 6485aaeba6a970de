/*
 * Serves the list of known applications on HTTP GET. The list comes from the shared
 * ApplicationNameData singleton and is wrapped in a paged list representation.
 */
using System.Net.Http;
using System.Web.Http;
using Lannetra.LxInformationService.Resources.Data;
using Lannetra.LxInformationService.Resources.Helper;
using Lannetra.LxInformationService.Resources.Representation;
using Valvavel.Core.Diagnostics.Logging;
using Swashbuckle.Swagger.Annotations;

namespace Lannetra.LxInformationService.Resources.Controller
{
    public class applicationsController : ApiController
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        [HttpGet]
        [SwaggerOperation("Get all applications")]
        public ApplicationListRepresentation Get()
        {
            ValvavelLogger.Debug("ApplicationsController get");
            // SetEasyArchiveFlag is called on the shared helper before the list is read, so it
            // runs on every request.
            PropertyStoreHelper.Instance.SetEasyArchiveFlag();

            var applications = ApplicationNameData.Instance.ApplicationList();
            var skip = 10;
            var query = "";
            var currentUriWithoutQuery = "";
            // The whole list goes in with its count as the total, plus the literals 1 and 0 and
            // skip = 10; the empty query and base URI feed the anonymous link values.
            var repr = new ApplicationListRepresentation(applications, applications.Count, 1, 0, skip,
                LinkTemplate.Company.companies, new {currentUriWithoutQuery, query, skip});
            return repr;
        }
    }
}
