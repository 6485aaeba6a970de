using System;
using System.Security.Authentication;
using System.Web.Http;
using Lannetra.LxInformationService.Resources;
using Valvavel.Core.Diagnostics.Logging;
using Microsoft.Owin.Logging;
using Owin;
using Swashbuckle.Application;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Lannetra.LxInformationService.Resources.Controller;
using System.IO;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.Results;
using System.Web.Http.Routing;
using System.Web.Http.Tracing;
using WebApi.Hal;

namespace Lannetra.LxInformationService
{
    public class Startup45
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        public void Configuration(IAppBuilder app)
        {

            var config = new HttpConfiguration();
            
           
            config.EnableSwagger(c =>
            {
                c.SingleApiVersion("1.0.0", "Tallatix Infoservice").Description("Infoservice for desktop applications running locally");
                c.PrettyPrint();
                c.BasicAuth("basic")
                    .Description("HTTP Authentication Method");
                c.OperationFilter<ApplyBasicAuth>();
                if (GetXmlCommentsPathExists())
                {
                    c.IncludeXmlComments(GetXmlCommentsPath());
                }


            }).EnableSwaggerUi();


            // Only GET requests match this route, and only this route takes three segments, with
            // application and id optional and the action fixed to Get; for example GET
            // /users/app1/5 gives controller users, application app1 and id 5.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "{controller}/{application}/{id}",
                defaults: new { id = RouteParameter.Optional, application = RouteParameter.Optional, action = "Get" },
                constraints: new { httpMethod = new HttpMethodConstraint(HttpMethod.Get) }
                );

            // Routes are tried in order and each verb's constraint rejects other methods, so a
            // DELETE to /users/5 skips the GET route and reaches the Delete action with id 5. Here
            // application is left to its optional default, since the template has no slot for it.
            config.Routes.MapHttpRoute(
                name: "Delete_Api",
                routeTemplate: "{controller}/{id}",
                defaults: new { id = RouteParameter.Optional, application = RouteParameter.Optional, action = "Delete" },
                constraints: new { httpMethod = new HttpMethodConstraint(HttpMethod.Delete) }
            );
            config.Routes.MapHttpRoute(
                name: "Put_Api",
                routeTemplate: "{controller}/{id}",
                defaults: new { id = RouteParameter.Optional, application = RouteParameter.Optional, action = "Put" },
                constraints: new { httpMethod = new HttpMethodConstraint(HttpMethod.Put) }
            );
            config.Routes.MapHttpRoute(
                name: "Post_Api",
                routeTemplate: "{controller}/{id}",
                defaults: new { id = RouteParameter.Optional, application = RouteParameter.Optional, action = "Post" },
                constraints: new { httpMethod = new HttpMethodConstraint(HttpMethod.Post) }
            );

            // Sets the OWIN-level logger factory, which is separate from the Web API trace writer
            // replaced below.
            app.SetLoggerFactory(new MyLoggerFactory());
            // Appended after the default formatters, so content negotiation picks it only when its
            // media types match the request.
            config.Formatters.Add(new JsonHalMediaTypeFormatter());
            config.Services.Replace(typeof(ITraceWriter), new ValvavelLoggerTraceWriter(false));
            // Error responses carry exception details whether or not the request comes from the
            // local machine.
            config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;

            // Properties whose value is null are left out of JSON responses instead of being
            // written as null.
            config.Formatters.JsonFormatter.SerializerSettings.NullValueHandling =
                Newtonsoft.Json.NullValueHandling.Ignore;
            config.Formatters.JsonFormatter.SerializerSettings.ContractResolver =
                new LowerCaseDelimitedPropertyNamesContractResovler('_');
            // Global filters and message handlers apply to every routed request; message handlers
            // run before routing, so they act ahead of the filter.
            config.Filters.Add(new TallatixUserValidator());
            config.MessageHandlers.Add(new MessageHandlerOnlyLocal());

            
            // Add rather than Replace keeps any exception loggers already registered, so this one
            // runs alongside them.
            config.Services.Add(typeof(IExceptionLogger), new ValvavelLogExceptionLogger());
            // Attached last, once routes, formatters, filters and services are all set on the
            // configuration.
            app.UseWebApi(config);

        }

        private static string GetXmlCommentsPath()
        {
            // Climbs three directories above the application base directory; for example a base of
            // C:\svc\bin\Debug\ resolves to
            // C:\XML_DOC\Lannetra.LxInformationService.Resources.XML.
            var path = string.Format("{0}\\..\\..\\..\\XML_DOC\\Lannetra.LxInformationService.Resources.XML",
                AppDomain.CurrentDomain.BaseDirectory);
            // When the file exists, this line logs twice during startup, because both the
            // existence check and the include call build the path.
            ValvavelLogger.Debug("XmlCommentsPath => '{path}'", path);
            return path;
        }

        private static bool GetXmlCommentsPathExists()
        {
           return File.Exists(GetXmlCommentsPath());
        }

    }


    /// <summary>
    /// Writes each unhandled exception's type, message and stack trace to the Valvavel log at error
    /// level.
    /// </summary>
    internal class ValvavelLogExceptionLogger : ExceptionLogger
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        public override void Log(ExceptionLoggerContext context)
        {
           

            // The exception object is passed to the logger as its own argument as well as being
            // folded into the text, with CR LF before the stack trace.
            ValvavelLogger.Error(context.ExceptionContext.Exception,"Unhandled '"+context.ExceptionContext.Exception.GetType().Name + "' :" +context.ExceptionContext.Exception.Message+"\r\n" + context.ExceptionContext.Exception.StackTrace);
            
        }
    }



}
