/*
 * Runs the repository layer end to end against a real SQLite file. Each test gets a fresh database
 * path, the constructor migrates it, and the test then calls the shared repository singleton.
 * Results are read back either through the repository's own read methods or through a separate EF
 * Core context on the same path, so they show what was committed to the file. Dispose clears
 * SQLite's connection pools before deleting the file. Two tests step outside storage: one sends an
 * error status from a local HTTP listener to a download, and one formats a birthdate under a
 * culture with a non-Gregorian default calendar.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Models.Sensor;
using Sytavan.Edu.Repository.Sql;

namespace Sytavan.Edu.Repository.Tests;

/// <summary>
/// Each test starts the store as the app does, DataAccess.InitializeDatabase on a new file, and
/// works through SytavanEduRepository.Instance. Repositories that read LocalUserSettings (accounts,
/// sync, uploads) need Windows' ApplicationData and are not reached.
/// </summary>
public class RepositoryTests : IDisposable
{
    /// <summary>
    /// A new GUID gives every test its own file, and xUnit builds a new class instance for each
    /// test, so no test sees another test's rows.
    /// </summary>
    private readonly string _path = Path.Combine(Path.GetTempPath(), $"syridex-{Guid.NewGuid():N}.db");

    private static SytavanEduRepository Store => SytavanEduRepository.Instance;

    public RepositoryTests()
    {
        // Runs before every test body, so the first repository call already finds a migrated
        // schema in the file.
        DataAccess.InitializeDatabase(_path);
    }

    public void Dispose()
    {
        // A pooled SQLite connection can keep a handle on the file, and on Windows File.Delete
        // then fails, so the pools are emptied first.
        SqliteConnection.ClearAllPools();
        File.Delete(_path);
    }

    /// <summary>
    /// Assertions that inspect raw tables use this separate context on _path. A new context tracks
    /// nothing, so its queries read the file, and every caller disposes it with using.
    /// </summary>
    private SytavanEduDatabaseContext NewContext() =>
        new(new DbContextOptionsBuilder<SytavanEduDatabaseContext>().UseSqlite($"Data Source={_path}").Options);

    /// <summary>
    /// A random CwistId keeps platform ids distinct across calls. daysOld moves ModifiedDate into
    /// the past, so in the loops below index 0 is the newest program. One robot is attached so
    /// tests can check that robots are saved and loaded with their program.
    /// </summary>
    private static EduProgram Program(string title, ProgramRequestType type, int daysOld = 0) => new()
    {
        CwistId = Guid.NewGuid().ToString(),
        Title = title,
        Description = "",
        ProgramRequestType = type,
        ModifiedDate = DateTimeOffset.Now.AddDays(-daysOld),
        EduRobots = { new EduProgramRobot { RobotId = 1, Name = "BOLT" } },
    };

    [Fact]
    public void NewDatabaseFileMigratesToTheCurrentModel()
    {
        using var db = NewContext();

        // A new file must have exactly these two migrations applied, in this order. Adding a
        // migration means extending this list.
        Assert.Equal(new[] { "20261213140250_InitialCreate", "20261213140322_LessonProgramsAndCatalogs" }, db.Database.GetAppliedMigrations());
        // This is true when the EF model differs from the last migration snapshot, so a model edit
        // that has no migration fails here.
        Assert.False(db.Database.HasPendingModelChanges());
        // Counts user tables only. The escaped LIKE drops names that start with two underscores,
        // such as EF's history table, and sqlite_sequence is SQLite's own AUTOINCREMENT table. The
        // alias must be Value because SqlQueryRaw of a scalar type reads a column by that name.
        Assert.Equal(49, db.Database.SqlQueryRaw<int>("SELECT COUNT(*) AS Value FROM sqlite_master WHERE type = 'table' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name <> 'sqlite_sequence'").AsEnumerable().Single());
    }

    [Fact]
    public async Task ProgramsAreSavedListedPagedSearchedRenamedAndDeleted()
    {
        var programs = Store.Programs;
        for (var i = 0; i < 3; i++)
        {
            // With daysOld = i, Maze 0 is the newest and Maze 2 the oldest.
            await programs.UpsertAsync(Program($"Maze {i}", ProgramRequestType.MyPrograms, daysOld: i));
        }
        await programs.UpsertAsync(Program("Spin", ProgramRequestType.SytavanPrograms));

        var query = new DataQuery { DataType = DataManipulationType.MY_PROGRAMS };
        // Page 0 with size 2 must hold Maze 0 and Maze 1, newest first, and page 1 holds only Maze
        // 2. Spin never appears here because it has another request type.
        var firstPage = await Store.Programs.GetMyProgramsAsync(query, 0, 2);
        var secondPage = await Store.Programs.GetMyProgramsAsync(query, 1, 2);
        Assert.Equal(new[] { "Maze 0", "Maze 1" }, firstPage.Items.Select(p => p.Title));
        Assert.Equal(new[] { "Maze 2" }, secondPage.Items.Select(p => p.Title));
        // Fails if the robot collection is not loaded along with the program.
        Assert.Equal("BOLT", firstPage.Items.First().EduRobots.Single().Name);
        Assert.Equal(new[] { "Spin" }, (await Store.Programs.GetSytavanProgramsAsync(query)).Items.Select(p => p.Title));

        // The fragment must match Spin alone and none of the Maze titles.
        Assert.Equal(new[] { "Spin" }, (await Store.Programs.GetAsync("Sp")).Select(p => p.Title));
        // When the title belongs to a program with another CwistId, a counter is appended. Passing
        // the owner's own CwistId returns the title unchanged, so keeping a program's current name
        // adds no suffix.
        Assert.Equal("Maze 0 (1)", await Store.Programs.GetUniqueProgramName("Maze 0", "other"));
        Assert.Equal("Maze 0", await Store.Programs.GetUniqueProgramName("Maze 0", firstPage.Items.First().CwistId));

        // DeleteAsync takes the local Id, not the CwistId. Maze 1 and Maze 2 should remain
        // afterwards.
        await Store.Programs.DeleteAsync(firstPage.Items.First().Id);
        Assert.Equal(2, (await Store.Programs.GetMyProgramsAsync(query)).Count);
    }

    /// <summary>
    /// Each row pairs a request type with the paging token DeleteAllAsync must clear. null means no
    /// token is cleared. ChallengePrograms shares CLASSMATES with SharedPrograms.
    /// </summary>
    [Theory]
    [InlineData(ProgramRequestType.MyPrograms, DataManipulationType.MY_PROGRAMS)]
    [InlineData(ProgramRequestType.SharedPrograms, DataManipulationType.CLASSMATES)]
    [InlineData(ProgramRequestType.SytavanPrograms, DataManipulationType.SYTAVAN_PROGRAMS)]
    [InlineData(ProgramRequestType.ChallengePrograms, DataManipulationType.CLASSMATES)]
    [InlineData(ProgramRequestType.Workbook, null)]
    public async Task PagingTokensAreKeptPerTypeAndClearedWithTheirPrograms(ProgramRequestType requestType, DataManipulationType? cleared)
    {
        var types = new[] { DataManipulationType.MY_PROGRAMS, DataManipulationType.SYTAVAN_PROGRAMS, DataManipulationType.CLASSMATES };
        foreach (var type in types)
        {
            // The second upsert per type must replace the first token. If it added a row instead,
            // the DataPaging check at the end would see each type twice.
            await Store.Programs.UpsertAsync(new List<EduProgram>(), new DataPagingToken { DataType = type, NextPage = "page=2" });
            await Store.Programs.UpsertAsync(new List<EduProgram>(), new DataPagingToken { DataType = type, NextPage = "page=3" });
        }
        // A null token stores the program and leaves every paging row as it is.
        await Store.Programs.UpsertAsync(new List<EduProgram> { Program("Kept", requestType) }, null);

        // The query's DataType picks which token is read back, here CLASSMATES with page=3, and
        // requestType picks the programs. That is why every row expects one item and the same
        // NextPage.
        var page = await Store.Programs.GetProgramsByTypeAsync(new DataQuery { DataType = DataManipulationType.CLASSMATES }, requestType);
        Assert.Equal("page=3", page.NextPage);
        Assert.Single(page.Items);

        await Store.Programs.DeleteAllAsync(requestType);

        using var db = NewContext();
        Assert.Empty(db.Programs);
        // Sorting by DataType removes any dependence on insert order. The surviving entries of
        // types must therefore already be listed in their enum order.
        Assert.Equal(types.Where(t => t != cleared), db.DataPaging.OrderBy(d => d.DataType).Select(d => d.DataType));
    }

    [Fact]
    public async Task ProgramsStoredByThePagingSourcesAreListedWhereThePagesReadThem()
    {
        // My Programs refill, class-code programs, Sytavan Programs page, a challenge's attached program.
        await Store.Programs.UpsertAsync(new List<EduProgram> { Program("Refilled", ProgramRequestType.UpdateExisting, daysOld: 1), Program("Class work", ProgramRequestType.FromCloud, daysOld: 2) }, null);
        // UpdateExisting and FromCloud must later show in the GetMyProgramsAsync list, and DRIVE
        // in the GetSytavanProgramsAsync list.
        await Store.Programs.UpsertAsync(new List<EduProgram> { Program("Sample", ProgramRequestType.DRIVE) }, null);
        // The single-item overload returns the stored entity, and its CwistId drives the lookup
        // below.
        var attached = await Store.Programs.UpsertAsync(Program("Attached", ProgramRequestType.ProgramEditor));

        var query = new DataQuery { DataType = DataManipulationType.MY_PROGRAMS };
        // Refilled comes first because it is one day old and Class work is two days old.
        Assert.Equal(new[] { "Refilled", "Class work" }, (await Store.Programs.GetMyProgramsAsync(query)).Items.Select(p => p.Title));
        Assert.Equal("Sample", (await Store.Programs.GetSytavanProgramsAsync(query)).Items.Single().Title);
        // The program is read back as USER although it was stored as ProgramEditor, so the lookup
        // must treat these two request types alike.
        Assert.Equal("Attached", (await Store.Programs.GetByRequestTypeAndCwistIdAsync(ProgramRequestType.USER, attached.CwistId)).Title);
    }

    [Fact]
    public async Task ProgramsEditedInTheDetailDialogOrSavedWhileOfflineAreQueuedForUpload()
    {
        // Both states must count as needing a platform update.
        foreach (var (title, state) in new[] { ("Renamed", SyncState.PendingSync), ("Saved", SyncState.ApiRequestedButFailed) })
        {
            var program = Program(title, ProgramRequestType.MyPrograms);
            program.SyncState = state;
            await Store.Programs.UpsertAsync(program);
        }

        // Order() sorts the titles, so the result does not depend on the query's row order.
        Assert.Equal(new[] { "Renamed", "Saved" }, (await Store.Programs.GetProgramsNeedingPlatformUpdateAsync()).Select(p => p.Title).Order());
    }

    [Fact]
    public async Task ProgramOpenedFromASearchResultIsStoredOnceOnItsRow()
    {
        var stored = await Store.Programs.UpsertAsync(Program("Stored", ProgramRequestType.MyPrograms));
        // A search result carries the platform id but no local id.
        var found = Program("Renamed", ProgramRequestType.MyPrograms);
        found.CwistId = stored.CwistId;
        await Store.Programs.UpsertAsync(found);

        using var db = NewContext();
        Assert.Equal("Renamed", db.Programs.Single().Title);
    }

    [Fact]
    public async Task CreatingAProgramReportsWhetherItWasSaved()
    {
        // The failed save must come back as Success false rather than as an exception. The other
        // two arguments stay at 0 and false in both calls.
        var saved = await Store.Programs.CreateOrUpdateProgram(new EduProgramFile { Identifier = "file-1", Name = "Mine" }, 0, false);
        // A file without an identifier breaks the table's NOT NULL rule, so the save fails.
        var unsaved = await Store.Programs.CreateOrUpdateProgram(new EduProgramFile { Name = "No identifier" }, 0, false);

        Assert.Equal((true, false), (saved.Success, unsaved.Success));
    }

    [Fact]
    public async Task RefreshingMyProgramsDropsTheSyncedCopiesAndKeepsPendingOnes()
    {
        var pending = Program("Pending", ProgramRequestType.MyPrograms);
        pending.SyncState = SyncState.CreatePendingUpload;
        await Store.Programs.UpsertAsync(new List<EduProgram> { Program("From the service", ProgramRequestType.MyPrograms), pending }, null);

        // Returns true on success. Rows still in CreatePendingUpload hold local work that has not
        // been uploaded, and they must survive the refresh.
        Assert.True(await Store.Programs.SafeDeleteProgramsAsync(ProgramRequestType.MyPrograms));

        Assert.Equal("Pending", (await Store.Programs.GetMyProgramsAsync(new DataQuery { DataType = DataManipulationType.MY_PROGRAMS })).Items.Single().Title);
    }

    [Theory]
    [InlineData(ProgramRequestType.ClassmatesPrograms, DataManipulationType.CLASSMATES)]
    [InlineData(ProgramRequestType.FromClasscode, DataManipulationType.TEACHERS)]
    public async Task RefreshingAClassListClearsItsOwnPagingToken(ProgramRequestType requestType, DataManipulationType list)
    {
        // A MY_PROGRAMS token is stored beside the list's token. After the refresh it must be the
        // only row left, which shows only the list's own token is cleared.
        foreach (var type in new[] { DataManipulationType.MY_PROGRAMS, list })
        {
            await Store.Programs.UpsertAsync(new List<EduProgram>(), new DataPagingToken { DataType = type, NextPage = "page=2" });
        }
        await Store.Programs.UpsertAsync(new List<EduProgram> { Program("Shared", requestType) }, null);

        Assert.True(await Store.Programs.SafeDeleteProgramsAsync(requestType));

        using var db = NewContext();
        Assert.Empty(db.Programs);
        Assert.Equal(DataManipulationType.MY_PROGRAMS, db.DataPaging.Single().DataType);
    }

    [Fact]
    public async Task LessonsAndLessonDetailsKeepTheirOwnedStepsImagesAndTags()
    {
        // Lessons are split three ways: Featured goes to the featured list, a CsfTag goes to the
        // CSF list, and a lesson with neither goes to the community list. Tags must be saved with
        // their lesson.
        await Store.Activities.UpsertAsync(new List<EduLesson>
        {
            new() { Id = 1, PlatformId = 11, Name = "Featured", Featured = true, Tags = { new EduTag { Name = "loops" } } },
            new() { Id = 2, PlatformId = 12, Name = "Community" },
            new() { Id = 3, PlatformId = 13, Name = "CSF", CsfTag = "csf-a" },
        }, new DataPagingToken { DataType = DataManipulationType.SYTAVAN_LESSONS, NextPage = "next" });
        var query = new DataQuery { DataType = DataManipulationType.SYTAVAN_LESSONS };

        // The token stored with the lessons comes back as this list's NextPage.
        var featured = await Store.Activities.GetSytavanActivitiesAsync(query);
        Assert.Equal("Featured", featured.Items.Single().Name);
        Assert.Equal("loops", featured.Items.Single().Tags.Single().Name);
        Assert.Equal("next", featured.NextPage);
        Assert.Equal("Community", (await Store.Activities.GetCommunityActivitiesAsync(query)).Items.Single().Name);
        Assert.Equal("CSF", (await Store.Activities.GetCsfActivitiesAsync()).Items.Single().Name);

        // The detail is keyed by PlatformId, and 11 is the id GetActivityDetailAsync receives
        // below.
        await Store.Activities.UpsertAsync(new EduLessonDetail
        {
            PlatformId = 11,
            Name = "Featured",
            DefaultProgram = new EduLessonProgram { Title = "Start", EduRobots = { new EduProgramRobot { RobotId = 2 } } },
            Steps =
            {
                new EduStep { Title = "One", SortOrder = 1, Video = new EduVideo { YoutubeId = "v1" }, Images = { new EduImage { Large = new EduImageSize { Url = "step.png" } } }, Others = { "https://files.example/plan.pdf" } },
                new EduStep { Title = "Two", SortOrder = 2 },
            },
            Images = { new EduImage { Regular = new EduImageSize { Url = "lesson.png" } } },
            ThemeTags = { new EduTag { Name = "space" } },
            SubjectTags = { new EduTag { Name = "math" } },
        });

        var detail = await Store.Activities.GetActivityDetailAsync(11);
        // The steps are sorted here because the stored order is not what is being checked.
        Assert.Equal(new[] { "One", "Two" }, detail.Steps.OrderBy(s => s.SortOrder).Select(s => s.Title));
        var first = detail.Steps.Single(s => s.Title == "One");
        // The single Video set on the step is read back through the Videos collection.
        Assert.Equal("v1", first.Videos.Single().YoutubeId);
        Assert.Equal("https://files.example/plan.pdf", first.Others.Single());
        Assert.Equal("step.png", first.Images.Single().Large.Url);
        Assert.Equal("lesson.png", detail.Images.Single().Regular.Url);
        Assert.Equal("space", detail.ThemeTags.Single().Name);
        Assert.Equal("math", detail.SubjectTags.Single().Name);
        Assert.Equal(2, detail.DefaultProgram.EduRobots.Single().RobotId);
        // An unknown id yields null, not an exception.
        Assert.Null(await Store.Activities.GetActivityDetailAsync(99));
    }

    [Fact]
    public async Task WorkbookListsUnfinishedThenAwaitingApprovalThenDoneChallenges()
    {
        var now = DateTimeOffset.Now;
        var challenges = new List<EduChallenge>
        {
            new() { Id = 1, CwistId = 101, Name = "approved", Progression = 100, ApprovedDate = now, ModifiedDate = now },
            new() { Id = 2, CwistId = 102, Name = "p90", Progression = 90, ModifiedDate = now },
            new() { Id = 3, CwistId = 103, Name = "waiting", Progression = 100, ModifiedDate = now, Lessons = { new EduChallengeLesson { OriginalActivityId = 77 } } },
            new() { Id = 4, CwistId = 104, Name = "p40", Progression = 40, ModifiedDate = now, ChallengeAnswers = { new EduChallengeAnswer { Id = 9, Answer = "42" } } },
        };
        // The paging token is stored here so that DeleteWorkbookAsync can be shown to remove it.
        await Store.Activities.UpsertAsync(challenges, new DataPagingToken { DataType = DataManipulationType.WORKBOOK });

        var workbook = await Store.Activities.GetMyWorkbookAsync(new DataQuery { DataType = DataManipulationType.WORKBOOK });

        // Unfinished challenges come first, with p40 ahead of p90 although it was inserted after
        // it. Next comes the one at 100 without an approval date, then the approved one.
        Assert.Equal(new[] { "p40", "p90", "waiting", "approved" }, workbook.Items.Select(c => c.Name));
        // GetChallengeAsync takes the CwistId 104, not the local Id 4, and the answers must be
        // loaded with the challenge.
        Assert.Equal("42", (await Store.Activities.GetChallengeAsync(104)).ChallengeAnswers.Single().Answer);
        // Found through the OriginalActivityId of one of its lessons.
        Assert.Equal("waiting", (await Store.Activities.GetChallengeByOriginalIdAsync(77)).Name);

        await Store.Activities.DeleteWorkbookAsync();
        using var db = NewContext();
        Assert.Empty(db.Challenges);
        Assert.Empty(db.DataPaging);
    }

    [Fact]
    public async Task ChallengeRefreshedFromThePlatformKeepsItsStoredAndNewAnswers()
    {
        // The second upsert must change answer 9 to 42 in place and add answer 10, without
        // duplicating the stored answer or dropping the new one.
        await Store.Activities.UpsertAsync(new EduChallenge { Id = 4, CwistId = 104, Name = "p40", ChallengeAnswers = { new EduChallengeAnswer { Id = 9, Answer = "41" } } });
        await Store.Activities.UpsertAsync(new EduChallenge { Id = 4, CwistId = 104, Name = "p40", ChallengeAnswers = { new EduChallengeAnswer { Id = 9, Answer = "42" }, new EduChallengeAnswer { Id = 10, Answer = "7" } } });

        Assert.Equal(new[] { "42", "7" }, (await Store.Activities.GetChallengeAsync(104)).ChallengeAnswers.OrderBy(a => a.Id).Select(a => a.Answer));
    }

    [Fact]
    public async Task HomeFeedShowsGettingStartedFeaturedAndRecentItems()
    {
        // An empty store gives a null feed, not an empty feed object.
        Assert.Null(await Store.HomeFeed.GetHomeFeedAsync());

        await Store.HomeFeed.UpsertAsync(new[] { new EduGettingStarted { Id = 1, Name = "Hello", Tags = { new EduTag { Name = "intro" } } } });
        await Store.Activities.UpsertAsync(new EduLesson { Id = 1, Name = "Featured", Featured = true });
        await Store.Activities.UpsertAsync(new EduChallenge { Id = 1, CwistId = 5, Name = "Mine" });
        await Store.Programs.UpsertAsync(Program("Sytavan's", ProgramRequestType.SytavanPrograms));
        for (var i = 0; i < 3; i++)
        {
            await Store.Programs.UpsertAsync(Program($"Own {i}", ProgramRequestType.MyPrograms, daysOld: i));
        }

        // userLimit 2 keeps Own 0 and Own 1, newest first, and HasMoreRecentPrograms is true
        // because Own 2 was cut. The single challenge fits within the limit, so
        // HasMoreRecentLessons is false.
        var feed = await Store.HomeFeed.GetHomeFeedAsync(featuredLimit: 9, userLimit: 2);

        Assert.Equal("intro", feed.GettingStarted.Single().Tags.Single().Name);
        Assert.Equal("Featured", feed.FeaturedActivities.Single().Name);
        Assert.Equal("Mine", feed.RecentActivities.Single().Name);
        // Only the SytavanPrograms request type appears among the featured programs, and the three
        // own programs stay out of this list.
        Assert.Equal("Sytavan's", feed.FeaturedPrograms.Single().Title);
        Assert.Equal(new[] { "Own 0", "Own 1" }, feed.RecentPrograms.Select(p => p.Title));
        Assert.True(feed.HasMoreRecentPrograms);
        Assert.False(feed.HasMoreRecentLessons);
        Assert.Equal("Hello", (await Store.Activities.GettingStartedAsync()).Single().Name);
    }

    [Fact]
    public async Task RecentProgramFromTheHomeFeedKeepsItsFileWhenRenamed()
    {
        await Store.HomeFeed.UpsertAsync(new[] { new EduGettingStarted { Id = 1, Name = "Hello" } });
        var program = Program("Own", ProgramRequestType.MyPrograms);
        // The file's Identifier is set to the program's CwistId to tie the file to the program.
        program.ProgramFile = new EduProgramFile { Identifier = program.CwistId!, Name = "Own", Data = "{}" };
        await Store.Programs.UpsertAsync(program);

        var recent = (await Store.HomeFeed.GetHomeFeedAsync()).RecentPrograms.Single();
        recent.Title = "Renamed";
        // After this rename, the stored file's Data must still be in place, so the saved row ends
        // with the new title and the old data.
        await Store.Programs.UpsertAsync(recent);

        var saved = await Store.Programs.GetAsync(program.Id);
        Assert.Equal(("Renamed", "{}"), (saved!.Title, saved.ProgramFile?.Data));
    }

    [Fact]
    public async Task MessagesAreSyncedWithThePlatformList()
    {
        // A fixed base in UTC keeps the Date comparisons exact.
        var day = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
        await Store.Messages.UpsertAsync(new EduMessage { Id = 1, Title = "old", Date = day });
        await Store.Messages.UpsertAsync(new EduMessage { Id = 2, Title = "kept", Date = day.AddDays(1) });

        // The store must end up matching this list. Id 1 is missing from it and is removed, id 2
        // takes IsViewed, and id 3 is added.
        await Store.Messages.SyncMessagesAsync(new List<EduMessage>
        {
            new() { Id = 2, Title = "kept", Date = day.AddDays(1), IsViewed = true },
            new() { Id = 3, Title = "new", Date = day.AddDays(2) },
        });

        var messages = await Store.Messages.GetMessagesAsync();
        // Newest date first: id 3, then id 2.
        Assert.Equal(new[] { "new", "kept" }, messages.Select(m => m.Title));
        Assert.True(messages[1].IsViewed);
        Assert.Equal(day.AddDays(2), messages[0].Date);
    }

    [Fact]
    public async Task SensorSessionsAreInsertedListedAndTrimmedPerProgram()
    {
        var readings = new List<ISensorData>();
        // Five sessions with two readings each: program a has sessions 1 to 3 and program b has 10
        // and 11.
        foreach (var (program, session) in new[] { ("a", 1L), ("a", 2L), ("a", 3L), ("b", 10L), ("b", 11L) })
        {
            readings.Add(new LocationSensor { ProgramId = program, SessionIndex = session, X = session });
            readings.Add(new AccelerationSensor { ProgramId = program, SessionIndex = session, Z = 1 });
        }
        await Store.SensorData.BulkInsert(readings);
        // Adds a third reading to session 3 of program a.
        await Store.SensorData.Insert(new ColorSensor { ProgramId = "a", SessionIndex = 3, Red = 255 });

        // Session ids are listed highest first.
        Assert.Equal(new long[] { 3, 2, 1 }, (await Store.SensorData.GetSensorSessions("a")).SessionIds);
        // The session index alone is enough here because no two programs share an index.
        Assert.Equal(3, (await Store.SensorData.GetSensorDataForSession(3)).Count);

        // Keeps only the newest session of program a, so sessions 1 and 2 go while b stays
        // untouched.
        await Store.SensorData.RemoveOldSessionsForProgram("a", 1);

        Assert.Equal(new long[] { 3 }, (await Store.SensorData.GetSensorSessions("a")).SessionIds);
        Assert.Equal(new long[] { 11, 10 }, (await Store.SensorData.GetSensorSessions("b")).SessionIds);
        // The colour reading in session 3 must survive the trim with its own fields.
        Assert.Equal(255, ((ColorSensor)(await Store.SensorData.GetSensorDataForSession(3)).Single(s => s is ColorSensor)).Red);

        // Removes every program's readings, not only those of program a.
        await Store.SensorData.ClearSensorDataAsync();
        Assert.Empty((await Store.SensorData.GetSensorSessions("b")).SessionIds);
    }

    [Fact]
    public async Task AppConfigFallsBackToTheBundledFileThenToTheStoredOne()
    {
        // No config is stored yet, so the values come from the file bundled with the app.
        var bundled = await Store.ConfigurationRepository.GetConfigResponse();
        Assert.Equal("2.0", bundled.PlatformConfig.ApiVersion);
        Assert.Equal("Getting Started", bundled.CSFoundations.Single().SubCategories.Single().Title);

        // Once a config is stored, it must be preferred over the bundled file.
        await Store.ConfigurationRepository.ReplaceDatabaseAppConfig(new EduConfigResponse
        {
            CSFoundations = { new EduCSFoundationsCategory { Slug = "csf-a", SubCategories = { new EduCSFoundationsTag { Title = "Loops" } } } },
            PlatformConfig = new EduPlatformConfig { ApiVersion = "3.0" },
        });

        var stored = await Store.ConfigurationRepository.GetConfigResponse();
        Assert.Equal("3.0", stored.PlatformConfig.ApiVersion);
        Assert.Equal("Loops", stored.CSFoundations.Single().SubCategories.Single().Title);
    }

    [Fact]
    public async Task DownloadAnsweredWithAnErrorStatusWritesNoFile()
    {
        // Port 0 asks the OS for a free port. The socket is stopped at once so that HttpListener
        // can bind the same number.
        var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        port.Start();
        var url = $"http://localhost:{((System.Net.IPEndPoint)port.LocalEndpoint).Port}/";
        port.Stop();
        // HttpListener only accepts prefixes that end in a slash, which the url above does.
        using var server = new System.Net.HttpListener { Prefixes = { url } };
        server.Start();
        // Serves exactly one request and answers it with 404 and a short body.
        var answer = Task.Run(async () =>
        {
            var context = await server.GetContextAsync();
            context.Response.StatusCode = 404;
            context.Response.Close("Not found"u8.ToArray(), false);
        });
        var path = Path.Combine(Path.GetTempPath(), $"syridex-{Guid.NewGuid():N}.pdf");

        await Sytavan.Edu.Repository.Api.HttpUtils.Instance.DownloadAsync(new Uri(url + "plan.pdf"), path);
        // Awaiting here ensures the request was handled and surfaces any exception thrown on the
        // server side.
        await answer;

        // The 404 body must not be written to the path as if it were the file.
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void RegistrationSendsTheBirthdateInTheGregorianCalendarUnderAnyCulture()
    {
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // th-TH defaults to the Thai Buddhist calendar, so culture-dependent formatting would give
        // a year other than 2010.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
        try
        {
            // The method is private, so it is reached through reflection. If it is renamed,
            // GetMethod returns null and the test throws on Invoke.
            var format = typeof(Sytavan.Edu.Repository.Api.AccountApi).GetMethod("GetFormattedDateString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!;
            Assert.Equal("2010-03-05", format.Invoke(new Sytavan.Edu.Repository.Api.AccountApi("http://localhost"), new object[] { new DateTime(2010, 3, 5) }));
        }
        finally
        {
            // Restores the thread's culture so later tests on the same thread are not affected.
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }
}
