/*
 * Data shapes for sign-in, profiles, classes, announcements, school tags, app configuration and
 * the bot exchange, read from the platform's JSON by Newtonsoft.Json. Most classes carry
 * SnakeCaseNamingStrategy, so a property such as GivenName maps to the key given_name and
 * ClassCodeId to class_code_id. Some classes also back local tables, as their summaries name them,
 * and EduConfigResponse holds EduPlatformConfig as an EF Core owned value. The only behaviour is
 * UsersImageUrl and the learner's ToString; the rest are property bags with no required call
 * order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Sytavan.Edu.Models
{
    /// <summary>What students and instructors share; either is kept as the signed-in profile.</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduProfile
    {
        public long Id { get; set; }
        public string? Name { get; set; }
        public string? GivenName { get; set; }
        public string? Email { get; set; }
        public string? Avatar { get; set; }

        /// <summary>
        /// Returns Avatar unchanged with no fallback, so a profile without an avatar gives null.
        /// </summary>
        public string? UsersImageUrl()
        {
            return Avatar;
        }
    }

    /// <summary>A student profile (table Students).</summary>
    public class Student : EduProfile
    {
        public string? Username { get; set; }
    }

    /// <summary>An instructor or parent profile (table Instructors).</summary>
    public class Instructor : EduProfile
    {
        public string? ScreenName { get; set; }
        public bool IsParentProfile { get; set; }
        /// <summary>
        /// Starts as an empty list, so a key missing from the JSON leaves it empty rather than
        /// null; an explicit JSON null still sets it to null.
        /// </summary>
        public List<string> UserGroups { get; set; } = new List<string>();
    }

    /// <summary>
    /// Shape of a sign-in reply: the token plus ProfileType, whose enum default none (0) stands
    /// when the key is absent.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduLoginResponse
    {
        public string? Token { get; set; }
        public EduProfileType ProfileType { get; set; }
    }

    /// <summary>
    /// Carries the same two fields as EduLoginResponse under the same keys, token and profile_type.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduGoogleSSOLoginResponse
    {
        public string? Token { get; set; }
        public EduProfileType ProfileType { get; set; }
    }

    /// <summary>
    /// A stored token with its expiry and last update; a date missing from the JSON stays at
    /// DateTimeOffset's default, which is earlier than any real date.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduUserToken
    {
        public string Token { get; set; }
        public DateTimeOffset ExpirationDate { get; set; }
        public DateTimeOffset LastUpdated { get; set; }
    }

    /// <summary>
    /// A single flag read from the key is_child_young; a reply without it yields false.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduAgeOfConsentResponse
    {
        public bool IsChildYoung { get; set; }
    }

    /// <summary>
    /// ClassCodeId and ClassCode map to class_code_id and class_code; the numeric id and the text
    /// code are separate fields.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduClassCode
    {
        public long ClassCodeId { get; set; }
        public string ClassCode { get; set; }
        public string? Name { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduClasscodeShareProgram
    {
        public bool SharedWithTeacher { get; set; }
        public bool SharedWithClassmates { get; set; }
    }

    /// <summary>
    /// Class info with its roster; Learners starts empty, so a reply without a learners key still
    /// gives a list.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class FastClassInfoResponse
    {
        public long Id { get; set; }
        public string ClassCode { get; set; }
        public string? Name { get; set; }
        public List<FastClassLearnerResponse> Learners { get; set; } = new List<FastClassLearnerResponse>();
    }

    /// <summary>
    /// ToString joins FirstName and Initial with one space; a null part becomes empty text, so a
    /// null Initial leaves the first name followed by a trailing space.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class FastClassLearnerResponse
    {
        public string FirstName { get; set; }
        public string Initial { get; set; }

        /// <summary>The class roster's drop-down shows each learner by this text.</summary>
        public override string ToString() => $"{FirstName} {Initial}";
    }

    /// <summary>
    /// Has no naming-strategy attribute, unlike its neighbours, so any JSON use of it keeps the
    /// PascalCase names IsLoggedIn and ErrorMessage.
    /// </summary>
    public class FastClassNewUserLoginResult
    {
        public bool IsLoggedIn { get; set; }
        public string? ErrorMessage { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class FastClassUserRegistrationResponse
    {
        public string? FirstName { get; set; }
        public string? LastInitial { get; set; }
    }

    /// <summary>A class (table Fastclasses).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduFastclass
    {
        public long Id { get; set; }
    }

    /// <summary>A learner of a class (table Fastclasslearners).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduFastclassLearner
    {
        public long Id { get; set; }
    }

    /// <summary>An announcement (table Messages).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduMessage
    {
        public long Id { get; set; }
        public string? Title { get; set; }
        public string? Body { get; set; }
        public string? Link { get; set; }
        public DateTimeOffset Date { get; set; }
        public bool IsViewed { get; set; }
    }

    /// <summary>A school standard (table EduSchoolStandards).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduSchoolStandard
    {
        public int Id { get; set; }
        public string? Title { get; set; }
        public List<string> EducationLevels { get; set; } = new List<string>();
        public List<string> StandardSetCategories { get; set; } = new List<string>();
    }

    /// <summary>A lesson theme (table EduThemeTags).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduThemeTag
    {
        public int Id { get; set; }
        public string? Title { get; set; }
    }

    /// <summary>A lesson language (table EduLanguages).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduLanguage
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int PlatformOrder { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduActivityOptions
    {
        public EduActivityModelOptions ActivityModelOptions { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduActivityModelOptions
    {
        public List<EduLanguage> Languages { get; set; } = new List<EduLanguage>();
    }

    /// <summary>The app configuration (table ConfigResponse).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduConfigResponse
    {
        /// <summary>
        /// Local key of the stored configuration row; JsonIgnore keeps it out of the JSON, so a
        /// freshly parsed reply has 0 here.
        /// </summary>
        [JsonIgnore]
        public int Id { get; set; }
        /// <summary>
        /// The explicit name cs_foundations is used as written, because the naming strategy does
        /// not rewrite names given by JsonProperty.
        /// </summary>
        [JsonProperty("cs_foundations")]
        public List<EduCSFoundationsCategory> CSFoundations { get; set; } = new List<EduCSFoundationsCategory>();
        public EduPlatformConfig? PlatformConfig { get; set; }
    }

    /// <summary>
    /// An EF Core owned type: it has no key of its own and is saved as part of the configuration
    /// row that holds it.
    /// </summary>
    [Microsoft.EntityFrameworkCore.Owned]
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduPlatformConfig
    {
        public string? ApiVersion { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduCSFoundationsCategory
    {
        public string? Slug { get; set; }
        public string? Title { get; set; }
        public List<EduCSFoundationsTag> SubCategories { get; set; } = new List<EduCSFoundationsTag>();
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduCSFoundationsTag
    {
        public string? Title { get; set; }
    }

    /// <summary>Rows of the mobile configuration (table MobileConfigs).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduMobileConfig
    {
        public long Id { get; set; }
    }

    /// <summary>A downloaded file (table FileDownloads).</summary>
    public class FileDownload
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// Enabled is a nullable bool, so a reply without the key leaves null, which is distinct from
    /// an explicit false.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class SytavanBotConfig
    {
        public bool? Enabled { get; set; }
    }

    /// <summary>
    /// Request body for the bot; Code, ProgramType, Robot and TabSlug are non-nullable strings,
    /// while PromptId and SessionId may be left null and are then written as JSON null.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class SytavanBotRequest
    {
        public string Code { get; set; }
        public string ProgramType { get; set; }
        public int? PromptId { get; set; }
        public string Robot { get; set; }
        public string? SessionId { get; set; }
        public string TabSlug { get; set; }
    }

    /// <summary>
    /// Reply from the bot; Error, SessionId and Text stay null when the reply lacks those keys, and
    /// Verbose defaults to false.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class SytavanBotResponse
    {
        public string? Error { get; set; }
        public string? SessionId { get; set; }
        public string? Text { get; set; }
        public bool Verbose { get; set; }
    }
}
