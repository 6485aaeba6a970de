/*
 * Swashbuckle operation filter that marks every documented operation as requiring the "basic"
 * security scheme.
 */
using Swashbuckle.Swagger;
using System.Collections.Generic;
using System.Web.Http.Description;

namespace Lannetra.LxInformationService.Resources
{
    public class ApplyBasicAuth : IOperationFilter
    {
        public string Name { get; private set; }

        public ApplyBasicAuth()
        {
            Name = "basic";
        }

        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            Dictionary <string, IEnumerable<string>> tmp = new Dictionary<string, IEnumerable<string>>();
            tmp.Add(this.Name, new List<string>());

            // Replaces any existing security list with one requirement: the key names the scheme,
            // and the empty list means no scopes, as Swagger 2.0 basic schemes take none.
            operation.security = new[] { tmp };
        }
    }
}
