/*
 * Wraps the platform's REST endpoints for activities, challenges, answers and attached programs in
 * async methods. Each method builds a relative path and, where needed, a query collection, then
 * calls one HttpHelper created from the base URL. The listing methods clamp the page to at least
 * 1, set fixed filter keys and let a DataQuery append its own parameters. Three of them then pass
 * through GetActivitiesAsync, which turns a failed call into an empty PageableResponse marked
 * unsuccessful. Calls made on behalf of the user first check AccountManager authentication and,
 * when signed out, return null, false or an error response without sending a request.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using JObject = Newtonsoft.Json.Linq.JObject;

namespace Sytavan.Edu.Repository.Api;

public class ActivitiesApi
{
    /// <summary>
    /// A single helper per instance, bound to the constructor's base URL, so every path below is
    /// relative to it.
    /// </summary>
    private readonly HttpHelper _http;
        
    public ActivitiesApi(string baseUrl)
    {
        _http = new HttpHelper(baseUrl);
    }

    public async Task<ServerResponse<PageableResponse<EduChallenge>>> GetMyWorkbookAsync(
        int page, DataQuery dataQuery)
    {
        // When signed out, the caller gets an error-wrapped response and no request is sent; when
        // signed in, the server's response is passed through as is, successful or not.
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return new ServerResponse<PageableResponse<EduChallenge>>(new PlatformError(111));
        }

        // Zero or negative pages fall back to 1: page 0 sends page=1, and page 3 sends page=3.
        var intPage = page > 0 ? page : 1;
        var query = new NameValueCollection()
        {
            { "page", intPage.ToString() }
        };

        // Get the parameters of the FilterType and manipulation
        dataQuery?.DataManipulation?.AppendManipulationQuery(query, dataQuery.DataType);
            
        return await _http.GetAsync<PageableResponse<EduChallenge>>("/api/v1/challenges/", query, TimeoutType.Default).ConfigureAwait(false);
    }

    public async Task<EduLessonDetail> GetActivityDetailAsync(long platformId)
    {
        // The request sits outside the try, so only reading the result is guarded; the method
        // returns null unless the response exists and is successful.
        var platformResponse = await _http.GetAsync<EduLessonDetail>($"/api/v1/activities/{platformId}/").ConfigureAwait(false);
        EduLessonDetail package = null;
            
        try
        {
            if (platformResponse?.IsSuccessful == true)
            {
                package = platformResponse.Data;
            }
        }
        catch (Exception exception)
        {
            Logger.Instance.Error(exception, $"{nameof(GetActivityDetailAsync)} error");
        }

        return package;
    }


    public async Task<PageableResponse<EduLesson>> GetSytavanActivitiesAsync(int page, DataQuery dataQuery)
    {
        var intPage = page > 0 ? page : 1;
        // These fixed keys are placed in the collection before the DataQuery appends its own sort
        // and filter parameters.
        var query = new NameValueCollection()
        {
            { "featured", "1" },
            { "types", "public" },
            { "page", intPage.ToString() }
        };

        // Get the parameters of the FilterType and manipulation
        dataQuery?.DataManipulation?.AppendManipulationQuery(query, dataQuery.DataType);
            
        return await GetActivitiesAsync<EduLesson>(query);
    }

    public async Task<PageableResponse<EduLesson>> GetCommunityActivitiesAsync(int page, DataQuery dataQuery)
    {
        var intPage = page > 0 ? page : 1;
        var query = new NameValueCollection()
        {
            { "community_content", "1" },
            { "types", "public" },
            { "page", intPage.ToString() }
        };

        // For the community view, the default sort criteria should be modified desc
        if (dataQuery?.DataManipulation?.OrderBy == SortByType.Popularity)
        {
            // Assigning through the indexer replaces any existing order_by value instead of adding
            // a second one to the collection.
            query["order_by"] = "modified_desc";
        }
            
        // Get the parameters of the FilterType and manipulation
        dataQuery?.DataManipulation?.AppendManipulationQuery(query, dataQuery.DataType);

        return await GetActivitiesAsync<EduLesson>(query);
    }

    /// <summary>
    /// Returns the tag paired with its page, so that callers running several of these concurrently
    /// can tell which result came from which tag.
    /// </summary>
    private async Task<Tuple<string, PageableResponse<EduLesson>>> GetActivitiesByTagAsync(int page, string tag)
    {
        var intPage = page > 0 ? page : 1;
        var query = new NameValueCollection()
        {
            { "tags", tag },
            { "types", "public" },
            { "order_by", "alphabetize" },
            { "page", intPage.ToString() }
        };

        var activities = await GetActivitiesAsync<EduLesson>(query);
        return new Tuple<string, PageableResponse<EduLesson>>(tag, activities);
    }

    public async Task<List<EduLesson>> GetCsfActivitiesAsync(List<string> tags)
    {
        var results = new List<EduLesson>();
        var tasks = new List<Task<Tuple<string, PageableResponse<EduLesson>>>>();
        // Every tag request is started before any is awaited, so they run concurrently; a null
        // tags list throws at ForEach.
        tags.ForEach(tag => { tasks.Add(GetActivitiesByTagAsync(1, tag)); });

        // WhenAll returns results in the same order as the tasks were added, which keeps the
        // merged list grouped in tags order.
        var activities = await Task.WhenAll(tasks);
        foreach (var entry in activities)
        {
            // A tag whose page has no Items is skipped rather than failing the whole merge.
            if (entry.Item2?.Items != null)
            {
                var tag = entry.Item1;
                var activityList = entry.Item2.Items.ToList();
                // Each lesson is stamped with the tag it was fetched under; tags ["a","b"] yield
                // a's lessons marked "a", followed by b's lessons marked "b".
                activityList.ForEach(item => item.CsfTag = tag);
                results.AddRange(activityList);
            }
        }

        return results;
    }

    public async Task<PageableResponse<EduGettingStarted>> GetGettingStartedAsync()
    {
        var query = new NameValueCollection()
        {
            { "types", "public" },
            { "getting_started", "1" },
        };

        return await GetActivitiesAsync<EduGettingStarted>(query);
    }

    /// <summary>
    /// This is the shared path for the v2 activity listings. A null or failed response becomes a
    /// new PageableResponse with IsSuccessful false, so callers get an object instead of null on
    /// failure.
    /// </summary>
    private async Task<PageableResponse<T>> GetActivitiesAsync<T>(NameValueCollection query)
    {
        var platformResponse = await _http
            .GetAsync<PageableResponse<T>>("/api/v2/activities/", query, TimeoutType.Default)
            .ConfigureAwait(false);

        if (platformResponse?.IsSuccessful == true)
        {
            return platformResponse.Data;
        }
        else
        {
            return new PageableResponse<T>() { IsSuccessful = false };
        }
    }
        
    public async Task<List<EduChallengeAnswer>> GetChallengeAnswersAync(string answerUrl)
    {
        try
        {
            // Fetches an absolute URI instead of a path under the base URL and deserializes the
            // raw body here; any failure in the request or in parsing is logged and yields null.
            var raw = await _http.GetAsync(new Uri(answerUrl)).ConfigureAwait(false);
            return JsonConvert.DeserializeObject<List<EduChallengeAnswer>>(raw);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, $"{nameof(GetChallengeAnswersAync)} error");
        }

        return null;
    }

    public async Task<EduProgram> GetAttachedProgramAsync(long cwistId)
    {
        try
        {
            var platformResponse = await _http.GetAsync<PageableResponse<EduProgram>>($"/api/v1/challenges/{cwistId}/programs/").ConfigureAwait(false);
            if (platformResponse?.IsSuccessful == true)
            {
                // Only the first attached program is returned, and an empty list gives null.
                return platformResponse.Data.Items.FirstOrDefault();
            }
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, $"{nameof(GetAttachedProgramAsync)} error");
        }

        return null;
    }

    public async Task<EduChallenge> GetOrAssignChallengeAsync(long lessonId)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        // Returns the user's challenge for the lesson, or null when signed out or when the call
        // fails.
        var platformResponse = await _http.GetAsync<EduChallenge>("/api/v1/challenges/myself/get_or_assign/" + lessonId).ConfigureAwait(false);

        if (platformResponse?.IsSuccessful == true)
        {
            return platformResponse.Data;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// The three metadata calls return the whole ServerResponse on success and null otherwise, so
    /// callers test for null rather than IsSuccessful.
    /// </summary>
    public async Task<ServerResponse<List<EduSchoolStandard>>> GetEduStandards()
    {
        var response = await _http.GetAsync<List<EduSchoolStandard>>("/api/v1/edu-standards/jurisdictions/").ConfigureAwait(false);
        if (response?.IsSuccessful == true)
        {
            return response;
        }
        else
        {
            return null;
        }
    }

    public async Task<ServerResponse<List<EduThemeTag>>> GetEduThemeTags()
    {
        var response = await _http.GetAsync<List<EduThemeTag>>("/api/v1/activities/theme_tags/").ConfigureAwait(false);
        if (response?.IsSuccessful == true)
        {
            return response;
        }
        else
        {
            return null;
        }
    }

    public async Task<ServerResponse<EduActivityOptions>> GetEduActivityOptions()
    {
        // Sends an HTTP OPTIONS request to the v2 activities endpoint and reads its body as the
        // available activity options.
        var response = await _http.OptionsAsync<EduActivityOptions>("/api/v2/activities/").ConfigureAwait(false);
        if (response?.IsSuccessful == true)
        {
            return response;
        }
        else
        {
            return null;
        }
    }

    public async Task<EduChallengeAnswer> PostAnswer(long challengeId, int stepNumber, EduUserAnswer answer)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }
            
        // The path places a literal 0 segment before the step number; PostMedia posts to the same
        // path.
        var url = $"/api/v1/challenges/{challengeId}/answers/0/{stepNumber}/";
        return await _http.PostAsync<EduUserAnswer, EduChallengeAnswer>(url, answer).ConfigureAwait(false);
    }

    public async Task<EduChallengeAnswer> PostMedia(long challengeId, int stepNumber, byte[] mediaStream, string mediaType, string fileName)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        var url = $"/api/v1/challenges/{challengeId}/answers/0/{stepNumber}/";
        var multiPartContent = new MultipartFormDataContent();
            
        // The file part is added only when bytes, media type and file name are all present;
        // otherwise an empty multipart body is still posted.
        if (mediaStream != null && !string.IsNullOrEmpty(mediaType) && !string.IsNullOrEmpty(fileName))
        {
            var byteArrayContent = new ByteArrayContent(mediaStream, 0, mediaStream.Length);
            byteArrayContent.Headers.ContentType = new MediaTypeHeaderValue(mediaType);
            // The part is named answer and carries the supplied content type and file name.
            multiPartContent.Add(byteArrayContent, "answer", $"{fileName}");
        }

        var platformResponse = await _http.PostAsync<EduChallengeAnswer>(url, multiPartContent).ConfigureAwait(false);

        if (platformResponse?.IsSuccessful == true)
        {
            return platformResponse.Data;
        }

        return null;
    }

    public async Task<EduDeleteResponse> DeleteChallenge(long challengeId)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        var url = $"/api/v1/challenges/{challengeId}/";
        var response = await _http.DeleteAsync<EduDeleteResponse>(url).ConfigureAwait(false);

        // A successful delete is reported as a new EduDeleteResponse with State true, whatever
        // body the server sent; a null or failed response gives null.
        if (response?.IsSuccessful ?? false)
        {
            return new EduDeleteResponse()
            {
                State = true
            };
        }

        return null;
    }

    public async Task<bool> RemoveProgramAsync(EduChallenge challenge)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return false;
        }

        // Sends a DELETE to the add_program path for the challenge's attached program identifier,
        // which AddProgramAsync posts to with a given id; challenge must not be null.
        var url = $"/api/v1/challenges/{challenge.CwistId}/add_program/{challenge.AttachedProgramIdentifier}/";
        return await _http.DeleteAsync(url).ConfigureAwait(false);
    }

    public async Task<bool> AddProgramAsync(EduChallenge challenge, string programCwistId)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return false;
        }

        var url = $"/api/v1/challenges/{challenge.CwistId}/add_program/{programCwistId}/";
        // The helper's boolean result is returned directly; when signed out, the method returns
        // false and sends no request.
        return await _http.PostAsync(url).ConfigureAwait(false);
    }
}
