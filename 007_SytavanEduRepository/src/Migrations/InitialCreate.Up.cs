using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Sytavan.Edu.Repository.Sql;

namespace Sytavan.Edu.Repository.Migrations
{
    /// <summary>
    /// Adds the initial project database to the local storage.
    /// </summary>
    [DbContext(typeof(SytavanEduDatabaseContext))]
    [Migration("20261213140250_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Sensor tables have no foreign keys. ProgramId is required TEXT while Programs.Id is
            // INTEGER, so sensor rows stay when a program is deleted. Sqlite:Autoincrement keeps
            // SQLite from ever reusing an Id, even after the newest row is deleted.
            migrationBuilder.CreateTable(
                name: "AccelerationSensors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    X = table.Column<float>(type: "REAL", nullable: false),
                    Y = table.Column<float>(type: "REAL", nullable: false),
                    Z = table.Column<float>(type: "REAL", nullable: false),
                    Magnitude = table.Column<float>(type: "REAL", nullable: false),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramId = table.Column<string>(type: "TEXT", nullable: false),
                    SessionIndex = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccelerationSensors", x => x.Id);
                });

            // Same shape as the other sensor tables: the reading plus Date, ProgramId and
            // SessionIndex, all required. Date is an INTEGER because SQLite has no date type.
            migrationBuilder.CreateTable(
                name: "AmbientLightSensors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AmbientLight = table.Column<float>(type: "REAL", nullable: false),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramId = table.Column<string>(type: "TEXT", nullable: false),
                    SessionIndex = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AmbientLightSensors", x => x.Id);
                });

            // Pitch, Roll and Yaw are single-precision REAL values and must be present.
            migrationBuilder.CreateTable(
                name: "AttitudeSensors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Pitch = table.Column<float>(type: "REAL", nullable: false),
                    Roll = table.Column<float>(type: "REAL", nullable: false),
                    Yaw = table.Column<float>(type: "REAL", nullable: false),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramId = table.Column<string>(type: "TEXT", nullable: false),
                    SessionIndex = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AttitudeSensors", x => x.Id);
                });

            // CwistId is INTEGER here but TEXT in Programs, so the two ids cannot be compared
            // without a conversion. Bool columns such as IsSelfAssigned are INTEGER because SQLite
            // stores booleans as 0 or 1.
            migrationBuilder.CreateTable(
                name: "Challenges",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CwistId = table.Column<long>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    AnswersUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ApprovedDate = table.Column<long>(type: "INTEGER", nullable: true),
                    ModifiedDate = table.Column<long>(type: "INTEGER", nullable: true),
                    AttachedProgramIdentifier = table.Column<string>(type: "TEXT", nullable: true),
                    IsSelfAssigned = table.Column<bool>(type: "INTEGER", nullable: false),
                    LikeCount = table.Column<int>(type: "INTEGER", nullable: true),
                    OriginalActivityId = table.Column<long>(type: "INTEGER", nullable: true),
                    Progression = table.Column<long>(type: "INTEGER", nullable: true),
                    RegularImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Challenges", x => x.Id);
                });

            // Red, Green, Blue and Index are shorts held in INTEGER columns. SQLite puts no 16-bit
            // limit on them; only the short type in code does.
            migrationBuilder.CreateTable(
                name: "ColorSensors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Red = table.Column<short>(type: "INTEGER", nullable: false),
                    Green = table.Column<short>(type: "INTEGER", nullable: false),
                    Blue = table.Column<short>(type: "INTEGER", nullable: false),
                    Index = table.Column<short>(type: "INTEGER", nullable: false),
                    Confidence = table.Column<float>(type: "REAL", nullable: false),
                    IsValid = table.Column<bool>(type: "INTEGER", nullable: false),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramId = table.Column<string>(type: "TEXT", nullable: false),
                    SessionIndex = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ColorSensors", x => x.Id);
                });

            // This Id is int, not long like most tables, and
            // EduCSFoundationsCategory.EduConfigResponseId matches it. PlatformConfig_ApiVersion
            // has the Owner_Property shape that EF Core gives an owned type stored in its owner's
            // table.
            migrationBuilder.CreateTable(
                name: "ConfigResponse",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PlatformConfig_ApiVersion = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ConfigResponse", x => x.Id);
                });

            // Fastclasses, Fastclasslearners, FileDownloads and MobileConfigs hold only their key
            // column in this schema.
            migrationBuilder.CreateTable(
                name: "Fastclasses",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Fastclasses", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Fastclasslearners",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Fastclasslearners", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "FileDownloads",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FileDownloads", x => x.Id);
                });

            // ServerId and every data column are nullable, so a row may carry nothing but its
            // local Id.
            migrationBuilder.CreateTable(
                name: "GettingStarteds",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ServerId = table.Column<long>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Image = table.Column<string>(type: "TEXT", nullable: true),
                    LikeCount = table.Column<int>(type: "INTEGER", nullable: true),
                    Modified = table.Column<long>(type: "INTEGER", nullable: true),
                    PaidContent = table.Column<bool>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GettingStarteds", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "GyroscopeSensors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    X = table.Column<float>(type: "REAL", nullable: false),
                    Y = table.Column<float>(type: "REAL", nullable: false),
                    Z = table.Column<float>(type: "REAL", nullable: false),
                    Magnitude = table.Column<float>(type: "REAL", nullable: false),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramId = table.Column<string>(type: "TEXT", nullable: false),
                    SessionIndex = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GyroscopeSensors", x => x.Id);
                });

            // UserGroups is the only required text column here, so an insert with a null
            // UserGroups fails.
            migrationBuilder.CreateTable(
                name: "Instructors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ScreenName = table.Column<string>(type: "TEXT", nullable: true),
                    IsParentProfile = table.Column<bool>(type: "INTEGER", nullable: false),
                    UserGroups = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    GivenName = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Avatar = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Instructors", x => x.Id);
                });

            // PlatformId is nullable here but required in LessonDetails.
            migrationBuilder.CreateTable(
                name: "Lessons",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PlatformId = table.Column<long>(type: "INTEGER", nullable: true),
                    CsfTag = table.Column<string>(type: "TEXT", nullable: true),
                    Featured = table.Column<bool>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Image = table.Column<string>(type: "TEXT", nullable: true),
                    LikeCount = table.Column<int>(type: "INTEGER", nullable: true),
                    Modified = table.Column<long>(type: "INTEGER", nullable: true),
                    PaidContent = table.Column<bool>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lessons", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "LocationSensors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    X = table.Column<float>(type: "REAL", nullable: false),
                    Y = table.Column<float>(type: "REAL", nullable: false),
                    TotalDistance = table.Column<double>(type: "REAL", nullable: false),
                    TotalDistanceX = table.Column<double>(type: "REAL", nullable: false),
                    TotalDistanceY = table.Column<double>(type: "REAL", nullable: false),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramId = table.Column<string>(type: "TEXT", nullable: false),
                    SessionIndex = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LocationSensors", x => x.Id);
                });

            // Date and IsViewed are required, while Title, Body and Link may be null.
            migrationBuilder.CreateTable(
                name: "Messages",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    Body = table.Column<string>(type: "TEXT", nullable: true),
                    Link = table.Column<string>(type: "TEXT", nullable: true),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    IsViewed = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Messages", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "MobileConfigs",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MobileConfigs", x => x.Id);
                });

            // CanvasType, Rank, Status, ProgramRequestType and SyncState are required integers. If
            // they hold enum values, renumbering an enum changes what stored rows mean. CwistId is
            // nullable TEXT.
            migrationBuilder.CreateTable(
                name: "Programs",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CwistId = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    CanvasType = table.Column<int>(type: "INTEGER", nullable: false),
                    ExternalMediaUrl = table.Column<string>(type: "TEXT", nullable: true),
                    IsPublic = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsTutorial = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsVirtual = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsFeatured = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsFlagged = table.Column<bool>(type: "INTEGER", nullable: false),
                    Rank = table.Column<int>(type: "INTEGER", nullable: false),
                    Media = table.Column<string>(type: "TEXT", nullable: true),
                    MediaContentType = table.Column<string>(type: "TEXT", nullable: true),
                    ModifiedDate = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramUrl = table.Column<string>(type: "TEXT", nullable: true),
                    SharedWithClassmates = table.Column<bool>(type: "INTEGER", nullable: false),
                    SharedWithTeacher = table.Column<bool>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatorName = table.Column<string>(type: "TEXT", nullable: true),
                    KidOrParent = table.Column<string>(type: "TEXT", nullable: true),
                    ProgramRequestType = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncState = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Programs", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Students",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Username = table.Column<string>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    GivenName = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Avatar = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Students", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "VelocitySensors",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    X = table.Column<float>(type: "REAL", nullable: false),
                    Y = table.Column<float>(type: "REAL", nullable: false),
                    Magnitude = table.Column<float>(type: "REAL", nullable: false),
                    Date = table.Column<long>(type: "INTEGER", nullable: false),
                    ProgramId = table.Column<string>(type: "TEXT", nullable: false),
                    SessionIndex = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VelocitySensors", x => x.Id);
                });

            // From here on each table points at a table created above, so a principal table must
            // be created before any table that references it. Deleting a challenge deletes its
            // answers.
            migrationBuilder.CreateTable(
                name: "ChallengeAnswers",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ChallengeId = table.Column<long>(type: "INTEGER", nullable: false),
                    Answer = table.Column<string>(type: "TEXT", nullable: true),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ChallengeAnswers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ChallengeAnswers_Challenges_ChallengeId",
                        column: x => x.ChallengeId,
                        principalTable: "Challenges",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The Table_Navigation name and the Large/Regular/Small/Thumbnail _Url columns follow
            // EF Core's naming for an owned collection. Deleting a challenge deletes its images.
            migrationBuilder.CreateTable(
                name: "Challenges_Images",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Large_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Regular_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Small_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Thumbnail_Url = table.Column<string>(type: "TEXT", nullable: true),
                    EduChallengeId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Challenges_Images", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Challenges_Images_Challenges_EduChallengeId",
                        column: x => x.EduChallengeId,
                        principalTable: "Challenges",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Rows are deleted with their challenge. OriginalActivityId is required here, although
            // it is nullable on Challenges.
            migrationBuilder.CreateTable(
                name: "EduChallengeLesson",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    OriginalActivityId = table.Column<long>(type: "INTEGER", nullable: false),
                    EduChallengeId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduChallengeLesson", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduChallengeLesson_Challenges_EduChallengeId",
                        column: x => x.EduChallengeId,
                        principalTable: "Challenges",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Uses an int key and an int link to ConfigResponse. Deleting the config row deletes
            // its categories and, through them, their tags.
            migrationBuilder.CreateTable(
                name: "EduCSFoundationsCategory",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Slug = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduConfigResponseId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduCSFoundationsCategory", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduCSFoundationsCategory_ConfigResponse_EduConfigResponseId",
                        column: x => x.EduConfigResponseId,
                        principalTable: "ConfigResponse",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Deleting a getting-started row deletes its tags.
            migrationBuilder.CreateTable(
                name: "GettingStarteds_Tags",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    GettingStartedId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GettingStarteds_Tags", x => x.Id);
                    table.ForeignKey(
                        name: "FK_GettingStarteds_Tags_GettingStarteds_GettingStartedId",
                        column: x => x.GettingStartedId,
                        principalTable: "GettingStarteds",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Deleting a lesson deletes its tags.
            migrationBuilder.CreateTable(
                name: "Lessons_Tags",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lessons_Tags", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Lessons_Tags_Lessons_EduLessonId",
                        column: x => x.EduLessonId,
                        principalTable: "Lessons",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PlatformId is required here. Duration_Name and Duration_Title are one owned value
            // split across two columns, and ThingsYouNeed is a single TEXT column.
            migrationBuilder.CreateTable(
                name: "LessonDetails",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PlatformId = table.Column<long>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    OwnerName = table.Column<string>(type: "TEXT", nullable: true),
                    Duration_Name = table.Column<string>(type: "TEXT", nullable: true),
                    Duration_Title = table.Column<string>(type: "TEXT", nullable: true),
                    ThingsYouNeed = table.Column<string>(type: "TEXT", nullable: true),
                    IsFavourite = table.Column<bool>(type: "INTEGER", nullable: false),
                    LikeCount = table.Column<int>(type: "INTEGER", nullable: true),
                    MaximumGrade = table.Column<int>(type: "INTEGER", nullable: true),
                    MinimumGrade = table.Column<int>(type: "INTEGER", nullable: true),
                    Modified = table.Column<long>(type: "INTEGER", nullable: true),
                    PaidContent = table.Column<bool>(type: "INTEGER", nullable: false),
                    PaidContentPurchased = table.Column<bool>(type: "INTEGER", nullable: false),
                    DefaultProgramId = table.Column<long>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LessonDetails", x => x.Id);
                    // No onDelete is given, so NoAction applies. With foreign keys enforced,
                    // deleting a program still named as a default fails until DefaultProgramId is
                    // cleared.
                    table.ForeignKey(
                        name: "FK_LessonDetails_Programs_DefaultProgramId",
                        column: x => x.DefaultProgramId,
                        principalTable: "Programs",
                        principalColumn: "Id");
                });

            // The unique index on ProgramId below allows at most one file per program, and
            // deleting the program deletes its file. Identifier and Name are required.
            migrationBuilder.CreateTable(
                name: "ProgramFiles",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ProgramId = table.Column<long>(type: "INTEGER", nullable: false),
                    Identifier = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Summary = table.Column<string>(type: "TEXT", nullable: true),
                    CanvasType = table.Column<int>(type: "INTEGER", nullable: false),
                    ProgramLanguage = table.Column<int>(type: "INTEGER", nullable: false),
                    ChallengeId = table.Column<string>(type: "TEXT", nullable: true),
                    Data = table.Column<string>(type: "TEXT", nullable: true),
                    Media = table.Column<string>(type: "TEXT", nullable: true),
                    MediaContentType = table.Column<string>(type: "TEXT", nullable: true),
                    ModifiedOn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProgramFiles", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProgramFiles_Programs_ProgramId",
                        column: x => x.ProgramId,
                        principalTable: "Programs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // RobotId is required, and rows are deleted with their program.
            migrationBuilder.CreateTable(
                name: "Programs_EduRobots",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    RobotId = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    ProgramId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Programs_EduRobots", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Programs_EduRobots_Programs_ProgramId",
                        column: x => x.ProgramId,
                        principalTable: "Programs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Programs_Images",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Large_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Regular_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Small_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Thumbnail_Url = table.Column<string>(type: "TEXT", nullable: true),
                    ProgramId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Programs_Images", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Programs_Images_Programs_ProgramId",
                        column: x => x.ProgramId,
                        principalTable: "Programs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Uses int keys like its category, and deleting the category deletes its tags.
            migrationBuilder.CreateTable(
                name: "EduCSFoundationsTag",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduCSFoundationsCategoryId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduCSFoundationsTag", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduCSFoundationsTag_EduCSFoundationsCategory_EduCSFoundationsCategoryId",
                        column: x => x.EduCSFoundationsCategoryId,
                        principalTable: "EduCSFoundationsCategory",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The top of a cascade chain: deleting a lesson detail deletes its jurisdictions,
            // their standard sets and those sets' standards.
            migrationBuilder.CreateTable(
                name: "EduJurisdiction",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailJurisdictionId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduJurisdiction", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduJurisdiction_LessonDetails_EduLessonDetailJurisdictionId",
                        column: x => x.EduLessonDetailJurisdictionId,
                        principalTable: "LessonDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PlatformId is int here, while LessonDetails.PlatformId is long. The Answer_* columns
            // store one owned answer per step, all nullable. Deleting the lesson detail deletes
            // its steps, and with them their images and video.
            migrationBuilder.CreateTable(
                name: "EduStep",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PlatformId = table.Column<int>(type: "INTEGER", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Hint = table.Column<string>(type: "TEXT", nullable: true),
                    PromptButtonLabel = table.Column<string>(type: "TEXT", nullable: true),
                    PromptId = table.Column<int>(type: "INTEGER", nullable: true),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    IncludeProgram = table.Column<bool>(type: "INTEGER", nullable: true),
                    Answer_AnswerType = table.Column<string>(type: "TEXT", nullable: true),
                    Answer_Choices = table.Column<string>(type: "TEXT", nullable: true),
                    Answer_CorrectAnswer = table.Column<string>(type: "TEXT", nullable: true),
                    Answer_Question = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduStep", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduStep_LessonDetails_EduLessonDetailId",
                        column: x => x.EduLessonDetailId,
                        principalTable: "LessonDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The column EduLessonDetailJurisdictionsId points at LessonDetails, not at
            // EduJurisdiction.
            migrationBuilder.CreateTable(
                name: "LessonDetails_ClassTags",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailJurisdictionsId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LessonDetails_ClassTags", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LessonDetails_ClassTags_LessonDetails_EduLessonDetailJurisdictionsId",
                        column: x => x.EduLessonDetailJurisdictionsId,
                        principalTable: "LessonDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "LessonDetails_Images",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Large_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Regular_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Small_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Thumbnail_Url = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LessonDetails_Images", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LessonDetails_Images_LessonDetails_EduLessonDetailId",
                        column: x => x.EduLessonDetailId,
                        principalTable: "LessonDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "LessonDetails_Robots",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    RobotId = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LessonDetails_Robots", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LessonDetails_Robots_LessonDetails_EduLessonDetailId",
                        column: x => x.EduLessonDetailId,
                        principalTable: "LessonDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Subject tags and theme tags each hang off LessonDetails through their own key
            // column, and both are deleted with the lesson detail.
            migrationBuilder.CreateTable(
                name: "LessonDetails_SubjectTags",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailSubjectTagId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LessonDetails_SubjectTags", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LessonDetails_SubjectTags_LessonDetails_EduLessonDetailSubjectTagId",
                        column: x => x.EduLessonDetailSubjectTagId,
                        principalTable: "LessonDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "LessonDetails_ThemeTags",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailThemeTagId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LessonDetails_ThemeTags", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LessonDetails_ThemeTags_LessonDetails_EduLessonDetailThemeTagId",
                        column: x => x.EduLessonDetailThemeTagId,
                        principalTable: "LessonDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Deleting a program cascades to its file and from there to that file's robots.
            migrationBuilder.CreateTable(
                name: "ProgramFiles_Robots",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    RobotId = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    ProgramFileId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProgramFiles_Robots", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProgramFiles_Robots_ProgramFiles_ProgramFileId",
                        column: x => x.ProgramFileId,
                        principalTable: "ProgramFiles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The column EduLessonDetailJurisdictionStandardSetId points at EduJurisdiction.
            migrationBuilder.CreateTable(
                name: "EduStandardSet",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailJurisdictionStandardSetId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduStandardSet", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduStandardSet_EduJurisdiction_EduLessonDetailJurisdictionStandardSetId",
                        column: x => x.EduLessonDetailJurisdictionStandardSetId,
                        principalTable: "EduJurisdiction",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "EduStep_Images",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Large_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Regular_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Small_Url = table.Column<string>(type: "TEXT", nullable: true),
                    Thumbnail_Url = table.Column<string>(type: "TEXT", nullable: true),
                    EduStepId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduStep_Images", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduStep_Images_EduStep_EduStepId",
                        column: x => x.EduStepId,
                        principalTable: "EduStep",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The unique index on EduLessonDetailStepId further down allows at most one video per
            // step.
            migrationBuilder.CreateTable(
                name: "EduVideo",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Preview = table.Column<string>(type: "TEXT", nullable: true),
                    YoutubeId = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailStepId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduVideo", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduVideo_EduStep_EduLessonDetailStepId",
                        column: x => x.EduLessonDetailStepId,
                        principalTable: "EduStep",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The column EduLessonDetailJurisdictionStandardId points at EduStandardSet.
            migrationBuilder.CreateTable(
                name: "EduStandard",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Code = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    EduLessonDetailJurisdictionStandardId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduStandard", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EduStandard_EduStandardSet_EduLessonDetailJurisdictionStandardId",
                        column: x => x.EduLessonDetailJurisdictionStandardId,
                        principalTable: "EduStandardSet",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQLite does not index foreign key columns on its own, so each index here serves one
            // key's joins and cascade lookups.
            migrationBuilder.CreateIndex(
                name: "IX_ChallengeAnswers_ChallengeId",
                table: "ChallengeAnswers",
                column: "ChallengeId");

            migrationBuilder.CreateIndex(
                name: "IX_Challenges_Images_EduChallengeId",
                table: "Challenges_Images",
                column: "EduChallengeId");

            migrationBuilder.CreateIndex(
                name: "IX_EduChallengeLesson_EduChallengeId",
                table: "EduChallengeLesson",
                column: "EduChallengeId");

            migrationBuilder.CreateIndex(
                name: "IX_EduCSFoundationsCategory_EduConfigResponseId",
                table: "EduCSFoundationsCategory",
                column: "EduConfigResponseId");

            migrationBuilder.CreateIndex(
                name: "IX_EduCSFoundationsTag_EduCSFoundationsCategoryId",
                table: "EduCSFoundationsTag",
                column: "EduCSFoundationsCategoryId");

            migrationBuilder.CreateIndex(
                name: "IX_EduJurisdiction_EduLessonDetailJurisdictionId",
                table: "EduJurisdiction",
                column: "EduLessonDetailJurisdictionId");

            migrationBuilder.CreateIndex(
                name: "IX_EduStandard_EduLessonDetailJurisdictionStandardId",
                table: "EduStandard",
                column: "EduLessonDetailJurisdictionStandardId");

            migrationBuilder.CreateIndex(
                name: "IX_EduStandardSet_EduLessonDetailJurisdictionStandardSetId",
                table: "EduStandardSet",
                column: "EduLessonDetailJurisdictionStandardSetId");

            migrationBuilder.CreateIndex(
                name: "IX_EduStep_EduLessonDetailId",
                table: "EduStep",
                column: "EduLessonDetailId");

            migrationBuilder.CreateIndex(
                name: "IX_EduStep_Images_EduStepId",
                table: "EduStep_Images",
                column: "EduStepId");

            // Unique, so a second video for the same step fails to insert.
            migrationBuilder.CreateIndex(
                name: "IX_EduVideo_EduLessonDetailStepId",
                table: "EduVideo",
                column: "EduLessonDetailStepId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_GettingStarteds_Tags_GettingStartedId",
                table: "GettingStarteds_Tags",
                column: "GettingStartedId");

            // Not unique, so many lesson details may share one default program.
            migrationBuilder.CreateIndex(
                name: "IX_LessonDetails_DefaultProgramId",
                table: "LessonDetails",
                column: "DefaultProgramId");

            migrationBuilder.CreateIndex(
                name: "IX_LessonDetails_ClassTags_EduLessonDetailJurisdictionsId",
                table: "LessonDetails_ClassTags",
                column: "EduLessonDetailJurisdictionsId");

            migrationBuilder.CreateIndex(
                name: "IX_LessonDetails_Images_EduLessonDetailId",
                table: "LessonDetails_Images",
                column: "EduLessonDetailId");

            migrationBuilder.CreateIndex(
                name: "IX_LessonDetails_Robots_EduLessonDetailId",
                table: "LessonDetails_Robots",
                column: "EduLessonDetailId");

            migrationBuilder.CreateIndex(
                name: "IX_LessonDetails_SubjectTags_EduLessonDetailSubjectTagId",
                table: "LessonDetails_SubjectTags",
                column: "EduLessonDetailSubjectTagId");

            migrationBuilder.CreateIndex(
                name: "IX_LessonDetails_ThemeTags_EduLessonDetailThemeTagId",
                table: "LessonDetails_ThemeTags",
                column: "EduLessonDetailThemeTagId");

            migrationBuilder.CreateIndex(
                name: "IX_Lessons_Tags_EduLessonId",
                table: "Lessons_Tags",
                column: "EduLessonId");

            // Unique, so a second program file for the same ProgramId fails to insert.
            migrationBuilder.CreateIndex(
                name: "IX_ProgramFiles_ProgramId",
                table: "ProgramFiles",
                column: "ProgramId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProgramFiles_Robots_ProgramFileId",
                table: "ProgramFiles_Robots",
                column: "ProgramFileId");

            migrationBuilder.CreateIndex(
                name: "IX_Programs_EduRobots_ProgramId",
                table: "Programs_EduRobots",
                column: "ProgramId");

            migrationBuilder.CreateIndex(
                name: "IX_Programs_Images_ProgramId",
                table: "Programs_Images",
                column: "ProgramId");
        }
    }
}
