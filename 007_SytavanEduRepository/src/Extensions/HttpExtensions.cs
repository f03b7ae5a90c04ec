/*
 * Adds headers to an HttpClient's default headers, so they apply to every later request on that
 * client: a SytavanWindowsEdu user agent carrying this assembly's version, an Accept-Language
 * taken from PlatformLocal of the current culture, a JSON Accept, and a Token authorization.
 */
using System.Globalization;
using System.Net.Http.Headers;
using System.Reflection;
using LorveRix.Extensions;

namespace Sytavan.Edu.Repository.Extensions;

public static class HttpExtensions
{
    public static void AddPlatformHeaders(this HttpClient httpClient)
    {
        // Custom User-Agent Header
        var customUserAgentHeader = new ProductInfoHeaderValue(new ProductHeaderValue("SytavanWindowsEdu", Assembly.GetExecutingAssembly().GetName().Version.ToString()));
        httpClient.DefaultRequestHeaders.UserAgent.Add(customUserAgentHeader);

        // Custom Accept-Language Header
        var cultureInfo = CultureInfo.CurrentCulture;
        var platformCulture = cultureInfo.PlatformLocal();
        httpClient.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(platformCulture));
        
        // Custom Accept Header
        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        // Authorization
        var token = LorveRix.Helpers.LocalUserSettings.Instance.UserToken;
        // Authorization is assigned rather than added, so it is left untouched when no stored
        // token exists.
        if (!string.IsNullOrEmpty(token?.Token))
        {
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Token", token.Token);
        }
    }
}
