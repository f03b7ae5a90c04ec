/*
 * Calls the platform's fast class endpoints to look up a class by its code and to register a
 * student in it by first name and last initial. Both methods share one HttpHelper built from the
 * base URL. The lookup returns null when the response is absent or unsuccessful. Registration
 * posts a JSON body and returns the response's data.
 */
using Newtonsoft.Json.Linq;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using JObject = Newtonsoft.Json.Linq.JObject;

namespace Sytavan.Edu.Repository.Api;

public class FastClassApi
{
    private readonly HttpHelper _http;

    public FastClassApi(string baseUrl)
    {
        _http = new HttpHelper(baseUrl);
    }

    public async Task<FastClassInfoResponse> GetFastClassInfo(string classCode)
    {
        var response = await _http.GetAsync<FastClassInfoResponse>($"/api/v1/fastclass/{classCode}/").ConfigureAwait(false);
        FastClassInfoResponse fastClassResponse = null;

        try
        {
            // The request runs before the try, so only reading its data is guarded.
            if (response?.IsSuccessful == true)
            {
                fastClassResponse = response.Data;
            }
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, $"{nameof(GetFastClassInfo)} error");
        }

        return fastClassResponse;
    }

    public async Task<FastClassUserRegistrationResponse> RegisterFastClassUser(string classCode, string firstname, string lastInitial, bool isCollision)
    {
        var jobj = new JObject();
        try
        {
            jobj.Add("first_name", firstname);
            jobj.Add("last_name", lastInitial);
            jobj.Add("is_collision", isCollision);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "Error generating fast class registration parameters");
        }

        // The assembled object is serialized and sent as UTF-8 application/json, with is_collision
        // as a JSON boolean.
        var content = new StringContent(jobj.ToString(), Encoding.UTF8, "application/json");

        var response = await _http.PostAsync<FastClassUserRegistrationResponse>($"/api/v1/fastclass/{classCode}/registration/", content);
        return response.Data;
    }
}
