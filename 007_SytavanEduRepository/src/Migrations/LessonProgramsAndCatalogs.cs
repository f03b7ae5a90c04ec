/*
 * An Entity Framework Core migration for a SQLite database. Up moves the
 * LessonDetails.DefaultProgramId foreign key from the Programs table to a new LessonPrograms table
 * and adds an Others column to EduStep. It also creates tables for data paging, languages, school
 * standards and theme tags, plus two child tables that hold each lesson program's robots and
 * images. Down reverses these steps, dropping the child tables before their parent, and points the
 * key back at Programs.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Sytavan.Edu.Repository.Migrations
{
    /// <inheritdoc />
    public partial class LessonProgramsAndCatalogs : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old key is dropped first so the same DefaultProgramId column can get a new key
            // to LessonPrograms at the end of Up. The column's values are not changed, but from
            // then on they are checked against LessonPrograms ids, not Programs ids.
            migrationBuilder.DropForeignKey(
                name: "FK_LessonDetails_Programs_DefaultProgramId",
                table: "LessonDetails");

            // Nullable, so existing EduStep rows need no value and read as null.
            migrationBuilder.AddColumn<string>(
                name: "Others",
                table: "EduStep",
                type: "TEXT",
                nullable: true);

            // Id uses SQLite AUTOINCREMENT, so ids of deleted rows are not handed out again.
            // Updated is a required INTEGER, while NextPage and PreviousPage are optional text.
            // The table links to no other table.
            migrationBuilder.CreateTable(
                name: "DataPaging",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DataType = table.Column<int>(type: "INTEGER", nullable: false),
                    NextPage = table.Column<string>(type: "TEXT", nullable: true),
                    PreviousPage = table.Column<string>(type: "TEXT", nullable: true),
                    Updated = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DataPaging", x => x.Id);
                });

            // PlatformOrder is required, so every language row needs an order value, while Name
            // may be null.
            migrationBuilder.CreateTable(
                name: "EduLanguages",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    PlatformOrder = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduLanguages", x => x.Id);
                });

            // EducationLevels and StandardSetCategories are required TEXT, unlike Title, so an
            // insert that leaves either null is rejected.
            migrationBuilder.CreateTable(
                name: "EduSchoolStandards",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    EducationLevels = table.Column<string>(type: "TEXT", nullable: false),
                    StandardSetCategories = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduSchoolStandards", x => x.Id);
                });

            // The table holds only an auto-numbered id and an optional title.
            migrationBuilder.CreateTable(
                name: "EduThemeTags",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Title = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EduThemeTags", x => x.Id);
                });

            // IsVirtual is stored as INTEGER because SQLite has no boolean type. ModifiedDate,
            // CanvasType, Status and ProgramRequestType are required integers, while CwistId,
            // Title and ProgramUrl may be null.
            migrationBuilder.CreateTable(
                name: "LessonPrograms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CwistId = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    ProgramUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ModifiedDate = table.Column<long>(type: "INTEGER", nullable: false),
                    CanvasType = table.Column<int>(type: "INTEGER", nullable: false),
                    IsVirtual = table.Column<bool>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    ProgramRequestType = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LessonPrograms", x => x.Id);
                });

            // ProgramId is required, and with cascade delete, removing a LessonPrograms row
            // removes its robot rows too.
            migrationBuilder.CreateTable(
                name: "LessonPrograms_EduRobots",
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
                    table.PrimaryKey("PK_LessonPrograms_EduRobots", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LessonPrograms_EduRobots_LessonPrograms_ProgramId",
                        column: x => x.ProgramId,
                        principalTable: "LessonPrograms",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row holds four sizes of image URL for one lesson program. The rows go with
            // their program on delete, as with the robots table.
            migrationBuilder.CreateTable(
                name: "LessonPrograms_Images",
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
                    table.PrimaryKey("PK_LessonPrograms_Images", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LessonPrograms_Images_LessonPrograms_ProgramId",
                        column: x => x.ProgramId,
                        principalTable: "LessonPrograms",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // These indexes on the child key serve lookups of a program's robots and images, and
            // the cascade deletes from LessonPrograms.
            migrationBuilder.CreateIndex(
                name: "IX_LessonPrograms_EduRobots_ProgramId",
                table: "LessonPrograms_EduRobots",
                column: "ProgramId");

            migrationBuilder.CreateIndex(
                name: "IX_LessonPrograms_Images_ProgramId",
                table: "LessonPrograms_Images",
                column: "ProgramId");

            // No onDelete is given, so the default of no action applies. A LessonPrograms row that
            // a lesson detail still references can't be deleted while foreign keys are enforced.
            migrationBuilder.AddForeignKey(
                name: "FK_LessonDetails_LessonPrograms_DefaultProgramId",
                table: "LessonDetails",
                column: "DefaultProgramId",
                principalTable: "LessonPrograms",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new key is dropped first, since LessonPrograms is still referenced by
            // LessonDetails until then.
            migrationBuilder.DropForeignKey(
                name: "FK_LessonDetails_LessonPrograms_DefaultProgramId",
                table: "LessonDetails");

            // Dropping Others discards whatever was written to it after Up.
            migrationBuilder.DropColumn(
                name: "Others",
                table: "EduStep");

            migrationBuilder.DropTable(
                name: "DataPaging");

            migrationBuilder.DropTable(
                name: "EduLanguages");

            migrationBuilder.DropTable(
                name: "EduSchoolStandards");

            migrationBuilder.DropTable(
                name: "EduThemeTags");

            // The child tables go before LessonPrograms, which they reference. The catalog and
            // paging tables have no links, so their order among themselves doesn't matter.
            migrationBuilder.DropTable(
                name: "LessonPrograms_EduRobots");

            migrationBuilder.DropTable(
                name: "LessonPrograms_Images");

            migrationBuilder.DropTable(
                name: "LessonPrograms");

            // Restores the key to Programs, so each DefaultProgramId is again read as a Programs
            // id. Values set while the key pointed at LessonPrograms are not converted.
            migrationBuilder.AddForeignKey(
                name: "FK_LessonDetails_Programs_DefaultProgramId",
                table: "LessonDetails",
                column: "DefaultProgramId",
                principalTable: "Programs",
                principalColumn: "Id");
        }
    }
}
