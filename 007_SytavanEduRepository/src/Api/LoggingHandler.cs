using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Sytavan.Edu.Helper;

namespace Sytavan.Edu.Repository.Api;

/// <summary>
/// Logs each request's method and address, and the status of its response, before handing it on.
/// </summary>
internal class LoggingHandler : DelegatingHandler
{
    public LoggingHandler(HttpMessageHandler innerHandler) : base(innerHandler)
    {
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        Logger.Instance.Debug($"HTTP {request.Method} {request.RequestUri}");

        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        Logger.Instance.Debug($"HTTP {(int)response.StatusCode} {request.Method} {request.RequestUri}");
        return response;
    }
}
