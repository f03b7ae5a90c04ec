/*
 * Wraps one SDK toy for the rest of the app and turns app-level requests into SDK calls chosen by
 * which command interfaces the toy object implements, tested on each call rather than stored. LED
 * requests become maps from LED channel index to byte, built per robot family from the index
 * constants and the Rgb and Concat helpers, and sent through IToyMultiLedControl. Battery-state,
 * percentage and charger answers, from v1 or v2 commands, pass through SetBatteryState, which
 * rebuilds PowerState and raises PowerChanged; most of them then notify RobotManager. ShutDown
 * calls the virtual RemoveLisenters, which subclasses can override to detach their own handlers
 * too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Helper.EventActions;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Animatronic = Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic;
using Async = Sytavan.SDK.Robot.Convenience.UWP.Commands.Async;
using Core = Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using DisplayCommands = Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Drive = Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using FirmwareCommands = Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
using Io = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Power = Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sensor = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using SystemInfo = Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using SytavanCommands = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;

namespace LorveRix.Robot
{
    /// <summary>
    /// Base of the robot wrappers and the hub between RobotManager and the SDK toy: each command asks the toy for
    /// the SDK command interface that does the job and calls the not-supported handler when the toy has none; the
    /// response handlers the wrappers subscribe keep the robot's state and hand on to RobotManager.
    /// </summary>
    public abstract class SytavanEduToy
    {
        /// <summary>
        /// Invoked synchronously when the toy lacks the interface a command needs; commands that
        /// receive null treat the unsupported case as a no-op.
        /// </summary>
        public delegate void NotSupportedHandler();

        /// <summary>
        /// Receives the volume byte from the next audio-volume response only; see
        /// GetSpeakerVolumeAsync.
        /// </summary>
        public delegate void AudioVolumeHandler(byte audioVolume);

        // LED channel indices (bit positions of the LED mask); the R2 models' SDK gives no LED enum
        private const int R2FrontRed = 0, R2LogicDisplays = 3, R2BackRed = 4, R2HoloProjector = 7;
        private const int Bb9eBodyRed = 0, Bb9eHeadLed = 4; // bit positions of Bb9EToyLed
        private const int MiniAiming = 0, MiniBodyRed = 1; // bit positions of SytavanMiniToyLed
        /// <summary>
        /// Passed as the dead-time argument of the sensitivity-based collision configuration in
        /// ConfigureCollisionDetection.
        /// </summary>
        private const ushort CollisionDeadTime = 100;
        /// <summary>
        /// Argument given to EnterDeepSleepAsync by DeepSleep.
        /// </summary>
        private const byte DeepSleepSeconds = 0;

        /// <summary>
        /// Set once in the constructor; every capability check and property below tests this same
        /// object, so the toy's interfaces decide at call time which branch runs.
        /// </summary>
        private readonly IToy _toy;
        /// <summary>
        /// Last non-charging state reported. SetBatteryState records Charging in _isCharging
        /// instead, so this field never holds Charging and keeps a Low or Critical reading through
        /// a charging spell.
        /// </summary>
        private RobotPowerState _batteryState = RobotPowerState.Unknown;
        /// <summary>
        /// Null until the first battery-percentage response, so PowerState.RobotPowerLevel stays
        /// null before then unless the robot is charging.
        /// </summary>
        private RobotPowerLevel? _batteryLevel;
        /// <summary>
        /// Raw percentage from the last percentage response, 0 before any arrives; copied into
        /// PowerState.Value on each update.
        /// </summary>
        private float _batteryPercent;
        /// <summary>
        /// While true, it overrides both the state and the level in the published PowerState.
        /// </summary>
        private bool _isCharging;
        /// <summary>
        /// Pending one-shot callback set by GetSpeakerVolumeAsync and cleared by the first volume
        /// response; a second request before an answer replaces the first callback.
        /// </summary>
        private AudioVolumeHandler _audioVolumeHandler;
        /// <summary>
        /// RGB of the last SetMainLed call made with isUserColor; black until then, so
        /// TurnOnRobotLeds before any such call sends 0, 0, 0.
        /// </summary>
        private byte[] _userColor = { 0, 0, 0 };

        protected SytavanEduToy(IToy toy)
        {
            // The subclasses call AddLisenters once their typed toy field is set.
            _toy = toy;
        }

        #region Properties and events

        public abstract RobotBatteryType BatteryType { get; }

        public abstract RobotType RobotType { get; }

        /// <summary>
        /// Raised with the SDK's batch before RobotManager.SensorDataRecived gets the same batch,
        /// so subscribers see each batch first.
        /// </summary>
        public event EventHandler<IEnumerable<SensorDataArgs>> SensorDataReceived;

        /// <summary>
        /// Raised on each SetBatteryState call with the new PowerState, even when none of its
        /// values changed.
        /// </summary>
        public event EventHandler<RobotPower> PowerChanged;

        /// <summary>
        /// Null-conditional, so Name is null instead of throwing when _toy is null; State and the
        /// other members dereference _toy directly.
        /// </summary>
        public string Name => _toy?.Name;

        public ToyStates State => _toy.State;

        /// <summary>
        /// Replaced by a new RobotPower on each battery update rather than changed in place, so an
        /// instance a caller kept still holds the values it had.
        /// </summary>
        public RobotPower PowerState { get; private set; } = new RobotPower();

        /// <summary>
        /// Last palette given to SetActiveColorPalette, or an empty list; not null after
        /// construction or after that call.
        /// </summary>
        public List<RobotColor> ColorPalette { get; private set; } = new List<RobotColor>();

        /// <summary>
        /// True for toys with the v1 GetVersions command; GetMainAppVersion falls back to that
        /// command when neither SystemInfo version command exists.
        /// </summary>
        public bool HasV1Path => _toy is Core.IGetVersionsCommand;

        /// <summary>
        /// Only toys matching ISytavanBoltToy or ISytavanRvrToy address version requests to a
        /// primary or secondary target.
        /// </summary>
        public bool HasTargets => _toy is ISytavanBoltToy || _toy is ISytavanRvrToy;

        /// <summary>
        /// Every toy with targets counts, plus any toy that has the secondary main-app version
        /// command.
        /// </summary>
        public bool HasStChip => HasTargets || _toy is SystemInfo.IGetSecondaryMainAppVersionCommand;

        /// <summary>
        /// True when the toy has no v1 path and is not an ISytavanBoltPlusToy, so a toy reported by
        /// HasV1Path is never reported here.
        /// </summary>
        public bool HasNordicChip => !HasV1Path && !(_toy is ISytavanBoltPlusToy);

        #endregion

        #region Queries

        public IToy GetSdkToy() => _toy;

        public string GetRobotTypeName() => RobotType?.TypeName;

        public RobotPower GetRobotPowerState() => PowerState;

        /// <summary>
        /// Byte values of the SDK's RVR target enum; GetMainAppVersion and GetSecondaryAppVersion
        /// pass them to the targeted version command.
        /// </summary>
        public byte PrimaryTargetId() => (byte)SytavanRvrTargets.Primary;

        public byte SecondaryTargetId() => (byte)SytavanRvrTargets.Secondary;

        /// <summary>
        /// Lower-cases the type name and replaces each space with a hyphen: a type name "Two Words"
        /// gives "two-words". Null when RobotType or its name is null.
        /// </summary>
        public string GetProductSlug() => GetRobotTypeName()?.ToLowerInvariant().Replace(' ', '-');

        /// <summary>
        /// Joins the slug and the path value with a hyphen, for example "two-words" and "v2" give
        /// "two-words-v2"; a null slug interpolates as empty and leaves "-v2".
        /// </summary>
        public string GetContentPackSlug(FirmwareUpdatePath path) => $"{GetProductSlug()}-{path.Value}";

        public bool SupportsDeepSleep() => _toy is Power.IEnterDeepSleepCommand;

        /// <summary>
        /// Detaches handlers through the virtual RemoveLisenters, so overrides detach their own as
        /// well; nothing else is released here.
        /// </summary>
        public void ShutDown()
        {
            RemoveLisenters();
        }

        #endregion

        #region Listeners

        /// <summary>
        /// Subscribes a base handler for each response interface the toy implements; a toy lacking
        /// one gets no handler for it. Calling this twice subscribes each handler twice, and each
        /// response would then reach RobotManager twice.
        /// </summary>
        protected virtual void AddLisenters()
        {
            if (_toy is IToySensorControl sensors) sensors.SensorControl.SensorDataHandler += SensorDataHandler;
            if (_toy is SystemInfo.IGetStatsIdResponse statsId) statsId.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
            if (_toy is SystemInfo.IGetBoardRevisionResponse board) board.GetBoardRevisionResponseHandler += GetBoardRevisionResponseHandler;
            if (_toy is SystemInfo.IGetManufacturingDateResponse date) date.GetManufacturingDateResponseHandler += GetManufacturingDateResponseHandler;
            if (_toy is Io.IGetAudioVolumeResponse volume) volume.GetAudioVolumeResponseHandler += GetAudioVolumeResponseHandler;
            if (_toy is Sensor.IGetAmbientLightSensorValueResponse light) light.GetAmbientLightSensorValueResponseHandler += GetAmbientLightSensorValueResponseHandler;
            if (_toy is Drive.IReachedEndDriveToDistanceAsync distance) distance.ReachedEndDriveToDistanceAsyncHandler += ReachedEndDriveToDistanceAsyncHandler;
            if (_toy is Drive.IReachedEndDriveForTimeAsync time) time.ReachedEndDriveForTimeAsyncHandler += ReachedEndDriveForTimeAsyncHandler;
            if (_toy is Drive.IGetActiveControlSystemIdResponse control) control.GetActiveControlSystemIdResponseHandler += GetActiveControlSystemIdResponseHandler;
        }

        /// <summary>
        /// Must mirror AddLisenters line for line: an event left subscribed keeps a delegate to
        /// this object inside the SDK toy and keeps forwarding responses to RobotManager after
        /// ShutDown.
        /// </summary>
        protected virtual void RemoveLisenters()
        {
            if (_toy is IToySensorControl sensors) sensors.SensorControl.SensorDataHandler -= SensorDataHandler;
            if (_toy is SystemInfo.IGetStatsIdResponse statsId) statsId.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
            if (_toy is SystemInfo.IGetBoardRevisionResponse board) board.GetBoardRevisionResponseHandler -= GetBoardRevisionResponseHandler;
            if (_toy is SystemInfo.IGetManufacturingDateResponse date) date.GetManufacturingDateResponseHandler -= GetManufacturingDateResponseHandler;
            if (_toy is Io.IGetAudioVolumeResponse volume) volume.GetAudioVolumeResponseHandler -= GetAudioVolumeResponseHandler;
            if (_toy is Sensor.IGetAmbientLightSensorValueResponse light) light.GetAmbientLightSensorValueResponseHandler -= GetAmbientLightSensorValueResponseHandler;
            if (_toy is Drive.IReachedEndDriveToDistanceAsync distance) distance.ReachedEndDriveToDistanceAsyncHandler -= ReachedEndDriveToDistanceAsyncHandler;
            if (_toy is Drive.IReachedEndDriveForTimeAsync time) time.ReachedEndDriveForTimeAsyncHandler -= ReachedEndDriveForTimeAsyncHandler;
            if (_toy is Drive.IGetActiveControlSystemIdResponse control) control.GetActiveControlSystemIdResponseHandler -= GetActiveControlSystemIdResponseHandler;
        }

        private void SensorDataHandler(object sender, IEnumerable<SensorDataArgs> data)
        {
            SensorDataReceived?.Invoke(this, data);
            RobotManager.Instance.SensorDataRecived(data);
        }

        /// <summary>
        /// The stats id is only logged; RobotManager learns that the answer came, not its value.
        /// </summary>
        private void GetStatsIdResponseHandler(object sender, SystemInfo.GetStatsIdResponseEventArgs args)
        {
            Logger.Instance.Debug($"GetStatsIdResponseHandler {args.StatsId}");
            RobotManager.Instance.OnGetStatsIdResponse();
        }

        private void GetBoardRevisionResponseHandler(object sender, SystemInfo.GetBoardRevisionResponseEventArgs args)
        {
            RobotManager.Instance.OnGetBoardRevisionResponseHandler(args.Revision);
        }

        private void GetManufacturingDateResponseHandler(object sender, SystemInfo.GetManufacturingDateResponseEventArgs args)
        {
            // Checked before building the DateTime, whose constructor throws on an impossible
            // date. The && order matters, because DaysInMonth itself throws for a month outside 1
            // to 12 or a year below 1. Example: year 2021, month 2, day 29 fails since DaysInMonth
            // gives 28, and the answer is dropped without telling RobotManager.
            if (args.Year > 0 && args.Month is >= 1 and <= 12 && args.Day >= 1 && args.Day <= DateTime.DaysInMonth(args.Year, args.Month))
            {
                RobotManager.Instance.OnGetManufacturingDateResponseHandler(new DateTime(args.Year, args.Month, args.Day));
            }
        }

        private void GetAudioVolumeResponseHandler(object sender, Io.GetAudioVolumeResponseEventArgs args)
        {
            // Hands the volume to the callback waiting from GetSpeakerVolumeAsync and clears it,
            // so only the first response after a request is delivered and unrequested responses go
            // nowhere.
            _audioVolumeHandler?.Invoke(args.AudioVolume);
            _audioVolumeHandler = null;
        }

        private void GetAmbientLightSensorValueResponseHandler(object sender, Sensor.GetAmbientLightSensorValueResponseEventArgs args)
        {
            RobotManager.Instance.OnAmbientLightRecieved(args.AmbientLightValue);
        }

        private void ReachedEndDriveToDistanceAsyncHandler(object sender, Drive.ReachedEndDriveToDistanceAsyncEventArgs args)
        {
            RobotManager.Instance.OnRollToDistanceFinished();
        }

        private void ReachedEndDriveForTimeAsyncHandler(object sender, Drive.ReachedEndDriveForTimeAsyncEventArgs args)
        {
            RobotManager.Instance.OnRollForTimeFinished();
        }

        private void GetActiveControlSystemIdResponseHandler(object sender, Drive.GetActiveControlSystemIdResponseEventArgs args)
        {
            // The control-system id reaches RobotManager as an int.
            RobotManager.Instance.OnGetActiveControlSystemResponse((int)args.ControlSystemId);
        }

        #endregion

        #region Handlers subscribed by the wrappers

        /// <summary>
        /// Subscribed by the subclasses, not by AddLisenters; logs the version as
        /// major.minor.revision, then passes the whole args on.
        /// </summary>
        protected void GetMainAppVersionResponseHandler(object sender, SystemInfo.GetMainAppVersionResponseEventArgs args)
        {
            Logger.Instance.Debug($"GetMainAppVersionResponseHandler {args.Major}.{args.Minor}.{args.Revision}");
            RobotManager.Instance.OnMainAppVersionResponse(args);
        }

        protected void GetSecondaryMainAppVersionResponseHandler(object sender, SystemInfo.GetSecondaryMainAppVersionResponseEventArgs args)
        {
            RobotManager.Instance.OnSecondaryMainAppVersionResponse(args);
        }

        protected void GetSecondaryMainAppVersionNotifyHandler(object sender, SystemInfo.GetSecondaryMainAppVersionNotifyEventArgs args)
        {
            RobotManager.Instance.OnSecondaryMainAppVersionNotify(args);
        }

        protected void GetPendingUpdateFlagsResponseHandler(object sender, FirmwareCommands.GetPendingUpdateFlagsResponseEventArgs args)
        {
            RobotManager.Instance.OnPendingUpdateFlagsResponse(args);
        }

        protected void GetVersionsResponseHandler(object sender, Core.GetVersionsResponseEventArgs args)
        {
            RobotManager.Instance.OnGetVersionsResponse(args);
        }

        protected void SetPersistentOptionsResponseHandler(object sender, SytavanCommands.SetPersistentOptionsResponseEventArgs args)
        {
            RobotManager.Instance.OnSetPersistentOptionsResponse();
        }

        // Handlers taking EventArgs serve the same event of the v1 (Core/Async) and the v2 (Power/Sensor) commands.
        protected void EnableBatteryStateChangedNotifyResponseHandler(object sender, EventArgs args)
        {
            RobotManager.Instance.OnEnableBatteryStateChangedNotifyResponse();
        }

        protected void EnableBatteryVoltageStateChangeNotifyResponseHandler(object sender, Power.EnableBatteryVoltageStateChangeNotifyResponseEventArgs args)
        {
            RobotManager.Instance.OnEnableBatteryVoltageStateChangeNotifyResponse();
        }

        protected void EnableChargerStateChangedNotifyResponseHandler(object sender, Power.EnableChargerStateChangedNotifyResponseEventArgs args)
        {
            RobotManager.Instance.OnEnableChargerStateChangedNotifyResponse();
        }

        /// <summary>
        /// Answer to the v1 GetPowerStateAsync that GetBatteryInfo sends, mapped through
        /// FromPowerState.
        /// </summary>
        protected void GetPowerStateResponseHandler(object sender, Core.GetPowerStateResponseEventArgs args)
        {
            SetBatteryState(FromPowerState(args.State));
            RobotManager.Instance.OnGetPowerStateResponse();
        }

        /// <summary>
        /// Overload for the v1 Async notification; the v2 Power overload below shares the name, and
        /// the args type of the event decides which one a subscription binds to.
        /// </summary>
        protected void BatteryStateChangedNotifyHandler(object sender, Async.BatteryStateChangedNotifyEventArgs args)
        {
            SetBatteryState(FromPowerState(args.PowerState));
            RobotManager.Instance.OnGetPowerStateResponse();
        }

        protected void BatteryStateChangedNotifyHandler(object sender, Power.BatteryStateChangedNotifyEventArgs args)
        {
            // The v2 notification's PowerState is cast to Power.BatteryStates so it maps through
            // the same table as GetBatteryState answers.
            SetBatteryState(FromBatteryState((Power.BatteryStates)args.PowerState));
            RobotManager.Instance.OnGetPowerStateResponse();
        }

        protected void GetBatteryStateResponseHandler(object sender, Power.GetBatteryStateResponseEventArgs args)
        {
            SetBatteryState(FromBatteryState(args.RecState));
            RobotManager.Instance.OnGetPowerStateResponse();
        }

        protected void GetBatteryPercentageResponseHandler(object sender, Power.GetBatteryPercentageResponseEventArgs args)
        {
            _batteryPercent = args.Percent;
            // Buckets by lower bound, tested top down: 65 gives Percent79To60, exactly 20 gives
            // Percent39To20, any value above 0 and below 20 gives Percent19To0, and 0 or less
            // gives Percent0.
            _batteryLevel = args.Percent switch
            {
                >= 80 => RobotPowerLevel.Percent100To80,
                >= 60 => RobotPowerLevel.Percent79To60,
                >= 40 => RobotPowerLevel.Percent59To40,
                >= 20 => RobotPowerLevel.Percent39To20,
                > 0 => RobotPowerLevel.Percent19To0,
                _ => RobotPowerLevel.Percent0
            };
            // Republishes with the new level and percentage. Because _batteryState never holds
            // Charging, this goes through the non-charging branch of SetBatteryState, which on a
            // toy without IGetChargerStateCommand also sets _isCharging to false.
            SetBatteryState(_batteryState);
            RobotManager.Instance.OnGetBatteryPercentageResponse();
        }

        /// <summary>
        /// The voltage is logged only; PowerState does not change.
        /// </summary>
        protected void GetBatteryVoltageResponseHandler(object sender, Power.GetBatteryVoltageResponseEventArgs args)
        {
            Logger.Instance.Debug($"GetBatteryVoltageResponseHandler {args.Voltage}");
            RobotManager.Instance.OnGetBatteryVoltageResponse();
        }

        /// <summary>
        /// Voltage-state answers and notifications map Ok to Unknown, so an Ok voltage replaces an
        /// earlier Low or Critical.
        /// </summary>
        protected void GetBatteryVoltageStateResponseHandler(object sender, Power.GetBatteryVoltageStateResponseEventArgs args)
        {
            SetBatteryState(FromVoltageState(args.BatteryVoltageState));
            RobotManager.Instance.OnGetPowerStateResponse();
        }

        protected void BatteryVoltageStateChangeNotifyHandler(object sender, Power.BatteryVoltageStateChangeNotifyEventArgs args)
        {
            SetBatteryState(FromVoltageState(args.State));
            RobotManager.Instance.OnGetPowerStateResponse();
        }

        /// <summary>
        /// Updates charging through SetCharging but, unlike the charger notification below, does
        /// not notify RobotManager.
        /// </summary>
        protected void GetChargerStateResponseHandler(object sender, Power.GetChargerStateResponseEventArgs args)
        {
            SetCharging(args.ChargeState == Power.ChargerStates.Charging);
        }

        protected void ChargerStateChangedNotifyHandler(object sender, Power.ChargerStateChangedNotifyEventArgs args)
        {
            SetCharging(args.ChargerState == Power.ChargerStates.Charging);
            RobotManager.Instance.OnGetPowerStateResponse();
        }

        protected void WillSleepNotifyHandler(object sender, EventArgs args)
        {
            Logger.Instance.Debug($"WillSleepNotifyHandler {Name}");
        }

        /// <summary>
        /// async void: the SDK's event call returns at the await, the toy is put away afterwards,
        /// and no task exists for anyone to observe.
        /// </summary>
        protected async void DidSleepNotifyHandler(object sender, EventArgs args)
        {
            Logger.Instance.Debug($"DidSleepNotifyHandler {Name}");
            await ToyBox.Instance.PutAwayToyAsync(_toy);
        }

        /// <summary>
        /// The two overloads, picked by args type, serve the v2 Power and the v1 Core sleep
        /// responses; both only log the status, which prints empty when ResponseStatus is null.
        /// </summary>
        protected void SleepResponseHandler(object sender, Power.SleepResponseEventArgs args)
        {
            Logger.Instance.Debug($"SleepResponseHandler {args.ResponseStatus?.IsSuccessful}");
        }

        protected void SleepResponseHandler(object sender, Core.SleepResponseEventArgs args)
        {
            Logger.Instance.Debug($"SleepResponseHandler {args.ResponseStatus?.IsSuccessful}");
        }

        protected void EnterDeepSleepResponseHandler(object sender, Power.EnterDeepSleepResponseEventArgs args)
        {
            Logger.Instance.Debug($"EnterDeepSleepResponseHandler {args.ResponseStatus?.IsSuccessful}");
        }

        protected void EnableGyroMaxNotifyResponseHandler(object sender, Sensor.EnableGyroMaxNotifyResponseEventArgs args)
        {
            Logger.Instance.Debug($"EnableGyroMaxNotifyResponseHandler {args.ResponseStatus?.IsSuccessful}");
        }

        protected void GyroMaxNotifyHandler(object sender, EventArgs args)
        {
            RobotManager.Instance.OnGyroMaxNotify();
        }

        /// <summary>
        /// Plain and sensitivity-based collision notifications lead to the same RobotManager call.
        /// </summary>
        protected void CollisionDetectedNotifyHandler(object sender, EventArgs args)
        {
            RobotManager.Instance.OnCollisionDetectedNotifyResponse();
        }

        protected void SensitivityBasedCollisionDetectedNotifyHandler(object sender, EventArgs args)
        {
            RobotManager.Instance.OnCollisionDetectedNotifyResponse();
        }

        protected void ConfigureSensitivityBasedCollisionDetectionResponseHandler(object sender, Sensor.ConfigureSensitivityBasedCollisionDetectionResponseEventArgs args)
        {
            // A missing ResponseStatus counts as failure.
            RobotManager.Instance.SetCollisionSensitivityResponse(args.ResponseStatus?.IsSuccessful ?? false);
        }

        protected void EnableSensitivityBasedCollisionDetectionNotifyResponseHandler(object sender, Sensor.EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs args)
        {
            Logger.Instance.Debug($"EnableSensitivityBasedCollisionDetectionNotifyResponseHandler {args.ResponseStatus?.IsSuccessful}");
        }

        protected void EnableColorDetectionResponseHandler(object sender, Sensor.EnableColorDetectionResponseEventArgs args)
        {
            Logger.Instance.Debug($"EnableColorDetectionResponseHandler {args.ResponseStatus?.IsSuccessful}");
        }

        protected void MagnetometerNorthYawNotifyHandler(object sender, Sensor.MagnetometerNorthYawNotifyEventArgs args)
        {
            RobotManager.Instance.MagnetometerCalibrationComplete(args.YawDirection);
        }

        protected void RobotToRobotInfraredMessageReceivedNotifyHandler(object sender, Sensor.RobotToRobotInfraredMessageReceivedNotifyEventArgs args)
        {
            RobotManager.Instance.OnInfraredMedssageRecieved(args.InfraredCode);
        }

        protected void SetCompressedFramePlayerTextScrollingNotifyHandler(object sender, Io.SetCompressedFramePlayerTextScrollingNotifyEventArgs args)
        {
            RobotManager.Instance.ScrollingTextComplete();
        }

        protected void PlayAnimationCompleteNotifyHandler(object sender, Animatronic.PlayAnimationCompleteNotifyEventArgs args)
        {
            RobotManager.Instance.AnimationFinished();
        }

        protected void PlayAudioFileHandler(object sender, Io.PlayAudioFileEventArgs args)
        {
            Logger.Instance.Debug($"PlayAudioFileHandler {args.StartingSector}");
        }

        /// <summary>
        /// States other than Charging, Low and Critical map to Unknown, which SetBatteryState
        /// publishes as it is.
        /// </summary>
        private static RobotPowerState FromPowerState(Core.PowerStates state) => state switch
        {
            Core.PowerStates.Charging => RobotPowerState.Charging,
            Core.PowerStates.Low => RobotPowerState.Low,
            Core.PowerStates.Critical => RobotPowerState.Critical,
            _ => RobotPowerState.Unknown
        };

        /// <summary>
        /// Charged maps to Charging, so a full robot on its charger still shows as charging;
        /// NotCharging and Ok carry no warning level and become Unknown.
        /// </summary>
        private static RobotPowerState FromBatteryState(Power.BatteryStates state) => state switch
        {
            Power.BatteryStates.Charged or Power.BatteryStates.Charging => RobotPowerState.Charging,
            Power.BatteryStates.NotCharging or Power.BatteryStates.Ok => RobotPowerState.Unknown,
            Power.BatteryStates.Low => RobotPowerState.Low,
            Power.BatteryStates.Critical => RobotPowerState.Critical,
            _ => RobotPowerState.Unknown
        };

        private static RobotPowerState FromVoltageState(Power.BatteryVoltageStates state) => state switch
        {
            Power.BatteryVoltageStates.Ok => RobotPowerState.Unknown,
            Power.BatteryVoltageStates.Low => RobotPowerState.Low,
            Power.BatteryVoltageStates.Critical => RobotPowerState.Critical,
            _ => RobotPowerState.Unknown
        };

        /// <summary>
        /// Stores the charger's view, then republishes through SetBatteryState with the unchanged
        /// battery state so the flag reaches PowerState.
        /// </summary>
        private void SetCharging(bool isCharging)
        {
            _isCharging = isCharging;
            SetBatteryState(_batteryState);
        }

        /// <summary>
        /// Trace for a toy without IGetChargerStateCommand: Low stores Low and publishes Low;
        /// Charging then sets _isCharging and publishes Charging while _batteryState stays Low; a
        /// later Unknown clears _isCharging and publishes Unknown. On a toy with that command,
        /// battery states leave _isCharging alone and only SetCharging changes it.
        /// </summary>
        private void SetBatteryState(RobotPowerState state)
        {
            // Charging comes from the charger state where the robot reports it apart from the battery state;
            // elsewhere the battery state sets and clears it.
            if (state == RobotPowerState.Charging)
            {
                _isCharging = true;
            }
            else
            {
                _batteryState = state;
                if (!(_toy is Power.IGetChargerStateCommand)) _isCharging = false;
            }

            // While charging, the state and the level both read Charging and hide the stored
            // battery state and level, but Value still carries the last percentage.
            PowerState = new RobotPower
            {
                RobotPowerState = _isCharging ? RobotPowerState.Charging : _batteryState,
                RobotPowerLevel = _isCharging ? RobotPowerLevel.Charging : _batteryLevel,
                Value = _batteryPercent
            };
            PowerChanged?.Invoke(this, PowerState);
        }

        #endregion

        #region Drive commands

        /// <summary>
        /// Runs command when the toy implements T and returns true; otherwise invokes the optional
        /// handler and returns false. Run does not wait: a lambda that calls an Async method drops
        /// the returned task, so Run returns once the call is made and later failures of that task
        /// are not seen here.
        /// </summary>
        private bool Run<T>(Action<T> command, NotSupportedHandler notSupportedHandler) where T : class
        {
            if (_toy is T supported)
            {
                command(supported);
                return true;
            }

            notSupportedHandler?.Invoke();
            return false;
        }

        public void RollStart(ushort heading, short speed, NotSupportedHandler notSupportedHandler = null)
        {
            Run<IToyDriveControl>(t => t.DriveControl.RollStart(heading, speed), notSupportedHandler);
        }

        public void RollStop(int heading, bool isReverse, NotSupportedHandler notSupportedHandler = null)
        {
            Run<IToyDriveControl>(t => t.DriveControl.RollStop((ushort)heading), notSupportedHandler);
        }

        public void SetHeading(ushort heading, NotSupportedHandler notSupportedHandler = null)
        {
            Run<IToyDriveControl>(t => t.DriveControl.SetHeading(heading), notSupportedHandler);
        }

        // The v2 drive control lights no LED for the aim, so the BB-9E's and the Mini's tail light, which the
        // aim screen tells the user to look at, is lit here for the aim and turned off after it.
        public void AimStart(NotSupportedHandler notSupportedHandler = null)
        {
            // The pattern reads as _toy is (IBb9EToy or ISytavanMiniToy), and && tests it only
            // after Run returned true, so an unsupported aim lights nothing. 255 is the largest
            // byte; AimStop sets 0.
            if (Run<IToyDriveControl>(t => t.DriveControl.AimStart(), notSupportedHandler) && _toy is IBb9EToy or ISytavanMiniToy)
                SetBackLEDBrightness(255);
        }

        public void AimStop(NotSupportedHandler notSupportedHandler = null)
        {
            if (Run<IToyDriveControl>(t => t.DriveControl.AimStop(), notSupportedHandler) && _toy is IBb9EToy or ISytavanMiniToy)
                SetBackLEDBrightness(0);
        }

        public void ResetHeading(NotSupportedHandler notSupportedHandler = null)
        {
            Run<IToyDriveControl>(t => t.DriveControl.ResetHeading(), notSupportedHandler);
        }

        public void SetRawMotor(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed, NotSupportedHandler notSupportedHandler = null)
        {
            Run<IToyDriveControl>(t => t.DriveControl.SetRawMotors(leftMode, leftSpeed, rightMode, rightSpeed), notSupportedHandler);
        }

        public void SetStabilization(bool enabled, NotSupportedHandler notSupportedHandler = null)
        {
            Run<IToyDriveControl>(t => t.DriveControl.SetStabilization(enabled), notSupportedHandler);
        }

        public void RollToDistance(short heading, sbyte speed, float distanceInCentimeters, NotSupportedHandler notSupportedHandler = null)
        {
            // Divides by 100 before the call, so 150 cm is passed as 1.5; the end of the drive
            // arrives through ReachedEndDriveToDistanceAsyncHandler when that listener was
            // attached.
            Run<Drive.IDriveDistanceAtYawNormalizedCommand>(t => t.DriveDistanceAtYawNormalizedAsync(heading, speed, distanceInCentimeters / 100f), notSupportedHandler);
        }

        public void DriveForTime(short heading, sbyte speed, float time, NotSupportedHandler notSupportedHandler = null)
        {
            // The time goes to the SDK unscaled, unlike the distance in RollToDistance; completion
            // arrives through ReachedEndDriveForTimeAsyncHandler.
            Run<Drive.IDriveTimeAtYawNormalizedCommand>(t => t.DriveTimeAtYawNormalizedAsync(heading, speed, time), notSupportedHandler);
        }

        public void SetRcDriveSpeedAndRotationRate(sbyte speed, sbyte rotationRate, NotSupportedHandler notSupportedHandler = null)
        {
            // The SDK call takes the rotation rate first and the speed second, the reverse of this
            // method's parameters, with 0 as its third argument.
            Run<Drive.IDriveRcNormalizedCommand>(t => t.DriveRcNormalizedAsync(rotationRate, speed, 0), notSupportedHandler);
        }

        /// <summary>
        /// Does nothing on a toy without the queue command and calls no not-supported handler;
        /// awaiting it waits for the SDK call.
        /// </summary>
        public async Task SetCommandQueue(bool enabled)
        {
            if (_toy is ICommandSetCommandQueue queue)
            {
                await queue.SetCommandQueueAsync(enabled);
            }
        }

        public void MagnetometerCalibrateToNorthCommand(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Sensor.IMagnetometerCalibrateToNorthCommand>(t => t.MagnetometerCalibrateToNorthAsync(), notSupportedHandler);
        }

        #endregion

        #region LED commands

        /// <summary>
        /// Every multi-LED path ends here, so a toy without IToyMultiLedControl reports not
        /// supported at this point even after a family branch picked it.
        /// </summary>
        private void SetLeds(Dictionary<int, byte> values, NotSupportedHandler notSupportedHandler)
        {
            Run<IToyMultiLedControl>(t => t.MultiLedControl.SetLeds(values), notSupportedHandler);
        }

        /// <summary>
        /// Three consecutive channels for one colour: Rgb(4, 10, 20, 30) gives {4: 10, 5: 20, 6:
        /// 30}.
        /// </summary>
        private static Dictionary<int, byte> Rgb(int redIndex, byte red, byte green, byte blue) =>
            new Dictionary<int, byte> { { redIndex, red }, { redIndex + 1, green }, { redIndex + 2, blue } };

        public void SetMainLed(byte red, byte green, byte blue, bool isUserColor = false, NotSupportedHandler notSupportedHandler = null)
        {
            if (isUserColor)
            {
                // Stored before any send and whether or not the toy accepts the colour, so
                // TurnOnRobotLeds restores it later.
                _userColor = new[] { red, green, blue };
            }

            // Branches are tested in this order, so a toy matching several family interfaces takes
            // the first. The RVR map covers channels 0 to 11, which SetLed names right headlight
            // (0), left headlight (3), left status (6) and right status (9).
            if (_toy is ISytavanRvrToy)
            {
                // RVR has no main LED: its headlights and status lights take the colour together.
                SetLeds(Concat(Rgb(0, red, green, blue), Rgb(3, red, green, blue), Rgb(6, red, green, blue), Rgb(9, red, green, blue)), notSupportedHandler);
            }
            else if (_toy is ISytavanBoltToy || _toy is ISytavanBoltPlusToy)
            {
                // The matrix robots light the front and the back with the main colour.
                SetFrontLed(red, green, blue, notSupportedHandler);
                // The handler goes to both calls, so each call that fails invokes it.
                SetBackLed(red, green, blue, notSupportedHandler);
            }
            else if (_toy is IBb9EToy)
            {
                SetLeds(Rgb(Bb9eBodyRed, red, green, blue), notSupportedHandler);
            }
            else if (_toy is IR2D2Toy || _toy is IR2Q5Toy)
            {
                SetLeds(Rgb(R2FrontRed, red, green, blue), notSupportedHandler);
            }
            else if (_toy is ISytavanMiniToy)
            {
                SetLeds(Rgb(MiniBodyRed, red, green, blue), notSupportedHandler);
            }
            else
            {
                // Toys outside the named families use the single main-LED control when they have
                // it.
                Run<IToyLedControl>(t => t.LedControl.SetMainLed(red, green, blue), notSupportedHandler);
            }
        }

        /// <summary>
        /// ISytavanBoltPlusToy is tested before ISytavanBoltToy, so its nine front channels are
        /// used if a toy matches both; the RVR front is its two headlights, channels 0 and 3.
        /// </summary>
        public void SetFrontLed(byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            if (_toy is ISytavanBoltPlusToy)
                SetLeds(Concat(Rgb(9, red, green, blue), Rgb(12, red, green, blue), Rgb(15, red, green, blue)), notSupportedHandler);
            else if (_toy is ISytavanBoltToy)
                SetLeds(Rgb(0, red, green, blue), notSupportedHandler);
            else if (_toy is ISytavanRvrToy)
                SetLeds(Concat(Rgb(0, red, green, blue), Rgb(3, red, green, blue)), notSupportedHandler);
            else if (_toy is IR2D2Toy || _toy is IR2Q5Toy)
                SetLeds(Rgb(R2FrontRed, red, green, blue), notSupportedHandler);
            else
                notSupportedHandler?.Invoke();
        }

        /// <summary>
        /// For RVR the back is channels 24 and 27, which SetLed names left and right brake lights;
        /// families without a back light report not supported.
        /// </summary>
        public void SetBackLed(byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            if (_toy is ISytavanBoltPlusToy)
                SetLeds(Concat(Rgb(0, red, green, blue), Rgb(3, red, green, blue), Rgb(6, red, green, blue)), notSupportedHandler);
            else if (_toy is ISytavanBoltToy)
                SetLeds(Rgb(3, red, green, blue), notSupportedHandler);
            else if (_toy is ISytavanRvrToy)
                SetLeds(Concat(Rgb(24, red, green, blue), Rgb(27, red, green, blue)), notSupportedHandler);
            else if (_toy is IR2D2Toy || _toy is IR2Q5Toy)
                SetLeds(Rgb(R2BackRed, red, green, blue), notSupportedHandler);
            else
                notSupportedHandler?.Invoke();
        }

        public void SetLeftFrontLed(byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            // The left headlight is channel 3 and the right headlight channel 0, matching the
            // LEFT_HEADLIGHT and RIGHT_HEADLIGHT cases of SetLed.
            SetRvrLed(3, red, green, blue, notSupportedHandler);
        }

        public void SetRightFrontLed(byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            SetRvrLed(0, red, green, blue, notSupportedHandler);
        }

        public void SetPowerSideLed(byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            // A side lights two triples at once: 18 and 21 here, which SetLed names
            // POWER_BUTTON_FRONT and POWER_BUTTON_REAR; the battery side below uses 12 and 15, the
            // rear and front battery door.
            SetRvrLed(18, red, green, blue, notSupportedHandler, 21);
        }

        public void SetBatterySideLed(byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            SetRvrLed(12, red, green, blue, notSupportedHandler, 15);
        }

        /// <summary>
        /// RVR only: other toys get the not-supported callback before any map is built. With a
        /// second index the two triples merge, so 12 and 15 give channels 12 to 17.
        /// </summary>
        private void SetRvrLed(int redIndex, byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler, int? secondRedIndex = null)
        {
            if (!(_toy is ISytavanRvrToy))
            {
                notSupportedHandler?.Invoke();
                return;
            }

            var values = Rgb(redIndex, red, green, blue);
            if (secondRedIndex.HasValue) values = Concat(values, Rgb(secondRedIndex.Value, red, green, blue));
            SetLeds(values, notSupportedHandler);
        }

        /// <summary>
        /// Merges the maps into one. ToDictionary throws on a repeated key, so the parts must not
        /// share a channel, which holds for each call in this class.
        /// </summary>
        private static Dictionary<int, byte> Concat(params Dictionary<int, byte>[] parts) =>
            parts.SelectMany(p => p).ToDictionary(p => p.Key, p => p.Value);

        /// <summary>
        /// An LED by the name the programs use (RVR and BOLT light names).
        /// </summary>
        public void SetLed(string led, byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            // Only MAIN, FRONT and BACK work beyond RVR; the other names all go through SetRvrLed
            // and report not supported on any other toy.
            switch (led)
            {
                // MAIN passes isUserColor false, so a program's colour does not replace the colour
                // that TurnOnRobotLeds restores.
                case "MAIN": SetMainLed(red, green, blue, false, notSupportedHandler); break;
                case "FRONT": SetFrontLed(red, green, blue, notSupportedHandler); break;
                case "BACK": SetBackLed(red, green, blue, notSupportedHandler); break;
                case "LEFT_HEADLIGHT": SetLeftFrontLed(red, green, blue, notSupportedHandler); break;
                case "RIGHT_HEADLIGHT": SetRightFrontLed(red, green, blue, notSupportedHandler); break;
                case "LEFT_STATUS": SetRvrLed(6, red, green, blue, notSupportedHandler); break;
                case "RIGHT_STATUS": SetRvrLed(9, red, green, blue, notSupportedHandler); break;
                case "BATTERY_DOOR_FRONT": SetRvrLed(15, red, green, blue, notSupportedHandler); break;
                case "BATTERY_DOOR_REAR": SetRvrLed(12, red, green, blue, notSupportedHandler); break;
                case "POWER_BUTTON_FRONT": SetRvrLed(18, red, green, blue, notSupportedHandler); break;
                case "POWER_BUTTON_REAR": SetRvrLed(21, red, green, blue, notSupportedHandler); break;
                case "LEFT_BRAKELIGHT": SetRvrLed(24, red, green, blue, notSupportedHandler); break;
                case "RIGHT_BRAKELIGHT": SetRvrLed(27, red, green, blue, notSupportedHandler); break;
                // Unknown names, including null or a name in other casing, are logged and treated
                // as unsupported.
                default:
                    Logger.Instance.Debug("Unhandled LED: " + led);
                    notSupportedHandler?.Invoke();
                    break;
            }
        }

        /// <summary>
        /// The Mini sets its aiming channel through the multi-LED map; every other toy uses the
        /// single-LED control's back LED, which is how AimStart lights the IBb9EToy tail light.
        /// </summary>
        public void SetBackLEDBrightness(byte brightness, NotSupportedHandler notSupportedHandler = null)
        {
            if (_toy is ISytavanMiniToy)
                SetLeds(new Dictionary<int, byte> { { MiniAiming, brightness } }, notSupportedHandler);
            else
                Run<IToyLedControl>(t => t.LedControl.SetBackLed(brightness), notSupportedHandler);
        }

        /// <summary>
        /// Only IBb9EToy toys take this, as one brightness byte on the Bb9eHeadLed channel.
        /// </summary>
        public void SetHeadLed(byte brightness, NotSupportedHandler notSupportedHandler = null)
        {
            if (_toy is IBb9EToy)
                SetLeds(new Dictionary<int, byte> { { Bb9eHeadLed, brightness } }, notSupportedHandler);
            else
                notSupportedHandler?.Invoke();
        }

        public void SetHoloProjector(byte brightness, NotSupportedHandler notSupportedHandler = null)
        {
            SetR2Led(R2HoloProjector, brightness, notSupportedHandler);
        }

        public void SetLogicDisplay(byte brightness, NotSupportedHandler notSupportedHandler = null)
        {
            SetR2Led(R2LogicDisplays, brightness, notSupportedHandler);
        }

        /// <summary>
        /// Both R2 toy types share the channel layout of the R2 constants; one brightness byte is
        /// written to the given channel.
        /// </summary>
        private void SetR2Led(int index, byte brightness, NotSupportedHandler notSupportedHandler)
        {
            if (_toy is IR2D2Toy || _toy is IR2Q5Toy)
                SetLeds(new Dictionary<int, byte> { { index, brightness } }, notSupportedHandler);
            else
                notSupportedHandler?.Invoke();
        }

        /// <summary>
        /// Restores the stored user colour through SetMainLed with no handler, so an unsupported
        /// toy stays silent.
        /// </summary>
        public void TurnOnRobotLeds()
        {
            SetMainLed(_userColor[0], _userColor[1], _userColor[2]);
        }

        /// <summary>
        /// Sets the main LED to black and the back LED to 0, each with no handler, leaving other
        /// lights as they are.
        /// </summary>
        public void TurnOffRobotLeds()
        {
            SetMainLed(0, 0, 0);
            SetBackLEDBrightness(0);
        }

        #endregion

        #region Sound and animatronics

        public void PlaySound(string asset, bool interupt, NotSupportedHandler notSupportedHandler = null)
        {
            // The asset must parse as an unsigned 16-bit sector number: "12" plays sector 12,
            // while "beep", "-1" or "70000" reports not supported, as does a toy without audio.
            // The play task is not awaited.
            if (_toy is Io.IPlayAudioFileCommand audio && ushort.TryParse(asset, out var sector))
            {
                // interupt true plays at once; false queues the sound after the current one.
                audio.PlayAudioFileAsync(sector, interupt ? Io.AudioPlaybackModes.PlayImmediately : Io.AudioPlaybackModes.PlayAfterCurrentSound);
            }
            else
            {
                notSupportedHandler?.Invoke();
            }
        }

        public void PlayAnimation(string asset, NotSupportedHandler notSupportedHandler = null)
        {
            // Same rule as PlaySound: the asset is an animation index written as text, and a
            // non-numeric or out-of-range one counts as unsupported.
            if (_toy is Animatronic.IPlayAnimationCommand animation && ushort.TryParse(asset, out var index))
            {
                animation.PlayAnimationAsync(index);
            }
            else
            {
                notSupportedHandler?.Invoke();
            }
        }

        public void StopAnimation(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Animatronic.IStopAnimationCommand>(t => t.StopAnimationAsync(), notSupportedHandler);
        }

        public void PerformLegAction(Animatronic.R2LegActions action, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Animatronic.IPerformLegActionCommand>(t => t.PerformLegActionAsync(action), notSupportedHandler);
        }

        public void SetHeadPosition(int angle, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Animatronic.ISetHeadPositionCommand>(t => t.SetHeadPositionAsync(angle), notSupportedHandler);
        }

        public void SetSpeakerVolume(short volume, NotSupportedHandler notSupportedHandler = null)
        {
            // The short is cast to byte, so only 0 to 255 reach the robot unchanged.
            Run<Io.ISetAudioVolumeCommand>(t => t.SetAudioVolumeAsync((byte)volume), notSupportedHandler);
        }

        public async Task GetSpeakerVolumeAsync(AudioVolumeHandler audioCallback, NotSupportedHandler notSupportedHandler = null)
        {
            if (_toy is Io.IGetAudioVolumeCommand volume)
            {
                // Set before the request so the answer, handled in GetAudioVolumeResponseHandler,
                // finds it; that handler is attached only when the toy implements the response
                // interface.
                _audioVolumeHandler = audioCallback;
                await volume.GetAudioVolumeAsync();
            }
            else
            {
                notSupportedHandler?.Invoke();
            }
        }

        #endregion

        #region Matrix

        /// <summary>
        /// Hands the whole list to the SDK's matrix animation control in one call.
        /// </summary>
        public void SaveMatrixAnimations(List<Animation> animations, NotSupportedHandler notSupportedHandler = null)
        {
            Run<IToyMatrixAnimationControl>(t => t.MatrixAnimationControl.SaveMatrixAnimation(animations), notSupportedHandler);
        }

        public void PlayCompressedFramePlayerAnimation(byte index, bool looping, NotSupportedHandler notSupportedHandler = null)
        {
            // The loop-option command is preferred; without it the plain play command runs and
            // looping is ignored. The handler is used only in that fallback.
            if (_toy is Io.IPlayCompressedFramePlayerAnimationWithLoopOptionCommand loop)
                loop.PlayCompressedFramePlayerAnimationWithLoopOptionAsync(index, looping);
            else
                Run<Io.IPlayCompressedFramePlayerAnimationCommand>(t => t.PlayCompressedFramePlayerAnimationAsync(index), notSupportedHandler);
        }

        public void PauseCompressedFramePlayerAnimation(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.IPauseCompressedFramePlayerAnimationCommand>(t => t.PauseCompressedFramePlayerAnimationAsync(), notSupportedHandler);
        }

        public void ResumeCompressedFramePlayerAnimation(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.IResumeCompressedFramePlayerAnimationCommand>(t => t.ResumeCompressedFramePlayerAnimationAsync(), notSupportedHandler);
        }

        public void ResetCompressedFramePlayerAnimation(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.IResetCompressedFramePlayerAnimationCommand>(t => t.ResetCompressedFramePlayerAnimationAsync(), notSupportedHandler);
        }

        public void SetCompressedFramePlayerFrameRotation(Io.FrameRotationOptions rotation, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.ISetCompressedFramePlayerFrameRotationCommand>(t => t.SetCompressedFramePlayerFrameRotationAsync(rotation), notSupportedHandler);
        }

        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.ISetCompressedFramePlayerPixelCommand>(t => t.SetCompressedFramePlayerPixelAsync(x, y, red, green, blue), notSupportedHandler);
        }

        public void DrawCompressedFramePlayerLineCommand(byte x0, byte y0, byte x1, byte y1, byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.IDrawCompressedFramePlayerLineCommand>(t => t.DrawCompressedFramePlayerLineAsync(x0, y0, x1, y1, red, green, blue), notSupportedHandler);
        }

        public void DrawCompressedFramePlayerFillCommand(byte x0, byte y0, byte x1, byte y1, byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.IDrawCompressedFramePlayerFillCommand>(t => t.DrawCompressedFramePlayerFillAsync(x0, y0, x1, y1, red, green, blue), notSupportedHandler);
        }

        public void SetCompressedFramePlayerTextScrollingCommand(byte red, byte green, byte blue, byte speed, string text, NotSupportedHandler notSupportedHandler = null)
        {
            // Completion comes back through SetCompressedFramePlayerTextScrollingNotifyHandler, on
            // toys whose wrapper subscribes it, and reaches RobotManager.ScrollingTextComplete.
            Run<Io.ISetCompressedFramePlayerTextScrollingCommand>(t => t.SetCompressedFramePlayerTextScrollingAsync(red, green, blue, speed, false, text), notSupportedHandler);
        }

        public void SetCompressedFramePlayerSingleCharacterCommand(byte red, byte green, byte blue, byte character, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.ISetCompressedFramePlayerSingleCharacterCommand>(t => t.SetCompressedFramePlayerSingleCharacterAsync(red, green, blue, character), notSupportedHandler);
        }

        public void OverrideMatrixAnimationGlobalSettings(byte speedFps, Io.FadeOverrideOptions transitionOption, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Io.IOverrideCompressedFramePlayerAnimationGlobalSettingsCommand>(t => t.OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(speedFps, transitionOption), notSupportedHandler);
        }

        #endregion

        #region Infrared

        public void StartRobotToRobotInfraredBroadcasting(byte farCode, byte nearCode, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Sensor.IStartRobotToRobotInfraredBroadcastingCommand>(t => t.StartRobotToRobotInfraredBroadcastingAsync(farCode, nearCode), notSupportedHandler);
        }

        public void StopRobotToRobotInfraredBroadcasting(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Sensor.IStopRobotToRobotInfraredBroadcastingCommand>(t => t.StopRobotToRobotInfraredBroadcastingAsync(), notSupportedHandler);
        }

        public void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Sensor.IStartRobotToRobotInfraredFollowingCommand>(t => t.StartRobotToRobotInfraredFollowingAsync(farCode, nearCode), notSupportedHandler);
        }

        public void StopRobotToRobotInfraredFollowing(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Sensor.IStopRobotToRobotInfraredFollowingCommand>(t => t.StopRobotToRobotInfraredFollowingAsync(), notSupportedHandler);
        }

        public void StartRobotToRobotInfraredEvading(byte farCode, byte nearCode, NotSupportedHandler notSupportedHandler = null)
        {
            Run<Sensor.IStartRobotToRobotInfraredEvadingCommand>(t => t.StartRobotToRobotInfraredEvadingAsync(farCode, nearCode), notSupportedHandler);
        }

        public void StopRobotToRobotInfraredEvading(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Sensor.IStopRobotToRobotInfraredEvadingCommand>(t => t.StopRobotToRobotInfraredEvadingAsync(), notSupportedHandler);
        }

        public void SendRobotToRobotInfraredMessage(byte code, byte strength, NotSupportedHandler notSupportedHandler = null)
        {
            // The single strength value fills all four strength arguments of the SDK call.
            Run<Sensor.ISendInfraredMessageCommand>(t => t.SendInfraredMessageAsync(code, strength, strength, strength, strength), notSupportedHandler);
        }

        /// <summary>
        /// async void: callers get no task and cannot wait for the listens to be sent; the
        /// not-supported callback, when used, runs before any await.
        /// </summary>
        public async void ListenForRobotToRobotInfraredMessage(List<int> channels, uint duration, NotSupportedHandler notSupportedHandler = null)
        {
            if (_toy is Sensor.IListenForRobotToRobotInfraredMessageCommand listen)
            {
                if (_toy is Sensor.IEnableRobotInfraredMessageNotifyCommand notify)
                {
                    // Message notifications are enabled first, where the toy has that command, and
                    // awaited, so they are on before listening starts.
                    await notify.EnableRobotInfraredMessageNotifyAsync(true);
                }

                foreach (var channel in channels)
                {
                    // Channels are listened on one after another, each awaited, with the int
                    // narrowed to byte; an empty list only enables notifications.
                    await listen.ListenForRobotToRobotInfraredMessageAsync((byte)channel, duration);
                }
            }
            else
            {
                notSupportedHandler?.Invoke();
            }
        }

        #endregion

        #region Display

        public void ClearDisplay(NotSupportedHandler notSupportedHandler = null)
        {
            // Clearing is a black fill through the same command as SetDisplayColor, so a toy
            // without it reports not supported.
            Run<DisplayCommands.ISetDisplayColorCommand>(t => t.SetDisplayColorAsync(0, 0, 0), notSupportedHandler);
        }

        public void SetDisplayRotation(DisplayCommands.DisplayRotations rotation, NotSupportedHandler notSupportedHandler = null)
        {
            Run<DisplayCommands.ISetDisplayRotationCommand>(t => t.SetDisplayRotationAsync(rotation), notSupportedHandler);
        }

        public void SetDisplayText(string text, byte textRed, byte textGreen, byte textBlue, byte backgroundRed, byte backgroundGreen, byte backgroundBlue, DisplayCommands.FontIndices fontIndex, NotSupportedHandler notSupportedHandler = null)
        {
            Run<DisplayCommands.ISetDisplayTextCommand>(t => t.SetDisplayTextAsync(text, textRed, textGreen, textBlue, backgroundRed, backgroundGreen, backgroundBlue, fontIndex), notSupportedHandler);
        }

        public void SetDisplayColor(byte red, byte green, byte blue, NotSupportedHandler notSupportedHandler = null)
        {
            Run<DisplayCommands.ISetDisplayColorCommand>(t => t.SetDisplayColorAsync(red, green, blue), notSupportedHandler);
        }

        /// <summary>
        /// Images and animations share the display's asset ids; an image is an asset shown without looping.
        /// </summary>
        public void SetDisplayImage(uint imageId, NotSupportedHandler notSupportedHandler = null)
        {
            SetDisplayAnimation(imageId, false, notSupportedHandler);
        }

        public void SetDisplayAnimation(uint animationId, bool isLooping, NotSupportedHandler notSupportedHandler = null)
        {
            Run<DisplayCommands.ISetAnimationIdAndLoopingCommand>(t => t.SetAnimationIdAndLoopingAsync(animationId, isLooping), notSupportedHandler);
        }

        public void ListenForAnimationComplete(bool enabled, NotSupportedHandler notSupportedHandler = null)
        {
            Run<DisplayCommands.IEnableAnimationCompleteAsyncsCommand>(t => t.EnableAnimationCompleteAsyncsAsync(enabled), notSupportedHandler);
        }

        /// <summary>
        /// Sent without a handler, so an unsupported toy does nothing.
        /// </summary>
        public void GetAnimationCompleteStatus()
        {
            Run<DisplayCommands.IGetAnimationCompleteStatusCommand>(t => t.GetAnimationCompleteStatusAsync(), null);
        }

        /// <summary>
        /// The app's state (editors open, program running) as the robot is told it; the SDK has no command that
        /// carries it, so it is only logged.
        /// </summary>
        public void SetRobotState(RobotStateEvent robotStateEvent)
        {
            Logger.Instance.Debug($"SetRobotState {robotStateEvent} {Name}");
        }

        #endregion

        #region Sensors

        public void EnableSensors()
        {
            // Enables every group the toy's sensor control lists as supported; data then arrives
            // through SensorDataHandler.
            Run<IToySensorControl>(t => t.SensorControl.Enable(t.SensorControl.SupportedSensorGroupNames), null);
        }

        public void DisableSensors()
        {
            // Turns off every group, including those switched on through SetSensorGroup.
            Run<IToySensorControl>(t => t.SensorControl.DisableAll(), null);
        }

        public void SetLiveSensorDataWithSensorMask(uint sensorMask, NotSupportedHandler notSupportedHandler = null)
        {
            Run<DisplayCommands.ISetDisplayLiveSensorDataCommand>(t => t.SetDisplayLiveSensorDataAsync(sensorMask), notSupportedHandler);
        }

        public void SetAmbientLightDetection(bool isEnabled)
        {
            // Here ambient light is a streamed sensor group; ToggleAmbientLightSensor below
            // instead asks for one reading.
            SetSensorGroup("ambientLight", isEnabled);
        }

        public void ToggleAmbientLightSensor(bool isEnabled)
        {
            // Only true sends anything: one ambient-light request whose answer goes to
            // RobotManager.OnAmbientLightRecieved. False does nothing.
            if (isEnabled)
            {
                Run<Sensor.IGetAmbientLightSensorValueCommand>(t => t.GetAmbientLightSensorValueAsync(), null);
            }
        }

        public void SetColorDetection(bool isEnabled)
        {
            // Switches the toy's colour-detection mode by command, while ToggleColorSensor below
            // switches the colorDetection data group.
            Run<Sensor.IEnableColorDetectionCommand>(t => t.EnableColorDetectionAsync(isEnabled), null);
        }

        public void ToggleColorSensor(bool isEnabled)
        {
            SetSensorGroup("colorDetection", isEnabled);
        }

        private void SetSensorGroup(string group, bool isEnabled)
        {
            // Acts only when the toy has sensor control and lists the group; otherwise the call
            // does nothing and calls no handler.
            if (_toy is IToySensorControl sensors && sensors.SensorControl.SupportedSensorGroupNames.Contains(group))
            {
                if (isEnabled)
                    sensors.SensorControl.Enable(new[] { group });
                else
                    sensors.SensorControl.Disable(new[] { group });
            }
        }

        public void SetActiveColorPalette(List<RobotColor> colorPalette)
        {
            // The palette is stored before the send, so ColorPalette changes even on a toy without
            // the command.
            ColorPalette = colorPalette ?? new List<RobotColor>();
            // Four bytes per colour, its RGB then its list index: red (255, 0, 0) and blue (0, 0,
            // 255) give 255, 0, 0, 0, 0, 0, 255, 1. An empty palette sends an empty array.
            var rgbIndexBytes = ColorPalette.SelectMany((c, i) => new[] { c.Red, c.Green, c.Blue, (byte)i }).ToArray();
            Run<Io.ISetActiveColorPaletteCommand>(t => t.SetActiveColorPaletteAsync(rgbIndexBytes), null);
        }

        public void ConfigureCollisionDetection(Sensor.SensitivityLevels level)
        {
            // No handler, so an unsupported toy is silent; the result returns through
            // ConfigureSensitivityBasedCollisionDetectionResponseHandler.
            Run<Sensor.IConfigureSensitivityBasedCollisionDetectionCommand>(t => t.ConfigureSensitivityBasedCollisionDetectionAsync(level, CollisionDeadTime), null);
        }

        public async Task ConfigureCollisionThresholdAsync(Sensor.SensitivityLevels level, byte threshold)
        {
            if (_toy is Sensor.IConfigureCollisionThresholdCommand collision)
            {
                // The sensitivity level goes as its byte value with the threshold; without the
                // command nothing happens.
                await collision.ConfigureCollisionThresholdAsync((byte)level, threshold);
            }
        }

        /// <summary>
        /// Unlike ConfigureCollisionThresholdAsync, this reports unsupported toys through the
        /// handler.
        /// </summary>
        public async Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool enabled, NotSupportedHandler notSupportedHandler = null)
        {
            if (_toy is Sensor.IEnableSensitivityBasedCollisionDetectionNotifyCommand collision)
                await collision.EnableSensitivityBasedCollisionDetectionNotifyAsync(enabled);
            else
                notSupportedHandler?.Invoke();
        }

        #endregion

        #region Power

        public void DeepSleep(NotSupportedHandler notSupportedHandler = null)
        {
            Run<Power.IEnterDeepSleepCommand>(t => t.EnterDeepSleepAsync(DeepSleepSeconds), notSupportedHandler);
        }

        /// <summary>
        /// Turns on every battery and charger notification the robot has; each answer moves the QUERYING chain on.
        /// </summary>
        public void SetPowerNotifications(bool enabled, NotSupportedHandler notSupportedHandler = null)
        {
            // Sends to each notification interface the toy has, v1 and v2 alike, without awaiting;
            // the handler runs only when none exists.
            var sent = false;
            if (_toy is Core.IEnableBatteryStateChangedNotifyCommand v1Battery) { v1Battery.EnableBatteryStateChangedNotifyAsync(enabled); sent = true; }
            if (_toy is Power.IEnableBatteryStateChangedNotifyCommand battery) { battery.EnableBatteryStateChangedNotifyAsync(enabled); sent = true; }
            if (_toy is Power.IEnableBatteryVoltageStateChangeNotifyCommand voltage) { voltage.EnableBatteryVoltageStateChangeNotifyAsync(enabled); sent = true; }
            if (_toy is Power.IEnableChargerStateChangedNotifyCommand charger) { charger.EnableChargerStateChangedNotifyAsync(enabled); sent = true; }
            if (!sent) notSupportedHandler?.Invoke();
        }

        /// <summary>
        /// Asks for every battery and charger reading the robot gives.
        /// </summary>
        public void GetBatteryInfo(NotSupportedHandler notSupportedHandler = null)
        {
            var sent = false;
            // Each request the toy supports is sent; answers come back through the handlers above,
            // and all but the voltage reading republish PowerState and raise PowerChanged.
            if (_toy is Core.IGetPowerStateCommand powerState) { powerState.GetPowerStateAsync(); sent = true; }
            if (_toy is Power.IGetBatteryPercentageCommand percentage) { percentage.GetBatteryPercentageAsync(); sent = true; }
            if (_toy is Power.IGetBatteryVoltageCommand voltage) { voltage.GetBatteryVoltageAsync(); sent = true; }
            if (_toy is Power.IGetBatteryStateCommand state) { state.GetBatteryStateAsync(); sent = true; }
            if (_toy is Power.IGetBatteryVoltageStateCommand voltageState) { voltageState.GetBatteryVoltageStateAsync(); sent = true; }
            if (_toy is Power.IGetChargerStateCommand charger) { charger.GetChargerStateAsync(); sent = true; }
            if (!sent) notSupportedHandler?.Invoke();
        }

        public void SetPersistentOptions(NotSupportedHandler notSupportedHandler = null)
        {
            // A fixed option set: vector drive, gyro-max notifications and full speed on, the rest
            // off; the answer reaches RobotManager through SetPersistentOptionsResponseHandler.
            Run<SytavanCommands.ISetPersistentOptionsCommand>(t => t.SetPersistentOptionsAsync(
                disableSleepInCharger: false, enableVectorDrive: true, disableSelfLevelInCharger: false,
                enableTailLightAlwaysOn: false, enableMotionTimeout: false, enableGyroMaxNotify: true,
                enableFullSpeed: true), notSupportedHandler);
        }

        #endregion

        #region Robot information

        public void GetMainAppVersion(NotSupportedHandler notSupportedHandler = null)
        {
            // Preference order: the targeted command aimed at the primary target on toys with
            // targets, then the untargeted version command, then the v1 GetVersions, whose answer
            // goes to GetVersionsResponseHandler.
            if (HasTargets && _toy is SystemInfo.IGetMainAppVersionTargetCommand targeted)
                targeted.GetMainAppVersionAsync(PrimaryTargetId());
            else if (_toy is SystemInfo.IGetMainAppVersionCommand mainApp)
                mainApp.GetMainAppVersionAsync();
            else if (_toy is Core.IGetVersionsCommand versions)
                versions.GetVersionsAsync();
            else
                notSupportedHandler?.Invoke();
        }

        public void GetSecondaryAppVersion(NotSupportedHandler notSupportedHandler = null)
        {
            // Here the dedicated secondary command comes first, and the targeted command aimed at
            // the secondary target is the fallback.
            if (_toy is SystemInfo.IGetSecondaryMainAppVersionCommand secondary)
                secondary.GetSecondaryMainAppVersionAsync();
            else if (HasTargets && _toy is SystemInfo.IGetMainAppVersionTargetCommand targeted)
                targeted.GetMainAppVersionAsync(SecondaryTargetId());
            else
                notSupportedHandler?.Invoke();
        }

        public void GetPendingUpdateFlags(NotSupportedHandler notSupportedHandler = null)
        {
            Run<FirmwareCommands.IGetPendingUpdateFlagsCommand>(t => t.GetPendingUpdateFlagsAsync(), notSupportedHandler);
        }

        public void GetStatsId(NotSupportedHandler notSupportedHandler = null)
        {
            Run<SystemInfo.IGetStatsIdCommand>(t => t.GetStatsIdAsync(), notSupportedHandler);
        }

        public void GetBoardRevision()
        {
            // Board revision, manufacturing date and control-system requests take no handler;
            // unsupported toys do nothing, and answers arrive through the listeners attached in
            // AddLisenters.
            Run<SystemInfo.IGetBoardRevisionCommand>(t => t.GetBoardRevisionAsync(), null);
        }

        public void GetManufacturingDate()
        {
            Run<SystemInfo.IGetManufacturingDateCommand>(t => t.GetManufacturingDateAsync(), null);
        }

        public void GetActiveControlSystem()
        {
            Run<Drive.IGetActiveControlSystemIdCommand>(t => t.GetActiveControlSystemIdAsync(), null);
        }

        /// <summary>
        /// The robot's own warnings: motor faults, stalls and overheating, and the display's protection.
        /// </summary>
        public async Task EnableWarningNotificationsAsync(bool enabled, NotSupportedHandler notSupportedHandler = null)
        {
            var sent = false;
            // Each supported warning is enabled in turn, each awaited before the next; the handler
            // runs only if the toy has none of the four.
            if (_toy is Drive.IEnableMotorFaultNotifyCommand fault) { await fault.EnableMotorFaultNotifyAsync(enabled); sent = true; }
            if (_toy is Drive.IEnableMotorStallNotifyCommand stall) { await stall.EnableMotorStallNotifyAsync(enabled); sent = true; }
            if (_toy is Sensor.IEnableMotorThermalProtectionStatusNotifyCommand thermal) { await thermal.EnableMotorThermalProtectionStatusNotifyAsync(enabled); sent = true; }
            if (_toy is DisplayCommands.IEnableDisplayProtectionAsyncsCommand display) { await display.EnableDisplayProtectionAsyncsAsync(enabled); sent = true; }
            if (!sent) notSupportedHandler?.Invoke();
        }

        public async Task GetRobotWarningNotificationsAsync()
        {
            // Asks for each warning status the toy supports, one at a time; with none of them the
            // task completes without sending anything.
            if (_toy is Drive.IGetMotorFaultStateCommand fault) await fault.GetMotorFaultStateAsync();
            if (_toy is Sensor.IGetMotorThermalProtectionStatusCommand thermal) await thermal.GetMotorThermalProtectionStatusAsync();
            if (_toy is Power.IGetEfuseFaultStatusCommand efuse) await efuse.GetEfuseFaultStatusAsync(Power.EfuseIds.PrimaryEfuse);
        }

        #endregion
    }
}
