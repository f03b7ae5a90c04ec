/*
 * Maps the education, lesson, program, messaging and sensor models to an Entity Framework Core
 * database, with SQLite as the fallback provider. Callers reach each table through the DbSet
 * properties. OnModelCreating turns nested collections into owned child tables, each keyed by a
 * shadow Id and linked to its owner by a shadow foreign key. It then stores every DateTimeOffset
 * property as a 64-bit integer, and saves three string lists as single comma-joined columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using System;
using System.Linq;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;

namespace Sytavan.Edu.Repository.Sql;

public class SytavanEduDatabaseContext : DbContext
{
    /// <summary>
    /// The options go straight to the base context, so a provider chosen here (for example through
    /// dependency injection) marks the builder as configured and OnConfiguring leaves it alone.
    /// </summary>
    public SytavanEduDatabaseContext(DbContextOptions<SytavanEduDatabaseContext> options) : base(options)
    {
    }

    public virtual DbSet<EduMobileConfig> MobileConfigs { get; set; }

    public virtual DbSet<Sytavan.Edu.Models.FileDownload> FileDownloads { get; set; }
    public virtual DbSet<EduGettingStarted> GettingStarteds { get; set; }
    public virtual DbSet<EduLesson> Lessons { get; set; }
    public virtual DbSet<EduLessonDetail> LessonDetails { get; set; }

    public virtual DbSet<EduChallenge> Challenges { get; set; }
    public virtual DbSet<EduChallengeAnswer> ChallengeAnswers { get; set; }
    public virtual DbSet<EduProgram> Programs { get; set; }

    public virtual DbSet<EduLessonProgram> LessonPrograms { get; set; }

    public virtual DbSet<EduProgramFile> ProgramFiles { get; set; }

    public virtual DbSet<Instructor> Instructors { get; set; }

    public virtual DbSet<Student> Students { get; set; }
    public virtual DbSet<EduFastclass> Fastclasses { get; set; }
    public virtual DbSet<EduFastclassLearner> Fastclasslearners { get; set; }
    public virtual DbSet<EduMessage> Messages { get; set; }
    public virtual DbSet<EduSchoolStandard> EduSchoolStandards { get; set; }

    public virtual DbSet<EduThemeTag> EduThemeTags { get; set; }
    public virtual DbSet<EduLanguage> EduLanguages { get; set; }

    public virtual DbSet<Sytavan.Edu.Models.Sensor.AccelerationSensor> AccelerationSensors { get; set; }
    public virtual DbSet<Sytavan.Edu.Models.Sensor.AmbientLightSensor> AmbientLightSensors { get; set; }
    public virtual DbSet<Sytavan.Edu.Models.Sensor.AttitudeSensor> AttitudeSensors { get; set; }
    public virtual DbSet<Sytavan.Edu.Models.Sensor.ColorSensor> ColorSensors { get; set; }
    public virtual DbSet<Sytavan.Edu.Models.Sensor.GyroscopeSensor> GyroscopeSensors { get; set; }
    public virtual DbSet<Sytavan.Edu.Models.Sensor.LocationSensor> LocationSensors { get; set; }
    public virtual DbSet<Sytavan.Edu.Models.Sensor.VelocitySensor> VelocitySensors { get; set; }
    public virtual DbSet<EduConfigResponse> ConfigResponse { get; set; }
    public virtual DbSet<Sytavan.Edu.Models.Filtering.DataPagingToken> DataPaging { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // The SQLite file is used only when no provider came in through the constructor options.
        // The relative Data Source resolves against the process working directory.
        if (!optionsBuilder.IsConfigured)
        {
            optionsBuilder.UseSqlite("Data Source=SytavanEdu.db");
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.UseCollation("SQL_Latin1_General_CP1_CS_AS");
        base.OnModelCreating(modelBuilder);

        // In each OwnsMany block the child items live in their own table. Their long Id exists
        // only as a shadow property and is the sole primary key. A shadow ProgramId column points
        // back to the owning row. Loading the owner brings its owned rows with it, and removing an
        // item from the collection deletes its row.
        modelBuilder.Entity<EduProgram>().OwnsMany(program => program.Images, image =>
        {
            image.WithOwner().HasForeignKey("ProgramId");
            image.Property<long>("Id");
            image.HasKey("Id");
        });

        modelBuilder.Entity<EduProgram>().OwnsMany(program => program.EduRobots, robot =>
        {
            robot.WithOwner().HasForeignKey("ProgramId");
            robot.Property<long>("Id");
            robot.HasKey("Id");
        });

        // EduLessonProgram reuses the shadow column name ProgramId. Each owned collection gets its
        // own table, so this column does not collide with the one used for EduProgram.
        modelBuilder.Entity<EduLessonProgram>().OwnsMany(program => program.Images, image =>
        {
            image.WithOwner().HasForeignKey("ProgramId");
            image.Property<long>("Id");
            image.HasKey("Id");
        });

        modelBuilder.Entity<EduLessonProgram>().OwnsMany(program => program.EduRobots, robot =>
        {
            robot.WithOwner().HasForeignKey("ProgramId");
            robot.Property<long>("Id");
            robot.HasKey("Id");
        });

        modelBuilder.Entity<EduProgramFile>().OwnsMany(programFile => programFile.Robots, robot =>
        {
            robot.WithOwner().HasForeignKey("ProgramFileId");
            robot.Property<long>("Id");
            robot.HasKey("Id");
        });

        // The owner key is also declared required, so a tag row cannot be saved without the
        // GettingStarted row it belongs to.
        modelBuilder.Entity<EduGettingStarted>().OwnsMany(item => item.Tags, tag =>
        {
            tag.WithOwner().HasForeignKey("GettingStartedId");
            tag.Property<long>("GettingStartedId").IsRequired();
            tag.Property<long>("Id");
            tag.HasKey("Id");
        });

        modelBuilder.Entity<EduChallenge>().OwnsMany(challenge => challenge.Images, image =>
        {
            image.WithOwner().HasForeignKey("EduChallengeId");
            image.Property<long>("Id");
            image.HasKey("Id");
        });

        modelBuilder.Entity<EduChallenge>().OwnsMany(challenge => challenge.Lessons, lesson =>
        {
            lesson.WithOwner().HasForeignKey("EduChallengeId");
            lesson.Property<long>("Id");
            lesson.HasKey("Id");
        });

        // These owned rows use int keys rather than long keys. Each category owns its own table of
        // subcategories, which links back through EduCSFoundationsCategoryId. This gives a
        // two-level chain: config response, then category, then subcategory.
        modelBuilder.Entity<EduConfigResponse>().OwnsMany(config => config.CSFoundations, csf =>
        {
            csf.WithOwner().HasForeignKey("EduConfigResponseId");
            csf.Property<int>("Id");
            csf.HasKey("Id");

            csf.OwnsMany(csfCategory => csfCategory.SubCategories, subCategory =>
            {
                subCategory.WithOwner().HasForeignKey("EduCSFoundationsCategoryId");
                subCategory.Property<int>("Id");
                subCategory.HasKey("Id");
            });

        });

        // Each step owns at most one Video, which is stored in a table keyed by its own shadow Id.
        // The video row links to its step through EduLessonDetailStepId.
        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
            lessonDetail => lessonDetail.Steps,
            step =>
            {
                step.OwnsOne(
                   stepVideo => stepVideo.Video,
                   stepVideo =>
                   {
                       stepVideo.WithOwner()
                          .HasForeignKey("EduLessonDetailStepId");

                       stepVideo.Property<long>("Id");
                       stepVideo.HasKey("Id");
                   });
            });

        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
            lessonDetail => lessonDetail.Images,
            image =>
            {
                image.WithOwner()
                   .HasForeignKey("EduLessonDetailId");

                image.Property<long>("Id");
                image.HasKey("Id");
            });

        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
           lessonDetail => lessonDetail.Robots,
           robot =>
           {
               robot.WithOwner()
                  .HasForeignKey("EduLessonDetailId");

               robot.Property<long>("Id");
               robot.HasKey("Id");
           });

        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
           lessonDetail => lessonDetail.ThemeTags,
           themeTags =>
           {
               themeTags.WithOwner()
                  .HasForeignKey("EduLessonDetailThemeTagId");

               themeTags.Property<long>("Id");
               themeTags.HasKey("Id");
           });

        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
           lessonDetail => lessonDetail.ClassTags,
           classTags =>
           {
               classTags.WithOwner()
                  .HasForeignKey("EduLessonDetailJurisdictionsId");

               classTags.Property<long>("Id");
               classTags.HasKey("Id");
           });

        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
           lessonDetail => lessonDetail.SubjectTags,
           subjectTags =>
           {
               subjectTags.WithOwner()
                  .HasForeignKey("EduLessonDetailSubjectTagId");

               subjectTags.Property<long>("Id");
               subjectTags.HasKey("Id");
           });

        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
           lessonDetail => lessonDetail.SubjectTags,
           subjectTags =>
           {
               subjectTags.WithOwner()
                  .HasForeignKey("EduLessonDetailSubjectTagId");

               subjectTags.Property<long>("Id");
               subjectTags.HasKey("Id");
           });

        modelBuilder.Entity<EduLessonDetail>().OwnsMany(
           lessonDetail => lessonDetail.Jurisdictions,
           jurisdictions =>
           {
               jurisdictions.WithOwner()
                  .HasForeignKey("EduLessonDetailJurisdictionId");

               jurisdictions.Property<long>("Id");
               jurisdictions.HasKey("Id");

               // Three levels of ownership: lesson detail, jurisdiction, standard set, then
               // standard. Each level has its own table, a long shadow Id and a foreign key to the
               // level directly above it, so a whole jurisdiction tree loads and saves with its
               // lesson detail.
               jurisdictions.OwnsMany(
               jurisdiction => jurisdiction.StandardSets,
               standardSets =>
               {
                   standardSets.WithOwner()
                      .HasForeignKey("EduLessonDetailJurisdictionStandardSetId");

                   standardSets.Property<long>("Id");
                   standardSets.HasKey("Id");

                   standardSets.OwnsMany(
                       standardSet => standardSet.Standards,
                       standards =>
                       {
                           standards.WithOwner()
                              .HasForeignKey("EduLessonDetailJurisdictionStandardId");

                           standards.Property<long>("Id");
                           standards.HasKey("Id");
                       });
               });
           });

        // Runs after the owned-type mappings because it scans the model as it stands at this
        // point. Entity types added after the loop would not get the converter.
        foreach (var entityType in modelBuilder.Model.GetEntityTypes())
        {
            // Public CLR properties are matched by exact type, so both DateTimeOffset and nullable
            // DateTimeOffset are included, while DateTime and other types are left as they are.
            var properties = entityType.ClrType.GetProperties()
                .Where(p => p.PropertyType == typeof(DateTimeOffset)
                    || p.PropertyType == typeof(DateTimeOffset?))
                .ToList();
            foreach (var property in properties)
            {
                // The converter saves each value as a single 64-bit integer column instead of
                // text. The property is looked up by the entity type's name and the CLR property
                // name.
                modelBuilder
                    .Entity(entityType.Name)
                    .Property(property.Name)
                    .HasConversion(new Microsoft.EntityFrameworkCore.Storage.ValueConversion.DateTimeOffsetToBinaryConverter());
            }
        }

        // The list is written as one comma-joined string and read back by splitting on commas. For
        // example, ["K", "1", "2"] is stored as "K,1,2" and comes back as three items. An empty
        // list is stored as "" and comes back as an empty list. Empty entries are dropped on read,
        // and an item that itself contains a comma comes back as two items.
        modelBuilder.Entity<EduSchoolStandard>()
 .Property(e => e.EducationLevels)
 .HasConversion(
     v => string.Join(',', v),
     v => v.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList());

        // Same comma-joined round trip as EducationLevels, with the same rules for empty and
        // comma-containing entries.
        modelBuilder.Entity<EduSchoolStandard>()
 .Property(e => e.StandardSetCategories)
 .HasConversion(
     v => string.Join(',', v),
     v => v.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList());

        // UserGroups uses the same comma-joined round trip as the standard lists. For example,
        // ["admin", "staff"] is stored as "admin,staff".
        modelBuilder.Entity<Instructor>()
.Property(e => e.UserGroups)
.HasConversion(
    v => string.Join(',', v),
    v => v.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList());

    }
}
