/*
 * Logs each HTTP request that passes through the pipeline with the caller's address, the target
 * URI and the Host header, then forwards it unchanged to the inner handler.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Valvavel.Core.Diagnostics.Logging;
using System.ServiceModel.Channels;

namespace Lannetra.LxInformationService
{
    public class MessageHandlerOnlyLocal : DelegatingHandler
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            ValvavelLogger.Debug($"[MessageHandlerOnlyLocal] Process request: {GetClientIp(request)} => {request.RequestUri} (host={request.Headers.Host})");
            // The inner task is returned without being awaited, so the "Process response" entry is
            // written once forwarding starts, not when the response is ready.
            var task = base.SendAsync(request, cancellationToken);
            ValvavelLogger.Debug("[MessageHandlerOnlyLocal] Process response");
            return task;
        }

        private string GetClientIp(HttpRequestMessage request)
        {
            // Yields null when the hosting layer attached no remote endpoint, and the log then
            // shows an empty address.
            if (request.Properties.ContainsKey(RemoteEndpointMessageProperty.Name))
            {
                return ((RemoteEndpointMessageProperty)request.Properties[RemoteEndpointMessageProperty.Name]).Address;
            }
            return null;
        }
    }
}
