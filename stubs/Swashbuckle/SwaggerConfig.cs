// Stand-in for Swashbuckle 5 (Swashbuckle.Core, not served): EnableSwagger serves the Swagger 2.0
// description of the Web API, built from its ApiExplorer, at swagger/docs/{apiVersion};
// EnableSwaggerUi serves a plain page listing the operations at swagger/ui/index.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var docsConfig = new SwaggerDocsConfig();
            configure(docsConfig);
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerDocsHandler(httpConfig, docsConfig));
            return new SwaggerEnabledConfiguration(httpConfig, docsConfig);
        }
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration _httpConfig;
        private readonly SwaggerDocsConfig _docsConfig;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            _httpConfig = httpConfig;
            _docsConfig = docsConfig;
        }

        public void EnableSwaggerUi()
        {
            _httpConfig.Routes.MapHttpRoute("swagger_ui", "swagger/ui/{*assetPath}", null, null, new SwaggerUiHandler(_httpConfig, _docsConfig));
        }
    }

    public class InfoBuilder
    {
        internal string Version;
        internal string Title;
        internal string DescriptionText;

        public InfoBuilder Description(string description)
        {
            DescriptionText = description;
            return this;
        }
    }

    public class BasicAuthSchemeBuilder
    {
        internal string DescriptionText;

        public BasicAuthSchemeBuilder Description(string description)
        {
            DescriptionText = description;
            return this;
        }
    }

    public class SwaggerDocsConfig
    {
        internal readonly InfoBuilder Info = new InfoBuilder();
        internal readonly Dictionary<string, BasicAuthSchemeBuilder> BasicAuthSchemes = new Dictionary<string, BasicAuthSchemeBuilder>();
        internal readonly List<IOperationFilter> OperationFilters = new List<IOperationFilter>();
        internal readonly List<string> XmlCommentsPaths = new List<string>();
        internal bool Pretty;

        public InfoBuilder SingleApiVersion(string version, string title)
        {
            Info.Version = version;
            Info.Title = title;
            return Info;
        }

        public void PrettyPrint()
        {
            Pretty = true;
        }

        public BasicAuthSchemeBuilder BasicAuth(string name)
        {
            var scheme = new BasicAuthSchemeBuilder();
            BasicAuthSchemes[name] = scheme;
            return scheme;
        }

        public void OperationFilter<TFilter>() where TFilter : IOperationFilter, new()
        {
            OperationFilters.Add(new TFilter());
        }

        public void IncludeXmlComments(string xmlCommentsPath)
        {
            XmlCommentsPaths.Add(xmlCommentsPath);
        }

        /// <summary>
        /// The Swagger 2.0 document of all operations the ApiExplorer finds.
        /// </summary>
        internal object BuildDocument(HttpConfiguration httpConfig, HttpRequestMessage request)
        {
            var paths = new SortedDictionary<string, Dictionary<string, Operation>>();
            var schemaRegistry = new SchemaRegistry();
            foreach (ApiDescription api in httpConfig.Services.GetApiExplorer().ApiDescriptions)
            {
                string path = "/" + api.RelativePath.Split('?')[0];
                var attribute = api.ActionDescriptor.GetCustomAttributes<SwaggerOperationAttribute>().FirstOrDefault();
                var operation = new Operation
                {
                    tags = new List<string> { api.ActionDescriptor.ControllerDescriptor.ControllerName },
                    operationId = attribute != null && attribute.OperationId != null ? attribute.OperationId : api.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + api.ActionDescriptor.ActionName,
                    summary = api.Documentation,
                    parameters = api.ParameterDescriptions.Select(p => new Parameter
                    {
                        name = p.Name,
                        @in = p.Source == ApiParameterSource.FromBody ? "body" : path.Contains("{" + p.Name + "}") ? "path" : "query",
                        required = !p.ParameterDescriptor.IsOptional,
                        type = p.ParameterDescriptor.ParameterType.Name,
                    }).ToList(),
                    responses = new Dictionary<string, Response> { { "200", new Response { description = "OK" } } },
                };
                foreach (IOperationFilter filter in OperationFilters)
                {
                    filter.Apply(operation, schemaRegistry, api);
                }

                Dictionary<string, Operation> operations;
                if (!paths.TryGetValue(path, out operations))
                {
                    paths[path] = operations = new Dictionary<string, Operation>();
                }
                operations[api.HttpMethod.Method.ToLowerInvariant()] = operation;
            }

            return new
            {
                swagger = "2.0",
                info = new { version = Info.Version, title = Info.Title, description = Info.DescriptionText },
                host = request.RequestUri.Authority,
                basePath = "/",
                schemes = new[] { request.RequestUri.Scheme },
                paths,
                securityDefinitions = BasicAuthSchemes.ToDictionary(s => s.Key, s => new { type = "basic", description = s.Value.DescriptionText }),
            };
        }
    }

    internal class SwaggerDocsHandler : HttpMessageHandler
    {
        private readonly HttpConfiguration _httpConfig;
        private readonly SwaggerDocsConfig _docsConfig;

        internal SwaggerDocsHandler(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            _httpConfig = httpConfig;
            _docsConfig = docsConfig;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            string json = JsonConvert.SerializeObject(_docsConfig.BuildDocument(_httpConfig, request),
                new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, Formatting = _docsConfig.Pretty ? Formatting.Indented : Formatting.None });
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(json, Encoding.UTF8, "application/json") });
        }
    }

    internal class SwaggerUiHandler : HttpMessageHandler
    {
        private readonly HttpConfiguration _httpConfig;
        private readonly SwaggerDocsConfig _docsConfig;

        internal SwaggerUiHandler(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            _httpConfig = httpConfig;
            _docsConfig = docsConfig;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var html = new StringBuilder("<html><head><title>").Append(WebUtility.HtmlEncode(_docsConfig.Info.Title)).Append("</title></head><body><h1>")
                .Append(WebUtility.HtmlEncode(_docsConfig.Info.Title)).Append("</h1><ul>");
            foreach (ApiDescription api in _httpConfig.Services.GetApiExplorer().ApiDescriptions)
            {
                html.Append("<li>").Append(api.HttpMethod.Method).Append(" /").Append(WebUtility.HtmlEncode(api.RelativePath)).Append("</li>");
            }
            html.Append("</ul><p><a href=\"../docs/").Append(_docsConfig.Info.Version).Append("\">Swagger</a></p></body></html>");
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(html.ToString(), Encoding.UTF8, "text/html") });
        }
    }
}
