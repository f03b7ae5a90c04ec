/*
 * Models for request results and errors. Errors share IPlatformError: GeneralError for conditions
 * detected on this side, and PlatformError for the body the platform sends. ServerResponse<T>
 * pairs an HTTP status with either data or an error, and IsSuccessful needs both a 2xx status and
 * no error. PageableResponse<T> maps one list page together with its next and previous links. The
 * remaining classes are plain result shapes.
 */
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Sytavan.Edu.Models
{
    /// <summary>
    /// The shared interface lets ServerResponse carry either a locally made error or a parsed
    /// platform error.
    /// </summary>
    public interface IPlatformError
    {
        int Code { get; }
        string? Message { get; }
    }

    /// <summary>An error found on this side (offline 111, timeout 999, ...), not sent by the platform.</summary>
    public class GeneralError : IPlatformError
    {
        /// <summary>
        /// Message stays null.
        /// </summary>
        public GeneralError(int code)
        {
            Code = code;
        }

        public GeneralError(int code, string? message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }
        public string? Message { get; }
    }

    /// <summary>The error body the platform sends; Message falls back to the first listed error.</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class PlatformError : IPlatformError
    {
        /// <summary>
        /// An explicitly set message takes precedence over the listed errors.
        /// </summary>
        private string? _message;

        public PlatformError()
        {
        }

        public PlatformError(int code)
        {
            Code = code;
        }

        public int Code { get; set; }

        public string? Message
        {
            // With no message set and Errors [{Code 5, Message "bad"}], this reads "bad"; with no
            // errors it is null. Setting null restores the fallback.
            get => _message ?? Errors.FirstOrDefault()?.Message;
            set => _message = value;
        }

        /// <summary>
        /// Starts empty, so a body without an "errors" key gives Message null.
        /// </summary>
        public List<Error> Errors { get; set; } = new List<Error>();

        [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
        public class Error
        {
            public int Code { get; set; }
            public string? Message { get; set; }
        }
    }

    /// <summary>
    /// Snake case maps HttpStatus to "http_status".
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class ErrorResponse
    {
        public int Code { get; set; }
        public int HttpStatus { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A request's result: successful when the status is 2xx and no error came with it (a 204
    /// succeeds with no Data).
    /// </summary>
    public class ServerResponse<T>
    {
        /// <summary>
        /// HttpCode stays 0, which is outside 200–299, so a response built this way is never
        /// successful.
        /// </summary>
        public ServerResponse(IPlatformError error)
        {
            PlatformError = error;
        }

        /// <summary>
        /// A null error with status 204 counts as successful, and Data stays default.
        /// </summary>
        public ServerResponse(HttpStatusCode code, IPlatformError? error)
        {
            HttpCode = code;
            PlatformError = error;
        }

        public ServerResponse(HttpStatusCode code, T? data)
        {
            HttpCode = code;
            Data = data;
        }

        public T? Data { get; set; }
        public HttpStatusCode HttpCode { get; set; }
        public IPlatformError? PlatformError { get; set; }

        /// <summary>
        /// For example, 201 with no error is true, 200 with an error is false, and 302 with no
        /// error is false.
        /// </summary>
        public bool IsSuccessful => PlatformError == null && (int)HttpCode >= 200 && (int)HttpCode <= 299;
    }

    /// <summary>One page of a platform list ({count, next, previous, results}).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class PageableResponse<T>
    {
        public int Count { get; set; }
        /// <summary>
        /// The platform's "results", "next" and "previous" keys are renamed to Items, NextPage and
        /// PreviousPage.
        /// </summary>
        [JsonProperty("results")]
        public IEnumerable<T>? Items { get; set; }
        [JsonProperty("next")]
        public string? NextPage { get; set; }
        [JsonProperty("previous")]
        public string? PreviousPage { get; set; }
        /// <summary>
        /// Never read from JSON: a parsed page starts successful with ErrorCode 0 unless the caller
        /// changes them.
        /// </summary>
        [JsonIgnore]
        public bool IsSuccessful { get; set; } = true;
        [JsonIgnore]
        public int ErrorCode { get; set; }
    }

    public class EduDeleteResponse
    {
        public bool State { get; set; }
    }

    public class ProgramResponse
    {
        public bool Success { get; set; }
        public EduProgram Program { get; set; }
        public string? MediaUri { get; set; }
        public bool MediaIsVideo { get; set; }
        public bool IsNew { get; set; }
        public bool IsFirstTimeTextProgram { get; set; }
        public ErrorResponse? Error { get; set; }
    }

    public class HomeFeedResponse
    {
        public bool HasMoreRecentPrograms { get; set; }
        public bool HasMoreRecentLessons { get; set; }
        public List<EduGettingStarted> GettingStarted { get; set; } = new List<EduGettingStarted>();
        public List<EduLesson> FeaturedActivities { get; set; } = new List<EduLesson>();
        public List<EduProgram> FeaturedPrograms { get; set; } = new List<EduProgram>();
        public List<EduChallenge> RecentActivities { get; set; } = new List<EduChallenge>();
        public List<EduProgram> RecentPrograms { get; set; } = new List<EduProgram>();
    }
}
