using System.Runtime.CompilerServices;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Models.Sensor;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Extensions;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.Paging;
using SyriDex.Services;
using SyriDex.ViewModels.Graphing;

namespace SyriDex.Tests;

/// <summary>
/// The app's logic that runs without WinUI: sort options, sensor CSV, e-mail check, AI step states,
/// grade levels from the shipped file, the paging sources' page numbers and the editor's saved
/// JSON.
/// </summary>
public class SyriDexTests
{
    /// <summary>
    /// The empty array and the single None are different results: one list offers no sort choice at
    /// all, the other offers exactly one. Returning one in place of the other fails here.
    /// </summary>
    [Theory]
    [InlineData(DataManipulationType.MY_PROGRAMS, new[] { SortByType.Relevancy, SortByType.ByUpdatedDate, SortByType.ByCreatedDate })]
    [InlineData(DataManipulationType.CSF_LESSONS, new SortByType[0])]
    [InlineData(DataManipulationType.SYTAVAN_LESSONS, new[] { SortByType.None })]
    public void SortOptionsFollowTheList(DataManipulationType list, SortByType[] expected)
    {
        Assert.Equal(expected, list.GetSortOptions());
    }

    [Fact]
    public void SensorCsvRoundsHalfAwayFromZeroWithAPoint()
    {
        // Expected strings use a point, exactly two decimals, and midpoints rounded away from
        // zero. For example, -2.345 becomes -2.35, not -2.34.
        var acceleration = new AccelerationSensor { X = 1.005f, Y = -2.345f, Z = 0, Magnitude = 10 };
        var distance = new DistanceSensor(new LocationSensor { TotalDistanceX = 1, TotalDistanceY = 2, TotalDistance = 3 });

        Assert.Equal("1.01,-2.35,0.00,10.00", acceleration.ToCsv());
        Assert.Equal("1.00,2.00,3.00", distance.ToCsv());
        // Colour channels are written as plain integers with no decimal part.
        Assert.Equal("255,0,7", new ColorSensor { Red = 255, Green = 0, Blue = 7 }.ToCsv());
    }

    /// <summary>
    /// A non-ASCII domain is accepted. A domain without a dot, a space in the local part, or an
    /// empty string is rejected.
    /// </summary>
    [Theory]
    [InlineData("learner@school.example", true)]
    [InlineData("learner@schüle.example", true)]
    [InlineData("learner@school", false)]
    [InlineData("lear ner@school.example", false)]
    [InlineData("", false)]
    public void EmailCheck(string email, bool valid)
    {
        Assert.Equal(valid, RegexHelper.IsValidEmail(email));
    }

    /// <summary>
    /// The program is saved after the request is made but before its answer arrives. The answer is
    /// then flagged only if that request carried the program.
    /// </summary>
    [Theory]
    [InlineData(true, true)]
    [InlineData(false, false)]
    public void AiAnswerWarnsWhenTheProgramItWasAskedAboutWasSavedMeanwhile(bool requestIncludedProgram, bool warning)
    {
        var manager = new AiStepStateManager();
        manager.SetRequestMetadata(7, requestIncludedProgram);
        manager.OnProgramSaved();

        // The HTML answer is rendered as markdown, so <b>loop</b> must come out as **loop**.
        manager.UpdateStateFromResponse(7, new SytavanBotResponse { Text = "<p>Use a <b>loop</b></p>", SessionId = "s1" });

        var state = manager.GetState(7);
        Assert.Equal(warning, state.HasWarning);
        Assert.Contains("**loop**", state.RenderedText);
        Assert.Equal("s1", state.SessionId);
        Assert.False(state.HasError);
    }

    /// <summary>
    /// Step 1 gets an error response and step 2 a normal answer before the save.
    /// </summary>
    [Fact]
    public void AiErrorShownWhenVerboseAndLaterSaveWarnsOnlyAnswers()
    {
        var manager = new AiStepStateManager();
        manager.SetRequestMetadata(1, true);
        manager.UpdateStateFromResponse(1, AiErrorHandler.CreateErrorResponse("Program required"));
        manager.SetRequestMetadata(2, true);
        manager.UpdateStateFromResponse(2, new SytavanBotResponse { Text = "<p>ok</p>" });

        // The save reports only step 2. A step holding an error is not warned, and its text stays
        // the error message as given.
        Assert.Equal(new List<int> { 2 }, manager.OnProgramSaved());
        Assert.True(manager.GetState(1).HasError);
        Assert.Equal("Program required", manager.GetState(1).RenderedText);
    }

    [Fact]
    public void CancellingAStepRequestCancelsItsTokenOnce()
    {
        var manager = new AiStepStateManager();
        manager.GetOrCreateState(3).IsThinking = true;
        var first = manager.GetOrCreateCancellationTokenSource(3);
        var token = first.Token;

        // Asking again for the same step cancels the first source's token and hands out a new
        // source.
        var second = manager.GetOrCreateCancellationTokenSource(3);

        Assert.True(token.IsCancellationRequested);
        // CancelRequest is true only while a source is held. It clears IsThinking, and a second
        // call finds nothing and returns false.
        Assert.True(manager.CancelRequest(3));
        Assert.False(manager.CancelRequest(3));
        Assert.False(manager.GetState(3).IsThinking);
        Assert.NotSame(first, second);
    }

    /// <summary>
    /// With the editor unavailable, only a step that sends the program disables its button and
    /// shows the warning.
    /// </summary>
    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void AskAiNeedsTheEditorOnlyForStepsThatSendTheProgram(bool includeProgram, bool enabled)
    {
        // Its constructor makes a WinUI brush, so the step gets the two flags it reads from EduStep.
        var step = (LessonStep)RuntimeHelpers.GetUninitializedObject(typeof(LessonStep));
        typeof(LessonStep).GetProperty(nameof(LessonStep.HasAiAssistant))!.SetValue(step, true);
        typeof(LessonStep).GetProperty(nameof(LessonStep.IncludeProgramInAiRequest))!.SetValue(step, includeProgram);

        step.SetEditorAvailability(false);

        Assert.Equal(enabled, step.IsAiButtonEnabled);
        Assert.Equal(!enabled, step.HasAiWarning);
    }

    [Fact]
    public async Task PlatformTagsLoadGradeLevelsFromTheShippedFileAndSortStandards()
    {
        // Each run gets its own database file, so runs never share rows.
        var path = Path.Combine(Path.GetTempPath(), $"syridex-{Guid.NewGuid():N}.db");
        DataAccess.InitializeDatabase(path);
        try
        {
            // Science is inserted before Math. The expected Math, Science matches both title order
            // and Id order, so this only rules out insertion order.
            await SytavanEduRepository.Instance.Activities.UpsertAsync(new List<EduSchoolStandard>
            {
                new() { Id = 2, Title = "Science" },
                new() { Id = 1, Title = "Math" },
            });

            await EduPlatformTags.Instance.Init();

            Assert.Equal("K", EduPlatformTags.Instance.GetGradeLevel(1).Name);
            // Grade-level ids must run 1 to Count with no gap, and id 1 is "K".
            Assert.Equal(Enumerable.Range(1, EduPlatformTags.Instance.EduGradeLevels.Count), EduPlatformTags.Instance.EduGradeLevels.Select(g => g.Id));
            Assert.Null(EduPlatformTags.Instance.GetGradeLevel(99));
            Assert.Equal(new[] { "Math", "Science" }, EduPlatformTags.Instance.EduStandards.Select(s => s.Title));
        }
        finally
        {
            // Pooled SQLite connections keep the file open. Without clearing them, File.Delete can
            // fail on Windows.
            SqliteConnection.ClearAllPools();
            File.Delete(path);
        }
    }

    /// <summary>
    /// The page number is the "page" query value of the next link. A link without it, or a null
    /// link, gives 0.
    /// </summary>
    [Theory]
    [InlineData("https://api.example/api/v1/programs/?page=3&search=car", 3)]
    [InlineData("https://api.example/api/v1/programs/?search=car", 0)]
    [InlineData(null, 0)]
    public void PagingSourcesReadThePageOfTheNextLink(string nextPage, int page)
    {
        Assert.Equal(page, PagingProbe.Create().PageOf(nextPage));
    }

    /// <summary>
    /// A full page of 25 with a next link, and a short page with no next link, both give false.
    /// </summary>
    [Theory]
    [InlineData(25, "https://api.example/?page=2", 25, 1)]
    [InlineData(3, null, 25, 1)]
    public void PagingSourcesDoNotFetchWhenThePageIsFullOrThereIsNoMore(int itemCount, string nextPage, int pageSize, int pageIndex)
    {
        Assert.False(PagingProbe.Create().LoadMore(itemCount, nextPage, pageSize, pageIndex));
    }

    [Fact]
    public void LocationGraphDrawsTheSameReadingsTheSameWayTwice()
    {
        var graph = GraphProbe.Create();
        // Three readings, one second apart. The two drawings must be equal point for point.
        var readings = new[] { (0, 0), (10, 0), (20, 10) }.Select((p, i) => (ISensorData)new LocationSensor { X = p.Item1, Y = p.Item2, Date = DateTimeOffset.UnixEpoch.AddSeconds(i) }).ToList();

        Assert.Equal(graph.Points(readings), graph.Points(readings));
    }

    /// <summary>
    /// A virtual program gets the white icon instead of its canvas icon. The status dot is red for
    /// Rejected, yellow for PendingModeration, grey for Private and green for Moderated.
    /// </summary>
    [Theory]
    [InlineData(true, EduCanvasType.TEXT, EduProgramStatus.Rejected, "ic_vw_white_big.svg", "sytavan_dot_red_small.png")]
    [InlineData(false, EduCanvasType.TEXT, EduProgramStatus.PendingModeration, "canvas_type_card_icon_text.png", "sytavan_dot_yellow_small.png")]
    [InlineData(false, EduCanvasType.DRAW, EduProgramStatus.Private, "canvas_type_card_icon_draw.png", "sytavan_dot_grey_small.png")]
    [InlineData(false, EduCanvasType.BLOCK, EduProgramStatus.Moderated, "canvas_type_card_icon_block.png", "sytavan_dot_green_small.png")]
    public void ProgramCardShowsItsCanvasAndStatusIcons(bool isVirtual, EduCanvasType canvasType, EduProgramStatus status, string canvasIcon, string statusIcon)
    {
        var program = new EduLessonProgram { IsVirtual = isVirtual, CanvasType = canvasType, Status = status };

        // Icon paths are relative, built as "../Images/" plus the file name.
        Assert.Equal("../Images/" + canvasIcon, program.CanvasTypeIconForCard());
        Assert.Equal("../Images/" + statusIcon, program.StatusIndicatorIconForCard());
    }

    [Fact]
    public void EditorSaveReadsThePagesProgramWithItsDataAndRobots()
    {
        // The page sends snake_case keys and robots whose name may be null. Only each robot's id
        // is carried into RobotId.
        const string fromPage = "{\"identifier\":\"p1\",\"name\":\"Maze\",\"data\":\"roll(0, 50, 2);\",\"modified_on\":\"2026-01-05T10:00:00.000Z\",\"program_type\":\"text\",\"robots\":[{\"name\":null,\"id\":3}]}";
        var programFile = new EduProgramFile();

        // Populating the wrapper must write through to programFile, which is what the asserts
        // read.
        JsonConvert.PopulateObject(fromPage, new EditorProgramFile(programFile));

        Assert.Equal("roll(0, 50, 2);", programFile.Data);
        Assert.Equal(new[] { 3 }, programFile.Robots.Select(r => r.RobotId));
    }

    /// <summary>
    /// Reaches the paging rules of BasePagingSource. It is made without running field initialisers,
    /// which would ask the running App for its data service.
    /// </summary>
    private sealed class PagingProbe : BasePagingSource<int>
    {
        public static PagingProbe Create() => (PagingProbe)RuntimeHelpers.GetUninitializedObject(typeof(PagingProbe));

        public int PageOf(string nextPage) => GetPageNumber(nextPage);

        public bool LoadMore(int itemCount, string nextPage, int pageSize, int pageIndex) => ShouldLoadMore(itemCount, nextPage, pageSize, pageIndex);
    }

    /// <summary>
    /// Reaches the location path of GraphingBaseViewModel, made the same way as PagingProbe: its field
    /// initialisers would ask for the current thread's dispatcher.
    /// </summary>
    private sealed class GraphProbe : GraphingBaseViewModel
    {
        public static GraphProbe Create() => (GraphProbe)RuntimeHelpers.GetUninitializedObject(typeof(GraphProbe));

        /// <summary>
        /// Points are projected to tuples so Assert.Equal compares values, not instances.
        /// </summary>
        public List<(double, double)> Points(List<ISensorData> readings) => GetSensorDataPoints<LocationSensor>(readings).Select(p => (p.X, p.Y)).ToList();
    }
}
