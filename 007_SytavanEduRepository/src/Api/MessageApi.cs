/*
 * Reads and marks announcements through HttpHelper. Any failed read becomes an empty list, so
 * callers never receive null from the getters.
 */
#region Using Directives

using System.Threading.Tasks;
using System.Collections.Generic;
using Sytavan.Edu.Models;

#endregion

namespace Sytavan.Edu.Repository.Api;

public class MessageApi
{
    #region Constructor(s)

    public MessageApi(string baseUrl)
    {
        _http = new HttpHelper(baseUrl);
    }
    #endregion

    #region Public Method(s)

    public async Task<List<EduMessage>> GetMessagesAsync()
    {
        var messages = await _http.GetAsync<List<EduMessage>>($"/api/v2/announcements/", null).ConfigureAwait(false);

        // The pattern also rejects a null response, so offline, failed and unparsable reads all
        // end in an empty list.
        if (messages is {IsSuccessful: true})
        {
            return messages.Data!;
        }

        return new List<EduMessage>();
    }
        
        
    public async Task<List<EduMessage>> CheckForNewMessageAsync()
    {
        // The filter is written into the path, and HttpHelper keeps it as the query because args
        // is null.
        var messages = await _http.GetAsync<List<EduMessage>>($"/api/v2/announcements/?new=true", null).ConfigureAwait(false);

        if (messages is {IsSuccessful: true})
        {
            return messages.Data!;
        }

        return new List<EduMessage>();
    }

    public async Task<bool> MarkViewedAsync(long id)
    {
        // null binds to the StringContent overload, so the POST goes out with no body and the
        // result is true only for a 2xx status.
        return await _http.PostAsync($"/api/v2/announcements/{id}/mark_viewed/", null).ConfigureAwait(false);
    }
        
    public async Task<bool> MarkAllViewedAsync()
    {
        // Posts to the collection path itself, with no body.
        return await _http.PostAsync($"/api/v2/announcements/", null).ConfigureAwait(false);
    }


    #endregion

    #region private member variables

    private readonly HttpHelper _http;
        
    #endregion
}
