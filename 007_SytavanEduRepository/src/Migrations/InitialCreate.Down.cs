/*
 * Reverses the InitialCreate migration by dropping every table it lists, leaving none of them in
 * the database. Entity Framework Core calls Down when this migration is rolled back, and each
 * DropTable call becomes a DROP TABLE statement run in the order written. The order matters
 * because a table cannot be dropped while another table still holds a foreign key to it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Sytavan.Edu.Repository.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The first group drops tables that share a name prefix with a table dropped further
            // down, such as ChallengeAnswers before Challenges and LessonDetails_Robots before
            // LessonDetails. If these hold foreign keys to those later tables, dropping them first
            // keeps the later drops from failing.
            migrationBuilder.DropTable(
                name: "AccelerationSensors");

            migrationBuilder.DropTable(
                name: "AmbientLightSensors");

            migrationBuilder.DropTable(
                name: "AttitudeSensors");

            migrationBuilder.DropTable(
                name: "ChallengeAnswers");

            migrationBuilder.DropTable(
                name: "Challenges_Images");

            migrationBuilder.DropTable(
                name: "ColorSensors");

            migrationBuilder.DropTable(
                name: "EduChallengeLesson");

            migrationBuilder.DropTable(
                name: "EduCSFoundationsTag");

            migrationBuilder.DropTable(
                name: "EduStandard");

            migrationBuilder.DropTable(
                name: "EduStep_Images");

            migrationBuilder.DropTable(
                name: "EduVideo");

            migrationBuilder.DropTable(
                name: "Fastclasses");

            migrationBuilder.DropTable(
                name: "Fastclasslearners");

            migrationBuilder.DropTable(
                name: "FileDownloads");

            migrationBuilder.DropTable(
                name: "GettingStarteds_Tags");

            migrationBuilder.DropTable(
                name: "GyroscopeSensors");

            migrationBuilder.DropTable(
                name: "Instructors");

            migrationBuilder.DropTable(
                name: "LessonDetails_ClassTags");

            migrationBuilder.DropTable(
                name: "LessonDetails_Images");

            migrationBuilder.DropTable(
                name: "LessonDetails_Robots");

            migrationBuilder.DropTable(
                name: "LessonDetails_SubjectTags");

            migrationBuilder.DropTable(
                name: "LessonDetails_ThemeTags");

            migrationBuilder.DropTable(
                name: "Lessons_Tags");

            migrationBuilder.DropTable(
                name: "LocationSensors");

            migrationBuilder.DropTable(
                name: "Messages");

            migrationBuilder.DropTable(
                name: "MobileConfigs");

            migrationBuilder.DropTable(
                name: "ProgramFiles_Robots");

            migrationBuilder.DropTable(
                name: "Programs_EduRobots");

            migrationBuilder.DropTable(
                name: "Programs_Images");

            migrationBuilder.DropTable(
                name: "Students");

            migrationBuilder.DropTable(
                name: "VelocitySensors");

            // From here on the drops remove the tables the earlier group's names point to, such as
            // Challenges, EduStep, GettingStarteds and Lessons.
            migrationBuilder.DropTable(
                name: "Challenges");

            migrationBuilder.DropTable(
                name: "EduCSFoundationsCategory");

            migrationBuilder.DropTable(
                name: "EduStandardSet");

            migrationBuilder.DropTable(
                name: "EduStep");

            migrationBuilder.DropTable(
                name: "GettingStarteds");

            migrationBuilder.DropTable(
                name: "Lessons");

            migrationBuilder.DropTable(
                name: "ProgramFiles");

            // ConfigResponse follows MobileConfigs, which was dropped earlier in the method.
            migrationBuilder.DropTable(
                name: "ConfigResponse");

            // EduJurisdiction follows EduStandardSet, and EduStandardSet follows EduStandard, so
            // this chain is removed from the most dependent table inward.
            migrationBuilder.DropTable(
                name: "EduJurisdiction");

            // LessonDetails comes after all five LessonDetails_ tables.
            migrationBuilder.DropTable(
                name: "LessonDetails");

            // Programs is dropped last, after ProgramFiles and the Programs_ tables.
            migrationBuilder.DropTable(
                name: "Programs");
        }
    }
}
