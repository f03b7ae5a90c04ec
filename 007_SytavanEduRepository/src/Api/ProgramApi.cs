/*
 * Lists, downloads, uploads, updates, shares, flags and deletes programs through a single
 * HttpHelper. Listing methods build query arguments in a fixed order: a page clamped to at least
 * 1, the fixed filters, then whatever the DataQuery appends. They send these to the programs or
 * remixes endpoint. Create and update share GetProgramBody, which packs the program fields, its
 * JSON file, robot ids and media into multipart form data. Most methods return null or false, with
 * no request, when AccountManager reports no signed-in user.
 */
#region Using Directives

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sytavan.Edu.Helper;
using System.Collections.Specialized;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;

#endregion

namespace Sytavan.Edu.Repository.Api;

public class ProgramApi
{
    #region Constructor(s)

    public ProgramApi(string baseUrl)
    {
        _http = new HttpHelper(baseUrl);
    }

    #endregion

    #region Public Method(s)

    /// <summary>
    /// This is the only listing that uses the programs endpoint; the others go to remixes through
    /// GetProgramsAsync.
    /// </summary>
    public async Task<ServerResponse<PageableResponse<EduProgram>>?> GetMyProgramsAsync(int page, DataQuery dataQuery)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        // A page of 0 or less becomes 1; for example, page -3 sends page=1.
        var pageIndex = page > 0
                ? page
                : 1;
        var args = new NameValueCollection
        {
            {"virtual_env", "false"},
            {"page", pageIndex.ToString()}
        };

        // order_by is set before the DataQuery appends its parameters. When dataQuery is null,
        // both steps are skipped.
        if (dataQuery?.DataManipulation?.OrderBy == SortByType.DateAscending)
        {
            args["order_by"] = "modified_date_recent";
        }
            
        dataQuery?.DataManipulation?.AppendManipulationQuery(args, dataQuery.DataType);
            
        return await _http.GetAsync<PageableResponse<EduProgram>>($"/api/v1/programs/", args).ConfigureAwait(false);
    }

    /// <summary>
    /// Unlike the other per-user listings, this one has no authentication check; it adds is_my=1 to
    /// the remix query.
    /// </summary>
    public async Task<ServerResponse<PageableResponse<EduProgram>>?> GetMyClasscodeProgramsAsync(int page, DataQuery dataQuery)
    {
        var pageIndex = page > 0
                ? page
                : 1;
        var args = new NameValueCollection
        {
            {"is_my", "1"},
            {"virtual_env", "false"},
            {"page", pageIndex.ToString()},
        };

        dataQuery?.DataManipulation?.AppendManipulationQuery(args, dataQuery.DataType);

        return await GetProgramsAsync(args);
    }

    /// <summary>
    /// Filters remixes by the given class code.
    /// </summary>
    public async Task<ServerResponse<PageableResponse<EduProgram>>?> GetTeachersProgramsAsync(string classCode, int page, DataQuery dataQuery)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        var pageIndex = page > 0
                ? page
                : 1;
        var args = new NameValueCollection
        {
            {"class_code", classCode},
            {"virtual_env", "false"},
            {"page", pageIndex.ToString()},
        };

        dataQuery?.DataManipulation?.AppendManipulationQuery(args, dataQuery.DataType);
            
        return await GetProgramsAsync(args);
    }

    public async Task<ServerResponse<PageableResponse<EduProgram>>?> GetClassmatesProgramsAsync(string classCode, int pageIndex, DataQuery dataQuery)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        var page = pageIndex > 0
                ? pageIndex
                : 1;
        // Adds shared_with_classmates=true to the class-code filter.
        var args = new NameValueCollection
        {
            {"class_code", classCode},
            {"shared_with_classmates", "true"},
            {"virtual_env", "false"},
            {"page", page.ToString()},
        };

        dataQuery?.DataManipulation?.AppendManipulationQuery(args, dataQuery.DataType);
            
        return await GetProgramsAsync(args);
    }

    /// <summary>
    /// No authentication check. For this listing DateAscending maps to order_by=featured rather
    /// than modified_date_recent.
    /// </summary>
    public async Task<ServerResponse<PageableResponse<EduProgram>>?> GetSytavanProgramsAsync(int pageIndex, DataQuery dataQuery)
    {
        var page = pageIndex > 0
                ? pageIndex
                : 1;
        var args = new NameValueCollection
        {
            {"kind", "program"},
            {"by_partner", "true"},
            {"featured", "true"},
            {"page", page.ToString()},
        };

        if (dataQuery?.DataManipulation?.OrderBy == SortByType.DateAscending)
        {
            args["order_by"] = "featured";
        }

        dataQuery?.DataManipulation?.AppendManipulationQuery(args, dataQuery.DataType);
            
        return await GetProgramsAsync(args);
    }

    private async Task<ServerResponse<PageableResponse<EduProgram>>?> GetProgramsAsync(NameValueCollection query)
    {
        return await _http.GetAsync<PageableResponse<EduProgram>>("/api/v1/remixes/", query).ConfigureAwait(false);
    }

    /// <summary>
    /// Downloads a program file from an absolute URL without platform headers. new Uri sits outside
    /// the try, so a malformed programUrl throws to the caller. A null body from the helper makes
    /// DeserializeObject throw, which is caught and logged, and the method returns null.
    /// </summary>
    public async Task<EduProgramFile?> GetProgramFile(string programUrl)
    {
        EduProgramFile? programFile = null;
        var uri = new Uri(programUrl);
            
        try
        {
            var json = await _http.GetAsync(uri, null).ConfigureAwait(false);
            programFile = JsonConvert.DeserializeObject<EduProgramFile>(json);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex,  "GetProgramFile error", false);
        }

        return programFile;
    }

    /// <summary>
    /// Creates a program. A classCodeId above 0 is sent as the family field.
    /// </summary>
    public async Task<ServerResponse<EduProgram>?> PostAsync(EduProgram program, byte[] mediaStream, string mediaType, string fileName, long classCodeId)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        var requestUri = "/api/v1/programs/";
        var formData = GetProgramBody(program, mediaStream, mediaType, fileName, classCodeId, true);

        return await _http.PostAsync<EduProgram>(requestUri, formData).ConfigureAwait(false);            
    }

    /// <summary>
    /// Updates by CwistId. Passing -1 and isPost false means no family field and no external media
    /// URL, so only uploaded bytes can change the media.
    /// </summary>
    public async Task<ServerResponse<EduProgram>?> PatchAsync(EduProgram program, byte[] mediaStream, string mediaType, string fileName)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        var requestUri = $"/api/v1/programs/{program.CwistId}";
        var formData = GetProgramBody(program, mediaStream, mediaType, fileName, -1, false);

        return await _http.PatchAsync<EduProgram>(requestUri, formData).ConfigureAwait(false);
    }

    public async Task<bool> ShareProgramAsync(string classCode, EduProgram programData)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return false;
        }

        // Only the two sharing flags are serialized; the result is true only for a 2xx reply.
        var shareData = new EduClasscodeShareProgram
        {
            SharedWithTeacher = programData.SharedWithTeacher,
            SharedWithClassmates = programData.SharedWithClassmates
        };

        var json = JsonConvert.SerializeObject(shareData);

        var requestUri = $"/api/v1/fastclass/{classCode}/share_program/{programData.CwistId}/";
        var body = new StringContent(json, Encoding.UTF8, "application/json");

        return await _http.PostAsync(requestUri, body).ConfigureAwait(false);
    }

    /// <summary>
    /// Builds the multipart body for create and update. It returns null when no user is signed in.
    /// </summary>
    private MultipartFormDataContent? GetProgramBody(EduProgram program, byte[] mediaStream, string mediaType, string fileName, long classCodeId, bool isPost)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        // A null or empty description is sent as an empty field rather than left out.
        var description = !string.IsNullOrEmpty(program.Description)
                ? program.Description
                : "";
        // IsPublic is sent as lowercase "true" or "false".
        var body = new MultipartFormDataContent
        {
            {new StringContent(program.Title), "title"},
            {new StringContent(description), "description"},
            {new StringContent(program.IsPublic.ToString().ToLowerInvariant()), "public"}
        };

        if (isPost && classCodeId > 0)
        {
            body.Add(new StringContent(classCodeId.ToString()), "family");
        }

        if (program.ProgramFile != null)
        {
            var programJson = program.ProgramFile.ToJson();

            // The program JSON is attached as a file part named sprk.lab.
            body.Add(new StringContent(programJson), "program", "sprk.lab");
        }

        // Each robot id becomes its own robot[] part, so two robots send the field twice.
        foreach (var robot in program.EduRobots)
        {
            body.Add(new StringContent(robot.RobotId.ToString()), "robot[]");
        }

        // On create, an external media URL takes priority over uploaded bytes. Bytes are sent only
        // when the stream, content type and file name are all given.
        if (!string.IsNullOrEmpty(program.ExternalMediaUrl) & isPost)
        {
            body.Add(new StringContent(program.ExternalMediaUrl), "ext_media_url");
        }
        else if (mediaStream!= null && !string.IsNullOrEmpty(mediaType) && !string.IsNullOrEmpty(fileName))
        {
            var mediaContent = new ByteArrayContent(mediaStream, 0, mediaStream.Length);

            mediaContent.Headers.ContentType = new MediaTypeHeaderValue(mediaType);

            body.Add(mediaContent, "media", fileName);
        }

        // virtual_env is sent only when true and left out otherwise.
        if (program.IsVirtual)
        {
            body.Add(new StringContent("true"), "virtual_env");
        }

        return body;
    }

    /// <summary>
    /// object is used as the reply type, so the caller gets the status and any error but no typed
    /// data.
    /// </summary>
    public async Task<ServerResponse<object>?> DeleteByCwistIdAsync(string cwistId)
    {
        if (!AccountManager.Instance.IsAuthenticated)
        {
            return null;
        }

        var requestUri = $"/api/v1/programs/{cwistId}/";

        return await _http.DeleteAsync<object>(requestUri).ConfigureAwait(false);
    }

    /// <summary>
    /// The caller chooses the response type through TResponse; an empty id returns status 0
    /// with no data and no request.
    /// </summary>
    public async Task<ServerResponse<TResponse>> FlagProgram<TResponse>(string programCwistId)
    {
        if (String.IsNullOrEmpty(programCwistId))
        {
            return new ServerResponse<TResponse>(0, null);
        }

        // The body is the JSON object {"remix_id": id}. Unlike delete, this call has no
        // authentication check.
        var requestUri = "/api/v1/remixes/flags/";
        var flagInfo = new JObject();

        try
        {
            flagInfo.Add("remix_id", programCwistId);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex,"Error generating FlagProgram body", false);            
        }

        var flagBody = new StringContent(flagInfo.ToString(), Encoding.UTF8, "application/json");

        return await _http.PostAsync<TResponse>(requestUri, flagBody);
    }
        
    #endregion

    #region private member variables

    private readonly HttpHelper _http;

    #endregion
}
