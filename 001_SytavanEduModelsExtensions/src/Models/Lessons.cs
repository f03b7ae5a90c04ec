/*
 * Lesson, getting-started, lesson-detail, step, image, tag, standard and challenge models, read
 * from the platform's JSON with snake_case names and also mapped by EF Core. Types marked Owned
 * (images, image sizes, tags, step answers) are stored under whichever entity holds them;
 * NotMapped members are computed from other fields on each read and are neither stored nor
 * serialized. PrioritizedImageUrl turns an image list into one URL, which EduLessonDetail exposes
 * as ImageUrl. Keys marked JsonIgnore never come from the JSON and get their values locally.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Sytavan.Edu.Models.Extensions;

namespace Sytavan.Edu.Models
{
    /// <summary>A lesson as the lesson lists give it (table Lessons).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduLesson
    {
        /// <summary>
        /// Id and PlatformId map to the JSON keys id and platform_id; PlatformId is nullable, so a
        /// lesson without it keeps null.
        /// </summary>
        public long Id { get; set; }
        public long? PlatformId { get; set; }
        /// <summary>
        /// CsfTag is never read from or written to JSON, so it holds only what local code sets.
        /// </summary>
        [JsonIgnore]
        public string? CsfTag { get; set; }
        public bool Featured { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? Image { get; set; }
        public int? LikeCount { get; set; }
        public DateTimeOffset? Modified { get; set; }
        public bool? PaidContent { get; set; }
        /// <summary>
        /// A collection of the owned EduTag type, so EF Core stores these tags under this lesson
        /// rather than as rows shared between lessons.
        /// </summary>
        public List<EduTag> Tags { get; set; } = new List<EduTag>();
    }

    /// <summary>A getting-started lesson (table GettingStarteds).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduGettingStarted
    {
        public long Id { get; set; }
        public long? ServerId { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? Image { get; set; }
        public int? LikeCount { get; set; }
        public DateTimeOffset? Modified { get; set; }
        public bool? PaidContent { get; set; }
        public List<EduTag> Tags { get; set; } = new List<EduTag>();
    }

    /// <summary>A lesson with its steps (table LessonDetails).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduLessonDetail
    {
        public long Id { get; set; }
        public long PlatformId { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? OwnerName { get; set; }
        public EduLessonProgram? DefaultProgram { get; set; }
        public List<EduStep> Steps { get; set; } = new List<EduStep>();
        public List<EduImage> Images { get; set; } = new List<EduImage>();
        public List<EduProgramRobot> Robots { get; set; } = new List<EduProgramRobot>();
        public List<EduTag> ThemeTags { get; set; } = new List<EduTag>();
        public List<EduTag> ClassTags { get; set; } = new List<EduTag>();
        public List<EduTag> SubjectTags { get; set; } = new List<EduTag>();
        public List<EduJurisdiction> Jurisdictions { get; set; } = new List<EduJurisdiction>();
        public EduTag? Duration { get; set; }
        public string? ThingsYouNeed { get; set; }
        public bool IsFavourite { get; set; }
        public int? LikeCount { get; set; }
        /// <summary>
        /// Both grade bounds need explicit names: the snake_case strategy would produce
        /// maximum_grade and minimum_grade, but the JSON keys are max_grade and min_grade.
        /// </summary>
        [JsonProperty("max_grade")]
        public int? MaximumGrade { get; set; }
        [JsonProperty("min_grade")]
        public int? MinimumGrade { get; set; }
        public DateTimeOffset? Modified { get; set; }
        public bool PaidContent { get; set; }
        public bool PaidContentPurchased { get; set; }

        /// <summary>
        /// Computed from Robots by ProgramRobot.GetProgramRobots on each read; NotMapped and
        /// JsonIgnore keep it out of both the database and the JSON.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public List<ProgramRobot> ProgramRobots => ProgramRobot.GetProgramRobots(Robots);

        /// <summary>
        /// Picks from Images through PrioritizedImageUrl; with the default empty list it returns
        /// null.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public string? ImageUrl => Images.PrioritizedImageUrl();
    }

    /// <summary>One step of a lesson (owned table EduStep, keyed by its own Id).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduStep
    {
        /// <summary>
        /// Unlike EduImage and EduTag, the step's own Id comes from the JSON, since it has no
        /// JsonIgnore.
        /// </summary>
        [Key]
        public long Id { get; set; }
        public int PlatformId { get; set; }
        public string? Title { get; set; }
        public string? Description { get; set; }
        public string? Hint { get; set; }
        public string? PromptButtonLabel { get; set; }
        public int? PromptId { get; set; }
        public int SortOrder { get; set; }
        public bool? IncludeProgram { get; set; }
        public EduStepAnswer? Answer { get; set; }
        public List<EduImage> Images { get; set; } = new List<EduImage>();
        /// <summary>
        /// Videos wraps this one value: reading Videos builds a new one-item list each time, so
        /// adding to that list changes nothing; assigning Videos keeps only its first item, and a
        /// null or empty list sets Video to null.
        /// </summary>
        public EduVideo? Video { get; set; }

        /// <summary>Video as a list: a step keeps one video.</summary>
        [NotMapped]
        public List<EduVideo>? Videos { get => Video == null ? null : new List<EduVideo> { Video }; set => Video = value?.FirstOrDefault(); }

        /// <summary>Links to the step's other files.</summary>
        public List<string>? Others { get; set; } = new List<string>();
    }

    /// <summary>
    /// Owned, so an answer has no key of its own and is stored with the step that holds it.
    /// </summary>
    [Owned]
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduStepAnswer
    {
        public string? AnswerType { get; set; }
        public List<string>? Choices { get; set; }
        public string? CorrectAnswer { get; set; }
        public string? Question { get; set; }
    }

    /// <summary>A step's video (its own table EduVideo).</summary>
    [Table("EduVideo")]
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduVideo
    {
        /// <summary>
        /// Table names the table EduVideo explicitly; YoutubeId maps to the JSON key youtube_id.
        /// </summary>
        public string? Preview { get; set; }
        public string? YoutubeId { get; set; }
    }

    /// <summary>An image in its sizes; owned by programs, challenges, lessons and steps.</summary>
    [Owned]
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduImage
    {
        /// <summary>Local key only; every owner's table numbers its images itself.</summary>
        [Key]
        [JsonIgnore]
        public long Id { get; set; }
        public EduImageSize? Large { get; set; }
        public EduImageSize? Regular { get; set; }
        public EduImageSize? Small { get; set; }
        public EduImageSize? Thumbnail { get; set; }
    }

    [Owned]
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduImageSize
    {
        public string? Url { get; set; }
    }

    public static class EduImageExtensions
    {
        /// <summary>The first image's regular URL, else its large, small or thumbnail one.</summary>
        public static string? PrioritizedImageUrl(this IEnumerable<EduImage>? images)
        {
            // Only the first image is consulted; a null or empty sequence gives null here, and so
            // null overall.
            var image = images?.FirstOrDefault();
            // The first non-null URL wins: with Regular missing and Large set, Large's URL is
            // returned; if the first image has no URL at all, later images are not tried and the
            // result is null.
            return image?.Regular?.Url ?? image?.Large?.Url ?? image?.Small?.Url ?? image?.Thumbnail?.Url;
        }
    }

    /// <summary>A tag; owned by lessons, getting-started items and lesson details.</summary>
    [Owned]
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduTag
    {
        /// <summary>
        /// The key of the owner's tag table, numbered locally (the same platform tag appears under
        /// many lessons); filters set it to the chosen item.
        /// </summary>
        [Key]
        [JsonIgnore]
        public long Id { get; set; }
        /// <summary>
        /// AppendManipulationQuery sends a chosen tag's Id, not its Name or Title, as the filter
        /// value.
        /// </summary>
        public string? Name { get; set; }
        public string? Title { get; set; }
    }

    /// <summary>
    /// Jurisdictions hold standard sets, which hold standards; each list starts empty, so a lesson
    /// without them gives empty lists rather than null.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduJurisdiction
    {
        public string? Title { get; set; }
        public List<EduStandardSet> StandardSets { get; set; } = new List<EduStandardSet>();
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduStandardSet
    {
        public string? Title { get; set; }
        public List<EduStandard> Standards { get; set; } = new List<EduStandard>();
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduStandard
    {
        public string? Code { get; set; }
        public string? Description { get; set; }
    }

    /// <summary>A learner's copy of a lesson (table Challenges).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduChallenge
    {
        public long Id { get; set; }
        public long CwistId { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? AnswersUrl { get; set; }
        public DateTimeOffset? ApprovedDate { get; set; }
        public DateTimeOffset? ModifiedDate { get; set; }
        public string? AttachedProgramIdentifier { get; set; }
        /// <summary>
        /// ForeignKey names EduChallengeAnswer.ChallengeId as the property that links each answer
        /// row to this challenge's Id.
        /// </summary>
        [ForeignKey(nameof(EduChallengeAnswer.ChallengeId))]
        public List<EduChallengeAnswer> ChallengeAnswers { get; set; } = new List<EduChallengeAnswer>();
        public List<EduImage> Images { get; set; } = new List<EduImage>();
        public List<EduChallengeLesson> Lessons { get; set; } = new List<EduChallengeLesson>();
        public bool IsSelfAssigned { get; set; }
        public int? LikeCount { get; set; }
        public long? OriginalActivityId { get; set; }
        public long? Progression { get; set; }
        public string? RegularImageUrl { get; set; }
        /// <summary>
        /// Status defaults to Incomplete (0) when the JSON leaves it out.
        /// </summary>
        public EduChallengeStatus Status { get; set; }

        /// <summary>
        /// Recomputed from AttachedProgramIdentifier by IsUploadedCwistId on each read; it is
        /// neither stored nor serialized.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public bool IsAttachedProgramUploaded => AttachedProgramIdentifier.IsUploadedCwistId();
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduChallengeLesson
    {
        public long OriginalActivityId { get; set; }
    }

    /// <summary>An answer to one step of a challenge (table ChallengeAnswers).</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduChallengeAnswer
    {
        /// <summary>
        /// Id is this answer's row key, and ChallengeId holds the owning challenge's Id, the
        /// foreign key named on EduChallenge.ChallengeAnswers.
        /// </summary>
        public long Id { get; set; }
        public long ChallengeId { get; set; }
        public string? Answer { get; set; }
        public int SortOrder { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduUserAnswer
    {
        public string Answer { get; set; }
    }
}
