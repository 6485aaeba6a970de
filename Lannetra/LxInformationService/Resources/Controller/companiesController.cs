/*
 * Exposes companies on HTTP GET. One action returns every company as a paged list; the other looks
 * up a single company by application and id. Both read through the CompanyData singleton and call
 * SetEasyArchiveFlag on PropertyStoreHelper first, so the store choice is made outside these
 * controllers.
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
    public class companiesController : ApiController
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Get all informations about all companys
        /// </summary>
        [HttpGet]
        [SwaggerOperation("Get all companies")]
        public CompanyListRepresentation Get()
        {
            ValvavelLogger.Debug("CompaniesController get");
            PropertyStoreHelper.Instance.SetEasyArchiveFlag();

            var companies = CompanyData.Instance.CompanyList();
            var skip = 10;
            var query = "";
            var currentUriWithoutQuery = "";
            // The full list and its count go in with the literals 1 and 0 and skip = 10; query and
            // base URI are empty strings inside the anonymous object used with the link template.
            var repr = new CompanyListRepresentation(companies, companies.Count, 1, 0, skip,
                LinkTemplate.Company.companies, new {currentUriWithoutQuery, query, skip});
            return repr;
        }

        [HttpGet]
        [SwaggerOperation("Get a company")]
        public CompanyRepresentation Get(string application, string id)
        {
            ValvavelLogger.Debug("CompaniesController get id={id}", id);
            PropertyStoreHelper.Instance.SetEasyArchiveFlag();

            // Both arguments are passed through unchanged with no validation here.
            return CompanyData.Instance.Get(application,id);
        }
    }
}
