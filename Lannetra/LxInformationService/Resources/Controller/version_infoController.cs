/*
 * Reports the version of the assembly that holds this controller on HTTP GET, both as the full
 * version string and as a major.minor short form.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.Web.Http;
using Lannetra.LxInformationService.Resources.Representation;
using Swashbuckle.Swagger.Annotations;

namespace Lannetra.LxInformationService.Resources.Controller
{
    public class version_infoController : ApiController
    {
        [HttpGet]
        [SwaggerOperation("Basic Entry Point")]
        public VersionRepresentation Get()
        {
            var rep = new VersionRepresentation(
                )
            {
                version = GetType().Assembly.GetName().Version.ToString(),
                short_version = GetType().Assembly.GetName().Version.Major + "." + GetType().Assembly.GetName().Version.Minor
            };
           
            return rep;
        }



    }
}
