/*
 * Wraps the one active robot for the app. RunInitialize starts the ToyBox SDK and subscribes to
 * its toy events, and Shutdown reverses that. Connection, scanning and program state come from a
 * shared RobotStateMachine: public calls fire its triggers, and the state queries read its current
 * state. After a connection, a query chain runs in order: power notifications, then battery info,
 * then persistent options, then stats id, then the ON_QUERIED trigger. Drive, LED and core
 * commands go to _activeToy, each gated by one of three rules: READY only, READY or
 * PROGRAM_EXECUTING, or simply connected.
 */
using System.Timers;
using LorveRix.Helpers;
using LorveRix.JavaScriptController;
using LorveRix.Robot;
using LorveRix.StateMachine;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace LorveRix.Manager;

public partial class RobotManager
{

    #region Public Instance and Event Handlers

    /// <summary>
    /// Both state machines are read through lazy fields, so each is created on first access and
    /// then shared by every RobotManager call.
    /// </summary>
    private static RobotStateMachine _robotStateMachine => robotStateMachineLazy.Value;

    private static RobotDisplayStateMachine _robotDisplayStateMachine => _robotDisplayStateMachineLazy.Value;

    /// <summary>
    /// The constructor is private, so callers reach the manager only through this property, which
    /// returns the value of the static lazy field.
    /// </summary>
    public static RobotManager Instance => lazy.Value;

    /// <summary>
    /// SetRobotConnectionStatus raises this event, and only when it has at least one subscriber.
    /// </summary>
    public event EventHandler<RobotConnectionStatus> ToyConnectionStatus;
    public event EventHandler<ScanningRobot> ToyFound;
    public event EventHandler<bool> ProgramRunningStatus;
    public event EventHandler<SensorDataColorDetectionArgs> ColorDataRecivedHandler;
    public event EventHandler<RobotWarning> RobotWarningHandler;
    public event EventHandler<JavaScriptErrorObject> JavaScriptErrorFromVMHandler;
    public event EventHandler<SensorDataAmbientLightArgs> AmbientLightDataRecivedHandler;
    public event EventHandler<List<string>> RegisterSoftwareButtonHandler;
    public event EventHandler<bool> DriveHandler;
    public event EventHandler<ProtectionStatuses> ProtectionStatusHandler;
    public event EventHandler<bool> CollisionSensitivityResponseHandler;
    public event EventHandler<SaveMatrixAnimationsResponse> AnimationFramesLoadedStatus;

    public EduCanvasType? CurrentCanvasType { get; set; }

    #endregion

    #region Private Members

    /// <summary>
    /// System.Timers.Timer intervals are in milliseconds, so the battery ping fires every ten
    /// seconds once the timer is started.
    /// </summary>
    private const double BATTERY_PING_INTERVAL = 10000;
    private bool _isToyBoxInitialized;
    private SytavanEduToy _activeToy;
    private string _lastRobotName = null;
    private System.Timers.Timer _robotBatteryPing;
    private bool _calibrating = false;
    private bool _isScanning = false;
    private bool _isToyCorrupt = false;
    /// <summary>
    /// ScanForToys, ReadyToy and ReconnectToy reset this counter to zero. DoReconnectToy leaves it
    /// unchanged, so retries made through it keep counting toward _maxConnectionAttempts.
    /// </summary>
    private short _numConnectionAttempts = 0;
    private short _maxConnectionAttempts = 3;
    private bool _isCharging = false;
    private bool _colorEventTriggered = false;
    /// <summary>
    /// SubmitProgram resets this to -1 before each run.
    /// </summary>
    private int _lastColorIndex = -1;
    private bool _isCriticalBattery = false;
    private bool _isWarningBattery = false;
    private readonly object _robotWarningDialogLock = new object();
    private byte? _boardRevision = null;
    private DateTime? _manufacturingDate = null;
    /// <summary>
    /// The default filter accepts any toy until ScanForToys replaces it with the caller's filter.
    /// </summary>
    private IToyFilter _toyFilter = new AnythingToyFilter();
    /// <summary>
    /// ReadyToy sets this, and DoReconnectToy reuses it to reselect the same robot by name.
    /// </summary>
    private ScanningRobot _selectedToy = null;
    private List<SensorDataArgs> _sensorDataCache = new List<SensorDataArgs>();
    private List<Type> _cachedSensorTypes = new List<Type>();
    private string _cmsKey = "";
    private JavaScriptRuntimeBridge _javaScriptRuntimeBridge;

    /// <summary>
    /// Drive and Roll update this after each command. StopRobot passes it to RollStop when the toy
    /// has no custom deceleration stop.
    /// </summary>
    public int CurrentHeading;
    /// <summary>
    /// This holds the user speed setting, loaded from LocalUserSettings in the constructor and
    /// replaced by SetSpeed. GetNonZeroSpeedPercentage maps it onto the range MIN_SPEED_PERCENTAGE
    /// to 1.
    /// </summary>
    private float _speedPercentage;
    private const float MIN_SPEED_PERCENTAGE = 0.1f;
    private const double RobotVerificationTimeout = 20000;
    private const double RobotConnectionTimeout = 20000;
    private System.Timers.Timer _connectionTimer = null;
    private System.Timers.Timer _validateFirmwareTimer = null;
    private System.Timers.Timer _initializationFirmwareTimer = null;
    private bool _isRunningProgram = false;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareUpdateControl _firmwareUpdateControl = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _stFirmwareImage = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _stFirmwareMetadata = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _nordicFirmwareImage = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _nordicFirmwareDat = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _nordicFirmwareMetadata = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _v1FirmwareImage = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _boltplusImage = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _boltplusCRC = null;
    private Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareAsset _boltplusManifest = null;
    private bool _updateErrorNotified = false;
    private bool _hasOptionalFirmwareUpdate = false;

    #endregion

    private const byte RESPONSE_CODE_BAD_COMMAND_ID = 2;
    private const byte MAX_ALPHA = 255;

    #region Constructor / Destructor

    /// <summary>
    /// The battery ping timer is created and its handler attached here, but the timer is not
    /// started. Its handler calls _activeToy directly, so the timer must only run while a toy is
    /// set.
    /// </summary>
    private RobotManager()
    {
        _robotBatteryPing = new System.Timers.Timer { Interval = BATTERY_PING_INTERVAL };
        _robotBatteryPing.Elapsed += RobotBatteryPingElapsed;
        _speedPercentage = LocalUserSettings.Instance.UserSpeed;
    }

    /// <summary>
    /// The finalizer detaches the same seven SDK handlers that RunInitialize attaches. A finalizer
    /// cannot await, so FinalAsync is started without waiting for it.
    /// </summary>
    ~RobotManager()
    {
        ToyBox.Instance.ToyReady -= ToyReadyHandler;
        ToyBox.Instance.ToyPutAway -= ToyPutAwayHandler;
        ToyBox.Instance.ToyFound -= ToyFoundHandler;
        ToyBox.Instance.ToyFailedToConnect -= ToyFailedToConnectHandler;
        ToyBox.Instance.ToyFailedToConnectInCharger -= ToyFailedToConnectInChargerHandler;
        ToyBox.Instance.ToyCorrupt -= ToyCorruptHandler;
        ToyBox.Instance.ToyFoundClassic -= ToyFoundClassicHandler;
        ToyBox.Instance.FinalAsync();
    }

    /// <summary>
    /// The SDK initialization is awaited before any handler is attached. _isToyBoxInitialized is
    /// set only after all seven subscriptions succeed.
    /// </summary>
    private async Task RunInitialize()
    {
        Logger.Instance.Debug("Initializing SDK...");
        await ToyBox.Instance.InitializeAsync(Logger.Instance.GetLogger(), Logger.Instance.LogLevel);
        ToyBox.Instance.ToyReady += ToyReadyHandler;
        ToyBox.Instance.ToyPutAway += ToyPutAwayHandler;
        ToyBox.Instance.ToyFound += ToyFoundHandler;
        ToyBox.Instance.ToyFailedToConnect += ToyFailedToConnectHandler;
        ToyBox.Instance.ToyFailedToConnectInCharger += ToyFailedToConnectInChargerHandler;
        ToyBox.Instance.ToyCorrupt += ToyCorruptHandler;
        ToyBox.Instance.ToyFoundClassic += ToyFoundClassicHandler;

        _isToyBoxInitialized = true;

        // enable stats collection in ToyBox
        Sytavan.SDK.Robot.Convenience.UWP.Controls.StatsControl.Enable();

    }

    /// <summary>
    /// The handlers are detached first, so events raised while the program stops or the toy
    /// disconnects no longer reach them. A running program is stopped before the toy is
    /// disconnected, and the toy is put to sleep by default. FinalAsync runs last, then the
    /// initialized flag is cleared.
    /// </summary>
    public async Task Shutdown()
    {
        ToyBox.Instance.ToyReady -= ToyReadyHandler;
        ToyBox.Instance.ToyPutAway -= ToyPutAwayHandler;
        ToyBox.Instance.ToyFound -= ToyFoundHandler;
        ToyBox.Instance.ToyFailedToConnect -= ToyFailedToConnectHandler;
        ToyBox.Instance.ToyFailedToConnectInCharger -= ToyFailedToConnectInChargerHandler;
        ToyBox.Instance.ToyCorrupt -= ToyCorruptHandler;
        ToyBox.Instance.ToyFoundClassic -= ToyFoundClassicHandler;

        if (IsProgramRunning)
        {
            StopProgram();
            Logger.Instance.Debug("RobotManager.Shutdown with program running");
        }
        if (IsRobotConnected)
        {
            await DisconnectToy();
            Logger.Instance.Debug("RobotManager.Shutdown with robot connected");
        }
        await ToyBox.Instance.FinalAsync();
        _isToyBoxInitialized = false;
    }

    #endregion

    #region Public and Private Methods

    /// <summary>
    /// With no active toy, the null-conditional comparison yields false. Any exception from reading
    /// the state is logged and also reported as false.
    /// </summary>
    public bool IsRobotConnected
    {
        get
        {
            try
            {
                return _activeToy?.State == ToyStates.Connected;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Error checking IsRobotConnected");
                return false;
            }
        }
    }

    /// <summary>
    /// This is true in either of the two connection states.
    /// </summary>
    public bool IsConnecting
    {
        get
        {
            return (_robotStateMachine.IsInState(RobotState.CONNECTING) || _robotStateMachine.IsInState(RobotState.RECONNECTING));
        }
    }

    public bool IsProgramRunning
    {
        get
        {
            return _robotStateMachine.IsInState(RobotState.PROGRAM_EXECUTING);
        }
    }

    public bool IsRobotInReadyState
    {
        get
        {
            return _robotStateMachine.IsInState(RobotState.READY);
        }

    }

    /// <summary>
    /// Drive commands are allowed during a running program, while ShouldRunCommand allows commands
    /// only in READY.
    /// </summary>
    public bool IsRobotInValidDriveState
    {
        get
        {
            return _robotStateMachine.IsInState(RobotState.READY) || _robotStateMachine.IsInState(RobotState.PROGRAM_EXECUTING);
        }
    }

    public SytavanEduToy GetToy()
    {
        return _activeToy;
    }

    public bool IsConnectedToyOfType(ToyTypes toyType)
    {
        if (_activeToy == null)
            return false;

        return _activeToy.RobotType.ToyType == toyType;
    }

    /// <summary>
    /// Only the four listed robot types count as droids, and a missing toy returns false.
    /// </summary>
    public bool IsConnectedToyOfDroidType()
    {
        if (_activeToy == null)
            return false;

        return _activeToy.RobotType.ToyType == RobotType.R2D2.ToyType
                || _activeToy.RobotType.ToyType == RobotType.R2Q5.ToyType
                || _activeToy.RobotType.ToyType == RobotType.BB8.ToyType
                || _activeToy.RobotType.ToyType == RobotType.BB9E.ToyType;
    }

    /// <summary>
    /// Each timer tick asks the active toy for its battery info.
    /// </summary>
    private void RobotBatteryPingElapsed(object sender, ElapsedEventArgs e)
    {
        _activeToy.GetBatteryInfo();
    }

    /// <summary>
    /// The filter is stored before the trigger fires, so the scan started by ON_START_SCANNING uses
    /// it.
    /// </summary>
    public void ScanForToys(IToyFilter filter)
    {
        _numConnectionAttempts = 0;
        _toyFilter = filter;
        _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_START_SCANNING);
    }

    public void StopScanningForToys()
    {
        _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_STOP_SCANNING);
    }

    /// <summary>
    /// The attempt counter and firmware version are reset, and _selectedToy is assigned, before the
    /// null check. A null toy therefore clears the previous selection, and a later ReconnectToy
    /// returns false.
    /// </summary>
    public void ReadyToy(ScanningRobot toy)
    {
        _numConnectionAttempts = 0;
        ResetFirmwareVersion();
        _selectedToy = toy;
        if (toy == null)
        {
            Logger.Instance.Error("RobotManager.ReadyToy selectedToy is null");
            return;
        }

        _robotStateMachine.FireTriggerThreadSafe(RobotStateMachine.RobotSelectedTrigger, toy.ToyName);
    }

    /// <summary>
    /// This resets the attempt counter and returns false when no toy was ever selected.
    /// </summary>
    public bool ReconnectToy()
    {
        _numConnectionAttempts = 0;
        return DoReconnectToy();
    }

    /// <summary>
    /// The selection trigger is fired again with the stored toy name, so it goes through the same
    /// path ReadyToy uses.
    /// </summary>
    private bool DoReconnectToy()
    {
        ResetFirmwareVersion();
        if (_selectedToy == null)
        {
            Logger.Instance.Error("RobotManager.DoReconnectToy selectedToy is null");
            return false;
        }

        _robotStateMachine.FireTriggerThreadSafe(RobotStateMachine.RobotSelectedTrigger, _selectedToy.ToyName);
        return true;
    }

    public ScanningRobot GetConnectingRobot()
    {
        return _selectedToy;
    }

    /// <summary>
    /// With putToSleepFirst, the newer Power sleep command is tried first, then the legacy Core
    /// sleep with a fifteen-minute interval. Without it, the toy is put away through ToyBox. If
    /// there is no SDK toy, ON_CONNECT_FAILED is fired instead.
    /// </summary>
    public async Task DisconnectToy(bool putToSleepFirst = true)
    {
        var sdkToy = _activeToy?.GetSdkToy();
        if (sdkToy != null)
        {
            Logger.Instance.Debug($"Disconnecting from {sdkToy.Name} putToSleepFirst: {putToSleepFirst}");
#pragma warning disable 618

            if (putToSleepFirst)
            {
                if (sdkToy is Sytavan.SDK.Robot.Convenience.UWP.Commands.Power.ISleepCommand sleepable)
                {
                    Logger.Instance.Debug("Power.SleepAsync");
                    await sleepable.SleepAsync();
                }
                else if (sdkToy is Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.ISleepCommand legacySleepable)
                {
                    Logger.Instance.Debug("Core.SleepAsync");
                    await legacySleepable.SleepAsync(Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.IntervalOptions.FifteenMin);
                }
                else
                {
                    Logger.Instance.Debug("Toy does not support sleep");
                }
            }
            else
            {
                await ToyBox.Instance.PutAwayToyAsync(sdkToy);
            }
#pragma warning restore 618
        }
        else
        {
            Logger.Instance.Debug("Disconnecting, but no toy is connected");
            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
        }
    }

    /// <summary>
    /// The value is picked by concrete toy class: 120 for the first group, 75 for the second, 60
    /// for any other toy, and 0 when no toy is set.
    /// </summary>
    public int GetConnectedRobotCommandTimeSlice()
    {
        if (_activeToy == null)
        {
            return 0;
        }

        switch (_activeToy)
        {
            case SytavanEduR2D2:
            case SytavanEduR2Q5:
            case SytavanEduBB9E:
            case SytavanEduMini:
                return 120;
            case SytavanEduBoltPlus:
            case SytavanEduBolt:
            case SytavanEduRvr:
                return 75;
            default:
                return 60;
        }
    }

    public byte? GetBoardRevision()
    {
        return _boardRevision;
    }

    public DateTime? GetManufacturingDate()
    {
        return _manufacturingDate;
    }

    #endregion

    #region Connection and Initialization

    /// <summary>
    /// The null check skips raising the event when nobody is subscribed.
    /// </summary>
    private void SetRobotConnectionStatus(RobotConnectionStatus robotConnectionStatus)
    {
        if (ToyConnectionStatus != null)
        {
            ToyConnectionStatus(this, robotConnectionStatus);
        }
    }

    /// <summary>
    /// The first step of the query chain. If power notifications are not supported, the callback
    /// moves on to GetBatteryInfo, but only while the machine is still QUERYING.
    /// </summary>
    private void SetPowerNotifications()
    {
        _activeToy?.SetPowerNotifications(true, () =>
        {
            Logger.Instance.Debug("PowerNotifications not supported: " + _activeToy?.Name);
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                GetBatteryInfo();
            }
        });
    }

    /// <summary>
    /// If battery info is not supported, the callback moves on to SetPersistentOptions, again only
    /// while still QUERYING.
    /// </summary>
    private void GetBatteryInfo()
    {
        _activeToy?.GetBatteryInfo(() =>
        {
            Logger.Instance.Debug("BatteryInfo not supported: " + _activeToy?.Name);
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                SetPersistentOptions();
            }
        });
    }

    /// <summary>
    /// The callback continues to the stats id query. This step does not check the state itself.
    /// </summary>
    private void SetPersistentOptions()
    {
        _activeToy?.SetPersistentOptions(() =>
        {
            QueryForStatsId();
        });
    }

    /// <summary>
    /// The chain ends here. ON_QUERIED fires only if the machine is still QUERYING, so a chain that
    /// finishes after a disconnect changes nothing.
    /// </summary>
    private void QueryForStatsId()
    {
        _activeToy?.GetStatsId(() =>
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_QUERIED);
            }
        });
    }

    #endregion

    /// <summary>
    /// This is false for BoltPlus toys, for a disconnected robot, and when there is no active toy.
    /// </summary>
    public bool RobotSupportsDeepSleep => !(_activeToy is SytavanEduBoltPlus) && IsRobotConnected  && (_activeToy?.SupportsDeepSleep() ?? false);

    #region Robot Drive Commands

    public void SetSpeed(float speed)
    {
        _speedPercentage = speed;
    }

    /// <summary>
    /// This maps the setting p to 0.1 + p × 0.9. For example, p = 0 gives 0.1, p = 0.5 gives 0.55
    /// and p = 1 gives 1, so the result is never zero.
    /// </summary>
    private float GetNonZeroSpeedPercentage()
    {
        return MIN_SPEED_PERCENTAGE + (_speedPercentage * (1.0f - MIN_SPEED_PERCENTAGE));
    }

    /// <summary>
    /// The heading wraps at 360, so an angle of 450 gives 90. Reverse negates the scaled speed
    /// instead of turning the heading around.
    /// </summary>
    public void Drive(double distanceFromCenter, double angle, bool reverse, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        if (!ShouldRunDriveCommand())
            return;

        var heading = (ushort)(angle % 360.0f);
        CurrentHeading = heading;

        var speed = (short)CalculateScaledSpeed(distanceFromCenter);
        _activeToy?.RollStart(heading, reverse ? (short)(speed * -1) : speed, notSupportedHandler);
    }

    /// <summary>
    /// Both inputs are scaled by the non-zero percentage and by 127, then truncated to sbyte. With
    /// speed 1 and a setting of 0.5, the result is 1 × 0.55 × 127 = 69.85, which becomes 69.
    /// </summary>
    public void SetRcDriveSpeedAndRotationRate(float speed, float rotationRate)
    {
        var nonZeroSpeedPercentage = GetNonZeroSpeedPercentage();
        var speedValue = (sbyte)(speed * nonZeroSpeedPercentage * 127f);
        var rotationRateValue = (sbyte)(rotationRate * nonZeroSpeedPercentage * 127f);
        _activeToy?.SetRcDriveSpeedAndRotationRate(speedValue, rotationRateValue, null);
    }

    /// <summary>
    /// The state is not checked, so this also works after a connection failure. The custom
    /// deceleration stop is started without being awaited.
    /// </summary>
    public void StopRobot(bool isReverse)
    {
        // do not check if we are running first
        // context: we need to clean up drive commands if connection fails while we are running
        if (_activeToy?.GetSdkToy() is IStopWithCustomDecelerationCommand stoppable)
        {
            var deceleration = 8.0f;
            stoppable.StopWithCustomDecelerationAsync(deceleration);
        }
        else
        {
            _activeToy?.RollStop(CurrentHeading, isReverse);
        }
    }

    #endregion

    #region Program

    /// <summary>
    /// Submissions are ignored unless the robot is READY. The program text travels with
    /// StartProgramTrigger.
    /// </summary>
    public void SubmitProgram(string programString)
    {
        if (!_robotStateMachine.IsInState(RobotState.READY))
            return;

        _lastColorIndex = -1;
        _robotStateMachine.FireTriggerThreadSafe(RobotStateMachine.StartProgramTrigger, programString);
    }

    /// <summary>
    /// The JavaScript runtime, if any, is stopped before DO_STOP_PROGRAM is fired.
    /// </summary>
    public void StopProgram()
    {
        _javaScriptRuntimeBridge?.StopProgram();
        _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.DO_STOP_PROGRAM);
    }

    #endregion

    #region Command Helpers

    private bool ShouldRunCommand()
    {
        return IsRobotInReadyState;
    }

    private bool ShouldRunDriveCommand()
    {
        return IsRobotInValidDriveState;
    }

    /// <summary>
    /// Inputs above 1 become 1, and smaller ones are squared, so negative inputs also give a
    /// positive result. The value is then scaled by the non-zero percentage and clamped to 0..1.
    /// RVR and Mini toys map it onto 71..255, and other toys onto 0..255. For example, an input of
    /// 0.5 with a setting of 0.5 gives 0.25 × 0.55 = 0.1375. That becomes 35 on most toys and 96 on
    /// an RVR.
    /// </summary>
    private int CalculateScaledSpeed(double inSpeed)
    {
        float velocity;
        if (inSpeed > 1.0f)
            velocity = 1.0f;
        else
            velocity = (float)(inSpeed * inSpeed);

        velocity *= GetNonZeroSpeedPercentage();
        velocity = Math.Clamp(velocity, 0.0f, 1.0f);

        switch (_activeToy)
        {
            case SytavanEduRvr:
            case SytavanEduMini:
                velocity = velocity * 184f + 71;
                break;
            default:
                velocity *= 255f;
                break;
        }

        Logger.Instance.Debug($"RobotManager Drive Velocity: {(int)velocity}");
        return (int)velocity;
    }

    #endregion

    #region Robot LED Commands

    /// <summary>
    /// The color is applied only while connected and is marked as a user color.
    /// </summary>
    public void SetRobotColor(byte red, byte green, byte blue, byte alpha)
    {
        if (!IsRobotConnected)
            return;

        SetMainLed(red, green, blue, true);
    }

    public void SetMainLed(byte red, byte green, byte blue, bool isUserColor, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetMainLed(red, green, blue, isUserColor, notSupportedHandler);
    }

    /// <summary>
    /// Both speaker volume calls do nothing unless the robot is READY.
    /// </summary>
    public void SetRobotSpeakerVolume(short volumn, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        if (!ShouldRunCommand())
            return;

        _activeToy?.SetSpeakerVolume(volumn, notSupportedHandler);
    }

    public async Task GetRobotSpeakerVolumeAsync(SytavanEduToy.AudioVolumeHandler audioCallback, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        if (!ShouldRunCommand())
            return;

        await _activeToy?.GetSpeakerVolumeAsync(audioCallback, notSupportedHandler);
    }

    public void SetFrontLed(byte red, byte green, byte blue, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetFrontLed(red, green, blue, notSupportedHandler);
    }

    public void SetBackLed(byte red, byte green, byte blue, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetBackLed(red, green, blue, notSupportedHandler);
    }

    public void SetLeftFrontLed(byte red, byte green, byte blue, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetLeftFrontLed(red, green, blue, notSupportedHandler);
    }

    public void SetRightFrontLed(byte red, byte green, byte blue, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetRightFrontLed(red, green, blue, notSupportedHandler);
    }

    public void SetPowerSideLed(byte red, byte green, byte blue, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetPowerSideLed(red, green, blue, notSupportedHandler);
    }

    public void SetBatterySideLed(byte red, byte green, byte blue, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetBatterySideLed(red, green, blue, notSupportedHandler);
    }

    public void SetBackLedBrightness(byte brightness, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetBackLEDBrightness(brightness, notSupportedHandler);
    }

    public void SetHeadLedBrightness(byte brightness, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetHeadLed(brightness, notSupportedHandler);
    }

    public void SetHoloProjectorBrightness(byte brightness, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetHoloProjector(brightness, notSupportedHandler);
    }

    public void SetLogicDisplayBrightness(byte brightness, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        _activeToy?.SetLogicDisplay(brightness, notSupportedHandler);
    }

    /// <summary>
    /// Names are matched exactly and with case sensitivity. DOME and HEAD both set the head LED,
    /// and any other name is only logged.
    /// </summary>
    public void SetRobotLed(string led, byte brightness)
    {
        if (led == "BACK")
        {
            SetBackLedBrightness(brightness);
        }
        else if (led == "DOME" || led == "HEAD")
        {
            SetHeadLedBrightness(brightness);
        }
        else if (led == "HOLO_PROJECTOR")
        {
            SetHoloProjectorBrightness(brightness);
        }
        else if (led == "LOGIC_DISPLAY")
        {
            SetLogicDisplayBrightness(brightness);
        }
        else
        {
            Logger.Instance.Debug("Unhandled LED type: " + led);
        }

    }

    /// <summary>
    /// The LED name is passed to the toy unchanged, with no not-supported handler.
    /// </summary>
    public void SetLed(string led, byte red, byte green, byte blue)
    {
        _activeToy?.SetLed(led, red, green, blue, null);
    }

    public void SetRobotLed(string led, byte red, byte green, byte blue)
    {
        _activeToy?.SetLed(led, red, green, blue, null);
    }

    #endregion

    #region Robot Core Commands

    /// <summary>
    /// With zero speed, rotating only sets the heading, while not rotating stops at that heading.
    /// </summary>
    public void Roll(ushort heading, short speed, bool isRotating)
    {
        if (!IsRobotConnected)
            return;

        if (speed == 0)
        {
            if (isRotating)
                _activeToy?.SetHeading(heading);
            else
                _activeToy?.RollStop(heading, false);
        }
        else
        {
            // A negative speed turns the heading half way round and drives it forwards, so the robot
            // moves backwards. Heading 270 becomes 90, driven at the speed's size.
            if (speed < 0)
                heading = Convert.ToUInt16(((heading + 180) % 360));
            // The speed is widened to int before Math.Abs, and only its size is sent, because
            // direction comes from the adjusted heading.
            _activeToy?.RollStart(heading, (short)Math.Abs((int)speed));
        }
        // The stored heading is the adjusted one, so a later StopRobot stops facing the direction
        // actually driven.
        CurrentHeading = heading;
    }

    public void StopRoll(ushort heading)
    {
        if (!IsRobotConnected)
            return;

        _activeToy?.RollStop(heading, false);
    }

    public void RollToDistance(short heading, sbyte speed, float distanceInCentimeters)
    {
        if (!IsRobotConnected)
            return;

        _activeToy?.RollToDistance(heading, speed, distanceInCentimeters);
    }

    public void DriveForTime(short heading, sbyte speed, float time)
    {
        if (!IsRobotConnected)
            return;

        _activeToy?.DriveForTime(heading, speed, time);
    }

    /// <summary>
    /// The mask is passed through unchanged. Like the other core commands, this needs only a
    /// connection, not a particular state.
    /// </summary>
    public void SetLiveSensorDataWithSensorMask(uint sensorMask)
    {
        if (!IsRobotConnected)
            return;

        _activeToy?.SetLiveSensorDataWithSensorMask(sensorMask);
    }

    public void SetRawMotor(Sytavan.SDK.Robot.Convenience.UWP.Controls.RawMotorModes leftMode, byte leftSpeed, Sytavan.SDK.Robot.Convenience.UWP.Controls.RawMotorModes rightMode, byte rightSpeed, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        if (!IsRobotConnected)
            return;

        _activeToy?.SetRawMotor(leftMode, leftSpeed, rightMode, rightSpeed, notSupportedHandler);
    }

    public void SetStabilization(bool enabled, SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        if (!IsRobotConnected)
            return;

        _activeToy?.SetStabilization(enabled, notSupportedHandler);
    }

    public void ResetHeading(SytavanEduToy.NotSupportedHandler notSupportedHandler = null)
    {
        if (!IsRobotConnected)
            return;

        _activeToy?.ResetHeading(notSupportedHandler);
    }

    #endregion

}
