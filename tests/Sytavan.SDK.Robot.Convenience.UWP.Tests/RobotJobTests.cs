/*
 * Runs the shared ToyBox singleton end to end against robots listed in an environment setting read
 * by the robot library. Box sets that setting and initializes the box once, so every test shares
 * one box, one log and any toy left connected. Connected reuses such a toy or readies it, and each
 * test then starts an action and waits through Events.Next for the matching event. Finally it
 * checks the robot's own state through RobotNamed. Because state is shared, a test can still
 * receive responses to commands sent by an earlier one.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using StandInRobot = TelneRio.Robot;

namespace Sytavan.SDK.Robot.Convenience.UWP.Tests;

// The SDK's jobs as the app runs them: ToyBox -> toy -> commands -> native bridge -> the stand-in robots.
public class RobotJobTests
{
    /// <summary>
    /// The SB- and BB- prefixes pick two toy families with different command sets and handler
    /// names, so shared tests run once on each.
    /// </summary>
    private const string V2 = "SB-4F21", V1 = "BB-9C07";
    /// <summary>
    /// Lazy makes the setting be written before InitializeAsync and the initialization run only
    /// once even when tests start together. The SM-77A1 and 2B-3D10 entries carry the ":fail" and
    /// ":charger" marks that the connection-failure test relies on.
    /// </summary>
    private static readonly Lazy<Task<IToyBox>> Box = new(async () =>
    {
        Environment.SetEnvironmentVariable(StandInRobot.Setting, $"{V2},{V1},SM-77A1:fail,2B-3D10:charger,BP-6E02,RV-51B3,D2-88C4,Q5-2A7F");
        await ToyBox.Instance.InitializeAsync(Log);
        return ToyBox.Instance;
    });
    /// <summary>
    /// Box's lambda reads Log only when Value is first used, after static initialization has
    /// assigned this field.
    /// </summary>
    private static readonly LogRecorder Log = new();

    /// <summary>
    /// Single throws unless exactly one robot in range has the name.
    /// </summary>
    private static StandInRobot RobotNamed(string name) => StandInRobot.InRange.Single(r => r.Name == name);

    /// <summary>
    /// A toy is reused only when both the box and the robot agree it is connected. Otherwise
    /// ReadyToyAsync is called and ToyReady awaited for that name. The event args are read through
    /// dynamic because Events.Next returns them as object.
    /// </summary>
    private static async Task<IToy> Connected(string name)
    {
        var box = await Box.Value;
        if (box.ToysByName.TryGetValue(name, out var toy) && toy.State == ToyStates.Connected && RobotNamed(name).IsConnected)
            return toy;
        dynamic ready = await Events.Next(box, nameof(box.ToyReady), () => box.ReadyToyAsync(name), e => e.Toy.Name == name);
        return ready.Toy;
    }

    [Fact]
    public async Task InitializeEnablesTheCoresLogging()
    {
        await Box.Value;
        Assert.Contains("Sending sistr: b:setlogs(enable=1;)", Log.Lines);
    }

    [Theory]
    [InlineData("SM-77A1")]
    public async Task ScanFindsTheRobotsInRange(string name)
    {
        var box = await Box.Value;
        // The scan accepts any toy and stops waiting at the first ToyFound for the name. The RSSI
        // is compared as sbyte, the type the robot reports.
        dynamic found = await Events.Next(box, nameof(box.ToyFound), () => box.LookForToys(new Toys.Filters.AnythingToyFilter(), 0), e => e.ToyName == name);
        Assert.Equal(RobotNamed(name).Rssi, (sbyte)found.Rssi);
    }

    [Theory]
    [InlineData(V2, ToyTypes.SytavanBolt)]
    public async Task ReadyToyConnectsTheToyOfItsPrefix(string name, ToyTypes type)
    {
        var toy = await Connected(name);
        Assert.Equal(type, toy.ToyType);
        Assert.Equal(RobotNamed(name).Identifier, toy.Identifier);
        Assert.True(RobotNamed(name).IsConnected);
    }

    [Theory]
    [InlineData("SM-77A1", nameof(IToyBox.ToyFailedToConnect))]
    [InlineData("2B-3D10", nameof(IToyBox.ToyFailedToConnectInCharger))]
    public async Task RobotThatCannotConnectReportsWhy(string name, string failure)
    {
        var box = await Box.Value;
        await Events.Next(box, failure, () => box.ReadyToyAsync(name), e => e.Toy.Name == name);
        Assert.False(RobotNamed(name).IsConnected);
    }

    [Theory]
    [InlineData(V2, "DriveWithHeadingResponseHandler", "SetAllLedsWith8BitMaskResponseHandler")]
    [InlineData(V1, "RollResponseHandler", "SetMainLedResponseHandler")]
    public async Task DriveAndLedCommandsChangeTheRobot(string name, string driveResponse, string ledResponse)
    {
        var toy = await Connected(name);
        // A stop sent by the test before may still be answered: wait for the response after the robot moves.
        await Events.Next(toy, driveResponse, () => ((IToyDriveControl)toy).DriveControl.RollStartAsync(90, 60), e => RobotNamed(name).Speed == 60);
        Assert.Equal((90, 60), (RobotNamed(name).Heading, RobotNamed(name).Speed));
        // The stop is the same response type, so the speed is checked only after it is answered.
        await Events.Next(toy, driveResponse, () => ((IToyDriveControl)toy).DriveControl.RollStopAsync(90));
        Assert.Equal(0, RobotNamed(name).Speed);
        await Events.Next(toy, ledResponse, () => ((IToyLedControl)toy).LedControl.SetMainLed(10, 20, 30));
        // Only the first three LED bytes belong to the main LED.
        Assert.Equal(new byte[] { 10, 20, 30 }, RobotNamed(name).Leds[..3]);
    }

    [Fact]
    public async Task BatteryVersionAndStatsQueriesReturnTheRobotsValues()
    {
        var bolt = (ISytavanBoltToy)await Connected(V2);
        dynamic voltage = await Events.Next(bolt, "GetBatteryVoltageResponseHandler", () => bolt.GetBatteryVoltageAsync());
        // The reported voltage is in hundredths and is compared after rounding. For example, a
        // robot at 3.85 V must report 385.
        Assert.Equal(Math.Round(RobotNamed(V2).Voltage * 100), (double)voltage.Voltage, 0);
        dynamic version = await Events.Next(bolt, "GetMainAppVersionResponseHandler", () => bolt.GetMainAppVersionAsync());
        Assert.Equal((5, 4, 1), ((int)version.Major, (int)version.Minor, (int)version.Revision));
        var bb8 = (IBb8Toy)await Connected(V1);
        dynamic power = await Events.Next(bb8, "GetPowerStateResponseHandler", () => bb8.GetPowerStateAsync());
        Assert.Equal(Math.Round(RobotNamed(V1).Voltage * 100), (double)power.Voltage, 0);
        dynamic versions = await Events.Next(bb8, "GetVersionsResponseHandler", () => bb8.GetVersionsAsync());
        Assert.Equal((RobotNamed(V1).ModelNumber, 4, 2), ((byte)versions.ModelNumber, (int)versions.MainAppVersionMajor, (int)versions.MainAppVersionMinor));
        dynamic mac = await Events.Next(bolt, "GetMacAddressResponseHandler", () => bolt.GetMacAddressAsync());
        dynamic statsId = await Events.Next(bolt, "GetStatsIdResponseHandler", () => bolt.GetStatsIdAsync());
        Assert.Equal((RobotNamed(V2).Mac, RobotNamed(V2).StatsId), ((string)mac.MacAddress, (ushort)statsId.StatsId));
    }

    [Theory]
    [InlineData(V2)]
    [InlineData("BP-6E02")]
    [InlineData("RV-51B3")]
    [InlineData("D2-88C4")]
    [InlineData("Q5-2A7F")]
    public async Task InitCollectsTheToysStats(string name)
    {
        // StatsControl.Enable is static and must come before Init, or no "Stats " line is logged.
        // It stays enabled for later tests.
        Controls.StatsControl.Enable();
        var toy = await Connected(name);
        await Events.Next(Log, nameof(Log.Logged), () => toy.Init(), e => ((string)e).StartsWith("Stats ") && ((string)e).Contains(name));
    }

    [Theory]
    [InlineData(V2)]
    [InlineData(V1)]
    public async Task SensorStreamingFollowsTheDrive(string name)
    {
        var toy = await Connected(name);
        var sensors = ((IToySensorControl)toy).SensorControl;
        var drive = ((IToyDriveControl)toy).DriveControl;
        var data = new List<SensorDataArgs>();
        var moved = new TaskCompletionSource();
        // Data arrives on the SDK's thread, so the list is locked. The wait ends once a locator
        // reading passes X = 10.
        EventHandler<IEnumerable<SensorDataArgs>> handler = (s, e) =>
        {
            lock (data) data.AddRange(e);
            if (e.OfType<SensorDataLocatorArgs>().Any(l => l.X > 10))
                moved.TrySetResult();
        };
        sensors.SensorDataHandler += handler;
        sensors.Interval = 50;
        sensors.Enable(sensors.SupportedSensorGroupNames);
        drive.RollStart(90, 128);
        // WaitAsync throws a TimeoutException if the robot has not moved within three seconds.
        await moved.Task.WaitAsync(TimeSpan.FromSeconds(3));
        drive.RollStop(90);
        sensors.DisableAll();
        sensors.SensorDataHandler -= handler;
        lock (data)
            Assert.InRange(data.OfType<SensorDataAttitudeArgs>().Last().Yaw, 89, 91);
    }

    [Fact]
    public async Task GyroscopeReadsTheTurnRateWhileTurning()
    {
        var toy = await Connected("RV-51B3");
        var sensors = ((IToySensorControl)toy).SensorControl;
        sensors.Interval = 50;
        sensors.Enable(sensors.SupportedSensorGroupNames);
        // Sensors are enabled before the turn so the wait can see a gyroscope reading with Z above
        // 80.
        await Events.Next(sensors, nameof(sensors.SensorDataHandler), () => ((Commands.Drive.IDriveRcNormalizedCommand)toy).DriveRcNormalized(64, 0, 0),
            e => ((IEnumerable<SensorDataArgs>)e).OfType<SensorDataGyroscopeArgs>().Any(g => g.Z > 80));
        ((IToyDriveControl)toy).DriveControl.RollStop(0);
        sensors.DisableAll();
    }

    [Theory]
    [InlineData(V2)]
    [InlineData(V1)]
    public async Task DrivingIntoSomethingReportsACollision(string name)
    {
        var toy = await Connected(name);
        var drive = ((IToyDriveControl)toy).DriveControl;
        // The roll continues until the collision notify arrives, and the stop is sent afterwards
        // either way.
        await Events.Next(toy, "CollisionDetectedNotifyHandler", () => drive.RollStart(0, 200));
        drive.RollStop(0);
    }

    [Fact]
    public async Task MotorsDrivenIntoSomethingReportTheirStall()
    {
        var toy = await Connected("RV-51B3");
        // Stall notifications must be turned on first, or no MotorStallNotifyHandler event would
        // be raised.
        await ((Commands.Drive.IEnableMotorStallNotifyCommand)toy).EnableMotorStallNotifyAsync(true);
        var drive = ((IToyDriveControl)toy).DriveControl;
        dynamic stall = await Events.Next(toy, "MotorStallNotifyHandler", () => drive.RollStart(0, 200));
        drive.RollStop(0);
        Assert.Equal((Commands.Drive.MotorIndexes.LeftMotorIndex, true), (stall.MotorIndex, stall.IsTriggered));
    }

    [Fact]
    public async Task DriveToDistanceStopsThereWithItsEndNotify()
    {
        var toy = await Connected("RV-51B3");
        // The end notify comes after the robot has stopped, so heading 90 and speed 0 can be
        // checked right away. The control system is asked about only afterwards.
        await Events.Next(toy, "ReachedEndDriveToDistanceAsyncHandler", () => ((Commands.Drive.IDriveDistanceAtYawNormalizedCommand)toy).DriveDistanceAtYawNormalized(90, 127, 0.4f));
        Assert.Equal((90, 0), (RobotNamed("RV-51B3").Heading, RobotNamed("RV-51B3").Speed));
        dynamic system = await Events.Next(toy, "GetActiveControlSystemIdResponseHandler", () => ((Commands.Drive.IGetActiveControlSystemIdCommand)toy).GetActiveControlSystemIdAsync());
        Assert.Equal(Commands.Drive.ControlSystemIds.XyPositionDrive, (Commands.Drive.ControlSystemIds)system.ControlSystemId);
    }

    [Theory]
    [InlineData(V2, true)]
    [InlineData(V1, true)]
    [InlineData(V2, false)]
    public async Task SleepOrPutAwayDisconnects(string name, bool sleep)
    {
        var box = await Box.Value;
        var toy = await Connected(name);
        Func<Task> putAway = () => box.PutAwayToyAsync(toy);
        // Power.ISleepCommand is tried first; a toy with only the Core variant sleeps with
        // IntervalOptions.Forever. Without sleep the box puts the toy away itself, and
        // IsAccidental then must be false, while sleeping must report true.
        if (sleep && toy is Commands.Power.ISleepCommand v2)
            putAway = () => v2.SleepAsync();
        else if (sleep && toy is Commands.Core.ISleepCommand v1)
            putAway = () => v1.SleepAsync(Commands.Core.IntervalOptions.Forever);
        dynamic away = await Events.Next(box, nameof(box.ToyPutAway), () => putAway(), e => e.Toy == toy);
        Assert.Equal(sleep, (bool)away.IsAccidental);
        Assert.False(RobotNamed(name).IsConnected);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task FirmwareUpdateRunsToItsEnd(bool fileExists)
    {
        var box = await Box.Value;
        var toy = await Connected(V2);
        // GetTempFileName creates an empty file. Deleting it makes the update path point to
        // nothing, so the update must end in FwuFailed instead of FwuComplete.
        var file = Path.GetTempFileName();
        if (!fileExists)
            File.Delete(file);
        var update = new FirmwareUpdateControl(toy);
        update.FWUPaths[FirmwareUpdatePath.NordicBinPath] = file;
        var progress = new List<float>();
        update.FwuProgress += (s, e) => progress.Add(e.Progress);
        // These waits are created before Start, since Events.Next attaches its handler at once and
        // no event raised during the update is missed.
        var outcome = Events.Next(update, fileExists ? nameof(update.FwuComplete) : nameof(update.FwuFailed));
        var cleanup = Events.Next(update, nameof(update.FwuCleanup));
        // Only a successful update is expected to bring the toy back through ToyReady. A failed
        // one gets a finished null result.
        var reconnected = fileExists ? Events.Next(box, nameof(box.ToyReady), null, e => e.Toy.Name == V2) : Task.FromResult<object>(null);
        // Started on the core's thread with another core sistr (the Bluetooth state) queued behind.
        var started = new TaskCompletionSource<Task>();
        EventHandler<ReceivedSistrEventArgs> start = null;
        // The handler removes itself first so it runs once. It queues a second sistr before
        // starting, so Start runs on the thread raising ReceivedSistr with more work still pending
        // there. The first await gets Start's task, the second waits for it.
        start = (s, e) => { NativeBridge.ReceivedSistr -= start; NativeBridge.SendSistr("b:getbthstate()"); started.SetResult(update.Start()); };
        NativeBridge.ReceivedSistr += start;
        NativeBridge.SendSistr("b:getbthstate()");
        await await started.Task;
        await outcome;
        await cleanup;
        // DefaultIfEmpty turns no progress events into 0, so a failed update must report none
        // above 0, and a complete one must reach 1.
        Assert.Equal(fileExists ? 1f : 0f, progress.DefaultIfEmpty().Max());
        await reconnected;
        File.Delete(file);
    }
}

// Awaits the next raising of an event (found by name) that matches, after an optional action; a few seconds at most.
internal static class Events
{
    /// <summary>
    /// Returns the event's args as object. It throws a TimeoutException when no matching raise
    /// comes within four seconds.
    /// </summary>
    public static async Task<object> Next(object source, string eventName, Action action = null, Func<dynamic, bool> match = null)
    {
        // Continuations run asynchronously, so the awaiting test never runs on the thread that
        // raised the event.
        var raised = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Events declared only on an interface are not found on the type itself, so the interfaces
        // are searched. First throws if none declares the event.
        var info = source.GetType().GetEvent(eventName) ?? source.GetType().GetInterfaces().Select(i => i.GetEvent(eventName)).First(e => e != null);
        // TrySetResult keeps the first match and ignores later raises.
        Action<object> raise = e => { if (match == null || match(e)) raised.TrySetResult(e); };
        // AddEventHandler needs a delegate of the event's exact type. A generic EventHandler gets
        // a Handler closed over its one type argument, built through reflection.
        var handler = info.EventHandlerType == typeof(EventHandler)
            ? (Delegate)new EventHandler((s, e) => raise(e))
            : (Delegate)typeof(Events).GetMethod(nameof(Handler), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(info.EventHandlerType.GetGenericArguments()[0]).Invoke(null, new object[] { raise });
        info.AddEventHandler(source, handler);
        try
        {
            action?.Invoke();
            return await raised.Task.WaitAsync(TimeSpan.FromSeconds(4));
        }
        finally
        {
            // The handler comes off even after a timeout or a throwing action, so later tests are
            // not called back.
            info.RemoveEventHandler(source, handler);
        }
    }

    private static EventHandler<T> Handler<T>(Action<object> raise) => (s, e) => raise(e);
}

// Keeps the lines the SDK logs and raises each.
internal sealed class LogRecorder : Microsoft.Extensions.Logging.ILogger
{
    /// <summary>
    /// A concurrent queue, because the SDK logs from its own threads while tests read Lines.
    /// </summary>
    public readonly System.Collections.Concurrent.ConcurrentQueue<string> Lines = new();
    public event EventHandler<string> Logged;

    public IDisposable BeginScope<TState>(TState state) => null;
    public bool IsEnabled(Microsoft.Extensions.Logging.LogLevel logLevel) => true;
    public void Log<TState>(Microsoft.Extensions.Logging.LogLevel logLevel, Microsoft.Extensions.Logging.EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
    {
        Lines.Enqueue(formatter(state, exception));
        Logged?.Invoke(this, formatter(state, exception));
    }
}
