using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Sytavan.Edu.Models;

namespace Sytavan.Edu.Repository.Api;

/// <summary>
/// The platform's AI assistant: its configuration and the questions asked of it.
/// </summary>
public class SytavanBotApi
{
    private readonly HttpHelper _http;

    public SytavanBotApi(string baseUrl)
    {
        _http = new HttpHelper(baseUrl);
    }

    public async Task<ServerResponse<SytavanBotConfig>> ConfigAsync()
    {
        return await _http.GetAsync<SytavanBotConfig>("/api/v1/sytavanbot/config/").ConfigureAwait(false);
    }

    /// <summary>
    /// A cancelled request comes back as code 0 with the message "Request was cancelled".
    /// </summary>
    public async Task<ServerResponse<SytavanBotResponse>?> AskSytavanAsync(SytavanBotRequest request, CancellationToken cancellationToken)
    {
        var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");

        return await _http.PostAsync<SytavanBotResponse>("/api/v1/sytavanbot/ask/", content, TimeoutType.Long, cancellationToken).ConfigureAwait(false);
    }
}
