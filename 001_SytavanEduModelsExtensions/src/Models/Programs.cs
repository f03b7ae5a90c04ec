/*
 * Entity and JSON models for programs: the listed or local program, a lesson's default program,
 * the program document, a robot list entry, and the items offered when creating a program.
 * Newtonsoft's snake-case naming shapes the JSON keys, JsonIgnore keeps local keys, links and sync
 * fields out of it, and NotMapped keeps computed properties out of the tables. A local EduProgram
 * is built from its EduProgramFile by copying the document fields, and the file's ToJson gives the
 * document text. Robots() resolves the stored robot ids through ProgramRobot.GetProgramRobots.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Sytavan.Edu.Models.Extensions;

namespace Sytavan.Edu.Models
{
    /// <summary>
    /// A program as the platform lists it and as it is kept locally (table Programs). CwistId is
    /// the platform id once uploaded, a GUID before.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduProgram
    {
        /// <summary>
        /// Collections start as the initializers' empty lists; everything else stays at its
        /// default.
        /// </summary>
        public EduProgram()
        {
        }

        /// <summary>A local program made from a program document.</summary>
        public EduProgram(EduProgramFile file)
        {
            // The file reference is kept, but the copied fields are values taken now, so later
            // changes to the file do not show in Title, Description and the other copied
            // properties.
            ProgramFile = file;
            CwistId = file.Identifier;
            Title = file.Name;
            Description = file.Summary;
            CanvasType = file.CanvasType;
            // ToList copies the sequence into a new list, so adding to or removing from EduRobots
            // leaves file.Robots unchanged; the entries themselves are the same objects.
            EduRobots = file.Robots.ToList();
            ModifiedDate = file.ModifiedOn;
            Media = file.Media;
            MediaContentType = file.MediaContentType;
        }

        /// <summary>
        /// Local key only; with the snake-case strategy the remaining properties serialize as keys
        /// such as "cwist_id" and "modified_date".
        /// </summary>
        [JsonIgnore]
        public long Id { get; set; }
        public string? CwistId { get; set; }
        public string? Title { get; set; }
        public string? Description { get; set; }
        public EduCanvasType CanvasType { get; set; }
        public List<EduProgramRobot> EduRobots { get; set; } = new List<EduProgramRobot>();
        /// <summary>
        /// The explicit name overrides the snake-case default, which would otherwise be
        /// "external_media_url".
        /// </summary>
        [JsonProperty("ext_media_url")]
        public string? ExternalMediaUrl { get; set; }
        public List<EduImage> Images { get; set; } = new List<EduImage>();
        public bool IsPublic { get; set; }
        public bool IsTutorial { get; set; }
        public bool IsVirtual { get; set; }
        public bool IsFeatured { get; set; }
        public bool IsFlagged { get; set; }
        public int Rank { get; set; }
        public string? Media { get; set; }
        public string? MediaContentType { get; set; }
        public DateTimeOffset ModifiedDate { get; set; }
        public string? ProgramUrl { get; set; }
        public bool SharedWithClassmates { get; set; }
        public bool SharedWithTeacher { get; set; }
        public EduProgramStatus Status { get; set; }
        public string? CreatorName { get; set; }
        public string? KidOrParent { get; set; }

        /// <summary>
        /// The link to the document, ProgramRequestType and SyncState are local bookkeeping and
        /// never appear in the JSON.
        /// </summary>
        [JsonIgnore]
        public EduProgramFile? ProgramFile { get; set; }
        [JsonIgnore]
        public ProgramRequestType ProgramRequestType { get; set; }
        [JsonIgnore]
        public SyncState SyncState { get; set; }

        /// <summary>
        /// Computed on every read from CwistId and never stored as a column.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public bool IsUploaded => CwistId.IsUploadedCwistId();

        [NotMapped]
        [JsonIgnore]
        public string? PrioritizedImageUrl => Images.PrioritizedImageUrl();

        /// <summary>
        /// Builds a new list on each call from the current EduRobots, so robots that are added show
        /// up on the next call.
        /// </summary>
        public IEnumerable<ProgramRobot> Robots()
        {
            return ProgramRobot.GetProgramRobots(EduRobots);
        }
    }

    /// <summary>
    /// A lesson's default program (table LessonPrograms), read from the lesson detail.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduLessonProgram
    {
        /// <summary>
        /// As in EduProgram, only the local key and request type stay out of the JSON.
        /// </summary>
        [JsonIgnore]
        public long Id { get; set; }
        public string? CwistId { get; set; }
        public string? Title { get; set; }
        public string? ProgramUrl { get; set; }
        public DateTimeOffset ModifiedDate { get; set; }
        public EduCanvasType CanvasType { get; set; }
        public List<EduProgramRobot> EduRobots { get; set; } = new List<EduProgramRobot>();
        public List<EduImage> Images { get; set; } = new List<EduImage>();
        public bool IsVirtual { get; set; }
        public EduProgramStatus Status { get; set; }

        [JsonIgnore]
        public ProgramRequestType ProgramRequestType { get; set; }

        [NotMapped]
        [JsonIgnore]
        public string? PrioritizedImageUrl => Images.PrioritizedImageUrl();
    }

    /// <summary>
    /// The program document (the file at ProgramUrl, table ProgramFiles). ProgramId is the local
    /// program it belongs to.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduProgramFile
    {
        /// <summary>
        /// The local key, ProgramId and the Program back-link are all ignored, so ToJson writes
        /// only document fields.
        /// </summary>
        [JsonIgnore]
        public long Id { get; set; }
        [JsonIgnore]
        public long ProgramId { get; set; }
        [JsonIgnore]
        public EduProgram? Program { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public string? Summary { get; set; }
        public EduCanvasType CanvasType { get; set; }
        public ProgramLanguage ProgramLanguage { get; set; }
        public string? ChallengeId { get; set; }
        public string? Data { get; set; }
        public string? Media { get; set; }
        public string? MediaContentType { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        /// <summary>
        /// Declared as a sequence; the EduProgram constructor copies it into a list.
        /// </summary>
        public IEnumerable<EduProgramRobot> Robots { get; set; } = new List<EduProgramRobot>();

        /// <summary>The document as uploaded and as the editors load it.</summary>
        public string ToJson()
        {
            // Uses the class's snake-case naming and skips JsonIgnore members, so ModifiedOn is
            // written as "modified_on" and ChallengeId as "challenge_id".
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>One robot of a program's robot list; owned by programs, files and lessons.</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class EduProgramRobot
    {
        /// <summary>
        /// Holds a family's ToyTypes value as an int, the same value ProgramRobot.RobotId carries.
        /// </summary>
        public int RobotId { get; set; }
        public string? Name { get; set; }
    }

    public class EduProgramFlagResponse
    {
    }

    /// <summary>A program type offered when creating a program.</summary>
    public class ProgramType
    {
        /// <summary>
        /// All properties are get-only, so an item cannot change after it is constructed.
        /// </summary>
        public ProgramType(EduCanvasType canvasType, int order, string selectedIcon, string unselectedIcon, string name)
        {
            CanvasType = canvasType;
            Order = order;
            SelectedIcon = selectedIcon;
            UnselectedIcon = unselectedIcon;
            DisplayName = name;
        }

        public EduCanvasType CanvasType { get; }
        public int Order { get; }
        public string SelectedIcon { get; }
        public string UnselectedIcon { get; }
        public string DisplayName { get; }
    }

    /// <summary>A text program language offered when creating a program.</summary>
    public class ProgramLanguageHelperItem
    {
        public ProgramLanguageHelperItem(ProgramLanguage language, int order, string selectedIcon, string unselectedIcon, string name)
        {
            ProgramLanguage = language;
            Order = order;
            SelectedIcon = selectedIcon;
            UnselectedIcon = unselectedIcon;
            DisplayName = name;
        }

        public ProgramLanguage ProgramLanguage { get; }
        public int Order { get; }
        public string SelectedIcon { get; }
        public string UnselectedIcon { get; }
        public string DisplayName { get; }
    }
}
