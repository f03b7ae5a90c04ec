/*
 * Exposes the RVR's drive, collision, LED, efuse, motor and color sensor operations on top of
 * SytavanInfraredToy. The constructor builds thirty command objects, each given this toy, and
 * every sending operation forwards unchanged to its command through void and Task overloads, each
 * with or without a targetId byte. Replies and notifications come back through explicit IOn...
 * implementations, and each raises its own public event with this toy as sender. Nine events have
 * no sending method; six of them have an Enable...Notify method of matching name. Unlike the
 * matrix and Mini/Hugo bases, this class passes true as its base's last constructor argument.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using MotorIndexes = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor.MotorIndexes;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// RVR toy: v2 protocol on two processors, with motor, efuse and color sensor services.
    /// </summary>
    internal sealed class SytavanRvrToy : SytavanInfraredToy, ISytavanRvrToy, IOnGetChassisIdResponse, IOnDriveRcNormalizedResponse, IOnDriveDistanceAtYawNormalizedResponse, IOnDriveTimeAtYawNormalizedResponse, IOnReachedEndDriveToDistanceAsync, IOnReachedEndDriveForTimeAsync, IOnConfigureCollisionThresholdResponse, IOnConfigureSensitivityBasedCollisionDetectionResponse, IOnEnableSensitivityBasedCollisionDetectionNotifyResponse, IOnSensitivityBasedCollisionDetectedNotify, IOnSetAllLedsWith32BitMaskResponse, IOnEnableEfuseResponse, IOnEfuseFaultOccurredNotify, IOnGetEfuseFaultStatusResponse, IOnEnableMotorFaultNotifyResponse, IOnMotorFaultNotify, IOnEnableMotorStallNotifyResponse, IOnMotorStallNotify, IOnGetMotorFaultStateResponse, IOnEnableMotorCurrentNotifyResponse, IOnMotorCurrentNotify, IOnEnableMotorThermalProtectionStatusNotifyResponse, IOnMotorThermalProtectionStatusNotify, IOnGetMotorTemperatureResponse, IOnGetMotorThermalProtectionStatusResponse, IOnEnableColorDetectionResponse, IOnEnableColorDetectionNotifyResponse, IOnColorDetectionNotify, IOnGetCurrentDetectedColorReadingResponse, IOnSetActiveColorPaletteResponse
    {
        /// <summary>
        /// The RVR derives from SytavanInfraredToy rather than SytavanMiniHugoToy, so it builds its
        /// own chassis id command and event. Code that wants chassis ids from both kinds of toy
        /// must subscribe to each class's own event.
        /// </summary>
        private readonly GetChassisIdCommand _getChassisIdCommand;
        /// <summary>
        /// Each field from here down backs exactly one operation group and is readonly, assigned
        /// once in the constructor.
        /// </summary>
        private readonly DriveRcNormalizedCommand _driveRcNormalizedCommand;
        private readonly DriveDistanceAtYawNormalizedCommand _driveDistanceAtYawNormalizedCommand;
        private readonly DriveTimeAtYawNormalizedCommand _driveTimeAtYawNormalizedCommand;
        private readonly ReachedEndDriveToDistanceAsyncCommand _reachedEndDriveToDistanceAsyncCommand;
        private readonly ReachedEndDriveForTimeAsyncCommand _reachedEndDriveForTimeAsyncCommand;
        private readonly ConfigureCollisionThresholdCommand _configureCollisionThresholdCommand;
        private readonly ConfigureSensitivityBasedCollisionDetectionCommand _configureSensitivityBasedCollisionDetectionCommand;
        private readonly EnableSensitivityBasedCollisionDetectionNotifyCommand _enableSensitivityBasedCollisionDetectionNotifyCommand;
        private readonly SensitivityBasedCollisionDetectedNotifyCommand _sensitivityBasedCollisionDetectedNotifyCommand;
        private readonly SetAllLedsWith32BitMaskCommand _setAllLedsWith32BitMaskCommand;
        private readonly EnableEfuseCommand _enableEfuseCommand;
        private readonly EfuseFaultOccurredNotifyCommand _efuseFaultOccurredNotifyCommand;
        private readonly GetEfuseFaultStatusCommand _getEfuseFaultStatusCommand;
        private readonly EnableMotorFaultNotifyCommand _enableMotorFaultNotifyCommand;
        private readonly MotorFaultNotifyCommand _motorFaultNotifyCommand;
        private readonly EnableMotorStallNotifyCommand _enableMotorStallNotifyCommand;
        private readonly MotorStallNotifyCommand _motorStallNotifyCommand;
        private readonly GetMotorFaultStateCommand _getMotorFaultStateCommand;
        private readonly EnableMotorCurrentNotifyCommand _enableMotorCurrentNotifyCommand;
        private readonly MotorCurrentNotifyCommand _motorCurrentNotifyCommand;
        private readonly EnableMotorThermalProtectionStatusNotifyCommand _enableMotorThermalProtectionStatusNotifyCommand;
        private readonly MotorThermalProtectionStatusNotifyCommand _motorThermalProtectionStatusNotifyCommand;
        private readonly GetMotorTemperatureCommand _getMotorTemperatureCommand;
        private readonly GetMotorThermalProtectionStatusCommand _getMotorThermalProtectionStatusCommand;
        private readonly EnableColorDetectionCommand _enableColorDetectionCommand;
        private readonly EnableColorDetectionNotifyCommand _enableColorDetectionNotifyCommand;
        private readonly ColorDetectionNotifyCommand _colorDetectionNotifyCommand;
        private readonly GetCurrentDetectedColorReadingCommand _getCurrentDetectedColorReadingCommand;
        private readonly SetActiveColorPaletteCommand _setActiveColorPaletteCommand;

        /// <summary>
        /// Fixed per class: every instance reports SytavanRvr, whatever discovery string it was
        /// created from.
        /// </summary>
        public override ToyTypes ToyType => ToyTypes.SytavanRvr;

        /// <summary>
        /// Public in a sealed class, so this is where an RVR toy is created. The three arguments go
        /// to SytavanInfraredToy with true as the last, where SytavanMatrixToy passes false.
        /// </summary>
        public SytavanRvrToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString, true)
        {
            // C# runs this body after the base constructor returns, so no command field below is
            // set while the base is constructing. Each command receives this toy, which implements
            // the IOn... interface for that command's replies.
            _getChassisIdCommand = new GetChassisIdCommand(this);
            _driveRcNormalizedCommand = new DriveRcNormalizedCommand(this);
            _driveDistanceAtYawNormalizedCommand = new DriveDistanceAtYawNormalizedCommand(this);
            _driveTimeAtYawNormalizedCommand = new DriveTimeAtYawNormalizedCommand(this);
            _reachedEndDriveToDistanceAsyncCommand = new ReachedEndDriveToDistanceAsyncCommand(this);
            _reachedEndDriveForTimeAsyncCommand = new ReachedEndDriveForTimeAsyncCommand(this);
            _configureCollisionThresholdCommand = new ConfigureCollisionThresholdCommand(this);
            _configureSensitivityBasedCollisionDetectionCommand = new ConfigureSensitivityBasedCollisionDetectionCommand(this);
            _enableSensitivityBasedCollisionDetectionNotifyCommand = new EnableSensitivityBasedCollisionDetectionNotifyCommand(this);
            _sensitivityBasedCollisionDetectedNotifyCommand = new SensitivityBasedCollisionDetectedNotifyCommand(this);
            _setAllLedsWith32BitMaskCommand = new SetAllLedsWith32BitMaskCommand(this);
            _enableEfuseCommand = new EnableEfuseCommand(this);
            _efuseFaultOccurredNotifyCommand = new EfuseFaultOccurredNotifyCommand(this);
            _getEfuseFaultStatusCommand = new GetEfuseFaultStatusCommand(this);
            _enableMotorFaultNotifyCommand = new EnableMotorFaultNotifyCommand(this);
            _motorFaultNotifyCommand = new MotorFaultNotifyCommand(this);
            _enableMotorStallNotifyCommand = new EnableMotorStallNotifyCommand(this);
            _motorStallNotifyCommand = new MotorStallNotifyCommand(this);
            _getMotorFaultStateCommand = new GetMotorFaultStateCommand(this);
            _enableMotorCurrentNotifyCommand = new EnableMotorCurrentNotifyCommand(this);
            _motorCurrentNotifyCommand = new MotorCurrentNotifyCommand(this);
            _enableMotorThermalProtectionStatusNotifyCommand = new EnableMotorThermalProtectionStatusNotifyCommand(this);
            _motorThermalProtectionStatusNotifyCommand = new MotorThermalProtectionStatusNotifyCommand(this);
            _getMotorTemperatureCommand = new GetMotorTemperatureCommand(this);
            _getMotorThermalProtectionStatusCommand = new GetMotorThermalProtectionStatusCommand(this);
            _enableColorDetectionCommand = new EnableColorDetectionCommand(this);
            _enableColorDetectionNotifyCommand = new EnableColorDetectionNotifyCommand(this);
            _colorDetectionNotifyCommand = new ColorDetectionNotifyCommand(this);
            _getCurrentDetectedColorReadingCommand = new GetCurrentDetectedColorReadingCommand(this);
            // Last assignment; after it, all thirty command fields are set.
            _setActiveColorPaletteCommand = new SetActiveColorPaletteCommand(this);
        }

        /// <summary>
        /// Raised only from the chassis id callback below; handlers receive this toy as sender.
        /// </summary>
        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;
        public void GetChassisId() => _getChassisIdCommand.GetChassisId();
        public void GetChassisId(byte targetId) => _getChassisIdCommand.GetChassisId(targetId);
        public Task GetChassisIdAsync() => _getChassisIdCommand.GetChassisIdAsync();
        public Task GetChassisIdAsync(byte targetId) => _getChassisIdCommand.GetChassisIdAsync(targetId);
        /// <summary>
        /// Explicit, so it is callable only through IOnGetChassisIdResponse; it drops the reply
        /// when nothing subscribes.
        /// </summary>
        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args) => GetChassisIdResponseHandler?.Invoke(this, args);

        public event EventHandler<DriveRcNormalizedResponseEventArgs> DriveRcNormalizedResponseHandler;
        /// <summary>
        /// Both velocities are sbyte, so each spans -128 through 127; for example linearVelocity
        /// -50 reaches the command as -50. flags is a raw byte, not an enum, so any of its 256
        /// values is accepted here.
        /// </summary>
        public void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags) => _driveRcNormalizedCommand.DriveRcNormalized(yawAngularVelocity, linearVelocity, flags);
        public void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags, byte targetId) => _driveRcNormalizedCommand.DriveRcNormalized(yawAngularVelocity, linearVelocity, flags, targetId);
        /// <summary>
        /// Returns the command's Task directly, without async. A synchronous exception from the
        /// command escapes this call instead of faulting the Task.
        /// </summary>
        public Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags) => _driveRcNormalizedCommand.DriveRcNormalizedAsync(yawAngularVelocity, linearVelocity, flags);
        public Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags, byte targetId) => _driveRcNormalizedCommand.DriveRcNormalizedAsync(yawAngularVelocity, linearVelocity, flags, targetId);
        /// <summary>
        /// Raises the RC drive response with this toy as sender.
        /// </summary>
        void IOnDriveRcNormalizedResponse.OnDriveRcNormalizedResponse(DriveRcNormalizedResponseEventArgs args) => DriveRcNormalizedResponseHandler?.Invoke(this, args);

        public event EventHandler<DriveDistanceAtYawNormalizedResponseEventArgs> DriveDistanceAtYawNormalizedResponseHandler;
        /// <summary>
        /// yaw is a short (-32768 through 32767) and distanceMeters a float, both forwarded without
        /// range checks. A negative or NaN distance therefore reaches the command as given.
        /// </summary>
        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalized(yaw, maxVelocityNormalized, distanceMeters);
        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalized(yaw, maxVelocityNormalized, distanceMeters, targetId);
        public Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalizedAsync(yaw, maxVelocityNormalized, distanceMeters);
        public Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalizedAsync(yaw, maxVelocityNormalized, distanceMeters, targetId);
        /// <summary>
        /// Raises the distance-drive response; the reached-end notify for this drive arrives
        /// separately on ReachedEndDriveToDistanceAsyncHandler.
        /// </summary>
        void IOnDriveDistanceAtYawNormalizedResponse.OnDriveDistanceAtYawNormalizedResponse(DriveDistanceAtYawNormalizedResponseEventArgs args) => DriveDistanceAtYawNormalizedResponseHandler?.Invoke(this, args);

        public event EventHandler<DriveTimeAtYawNormalizedResponseEventArgs> DriveTimeAtYawNormalizedResponseHandler;
        /// <summary>
        /// Same shape as the distance drive: a short yaw, an sbyte speed from -128 through 127, and
        /// a float timeSeconds, all forwarded unchecked.
        /// </summary>
        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalized(yaw, maxSpeedNormalized, timeSeconds);
        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalized(yaw, maxSpeedNormalized, timeSeconds, targetId);
        public Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalizedAsync(yaw, maxSpeedNormalized, timeSeconds);
        public Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalizedAsync(yaw, maxSpeedNormalized, timeSeconds, targetId);
        /// <summary>
        /// Raises the time-drive response; the reached-end notify comes on
        /// ReachedEndDriveForTimeAsyncHandler.
        /// </summary>
        void IOnDriveTimeAtYawNormalizedResponse.OnDriveTimeAtYawNormalizedResponse(DriveTimeAtYawNormalizedResponseEventArgs args) => DriveTimeAtYawNormalizedResponseHandler?.Invoke(this, args);

        /// <summary>
        /// "Async" is part of the notify's name, not a Task: this is an event with no send method.
        /// It is raised only from the IOnReachedEndDriveToDistanceAsync callback.
        /// </summary>
        public event EventHandler<ReachedEndDriveToDistanceAsyncEventArgs> ReachedEndDriveToDistanceAsyncHandler;
        void IOnReachedEndDriveToDistanceAsync.OnReachedEndDriveToDistanceAsync(ReachedEndDriveToDistanceAsyncEventArgs args) => ReachedEndDriveToDistanceAsyncHandler?.Invoke(this, args);

        /// <summary>
        /// Same pattern for the time-based drive; the distance and time reached-end notifies never
        /// share an event.
        /// </summary>
        public event EventHandler<ReachedEndDriveForTimeAsyncEventArgs> ReachedEndDriveForTimeAsyncHandler;
        void IOnReachedEndDriveForTimeAsync.OnReachedEndDriveForTimeAsync(ReachedEndDriveForTimeAsyncEventArgs args) => ReachedEndDriveForTimeAsyncHandler?.Invoke(this, args);

        public event EventHandler<ConfigureCollisionThresholdResponseEventArgs> ConfigureCollisionThresholdResponseHandler;
        /// <summary>
        /// sensitvitylevel and thresholdvalue are two raw bytes, forwarded in that order with no
        /// range check. This is a separate operation from
        /// ConfigureSensitivityBasedCollisionDetection and replies on its own event.
        /// </summary>
        public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue) => _configureCollisionThresholdCommand.ConfigureCollisionThreshold(sensitvitylevel, thresholdvalue);
        public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue, byte targetId) => _configureCollisionThresholdCommand.ConfigureCollisionThreshold(sensitvitylevel, thresholdvalue, targetId);
        public Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue) => _configureCollisionThresholdCommand.ConfigureCollisionThresholdAsync(sensitvitylevel, thresholdvalue);
        public Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue, byte targetId) => _configureCollisionThresholdCommand.ConfigureCollisionThresholdAsync(sensitvitylevel, thresholdvalue, targetId);
        void IOnConfigureCollisionThresholdResponse.OnConfigureCollisionThresholdResponse(ConfigureCollisionThresholdResponseEventArgs args) => ConfigureCollisionThresholdResponseHandler?.Invoke(this, args);

        public event EventHandler<ConfigureSensitivityBasedCollisionDetectionResponseEventArgs> ConfigureSensitivityBasedCollisionDetectionResponseHandler;
        /// <summary>
        /// deadTime is a UInt16, so 0 through 65535 with no further limit here, and its unit isn't
        /// stated in this class. sensitivity is an enum, and any cast value of its underlying type
        /// compiles.
        /// </summary>
        public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetection(sensitivity, deadTime);
        public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetection(sensitivity, deadTime, targetId);
        public Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetectionAsync(sensitivity, deadTime);
        public Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetectionAsync(sensitivity, deadTime, targetId);
        void IOnConfigureSensitivityBasedCollisionDetectionResponse.OnConfigureSensitivityBasedCollisionDetectionResponse(ConfigureSensitivityBasedCollisionDetectionResponseEventArgs args) => ConfigureSensitivityBasedCollisionDetectionResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs> EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
        /// <summary>
        /// The enable reply comes on its response event, while detection notifies arrive separately
        /// on SensitivityBasedCollisionDetectedNotifyHandler.
        /// </summary>
        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotify(isEnabled);
        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled, byte targetId) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotify(isEnabled, targetId);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotifyAsync(isEnabled);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled, byte targetId) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotifyAsync(isEnabled, targetId);
        void IOnEnableSensitivityBasedCollisionDetectionNotifyResponse.OnEnableSensitivityBasedCollisionDetectionNotifyResponse(EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs args) => EnableSensitivityBasedCollisionDetectionNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Raised only from the IOnSensitivityBasedCollisionDetectedNotify callback; no method here
        /// sends it.
        /// </summary>
        public event EventHandler<SensitivityBasedCollisionDetectedNotifyEventArgs> SensitivityBasedCollisionDetectedNotifyHandler;
        void IOnSensitivityBasedCollisionDetectedNotify.OnSensitivityBasedCollisionDetectedNotify(SensitivityBasedCollisionDetectedNotifyEventArgs args) => SensitivityBasedCollisionDetectedNotifyHandler?.Invoke(this, args);

        public event EventHandler<SetAllLedsWith32BitMaskResponseEventArgs> SetAllLedsWith32BitMaskResponseHandler;
        /// <summary>
        /// ledGroup is a full 32-bit mask, wider than the byte mask SytavanMiniToy uses.
        /// ledBrightnessValues is forwarded as given, null included, and nothing here ties its
        /// length to the mask.
        /// </summary>
        public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMask(ledGroup, ledBrightnessValues);
        public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMask(ledGroup, ledBrightnessValues, targetId);
        public Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMaskAsync(ledGroup, ledBrightnessValues);
        public Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        void IOnSetAllLedsWith32BitMaskResponse.OnSetAllLedsWith32BitMaskResponse(SetAllLedsWith32BitMaskResponseEventArgs args) => SetAllLedsWith32BitMaskResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableEfuseResponseEventArgs> EnableEfuseResponseHandler;
        /// <summary>
        /// efuseId is an EfuseIds value forwarded unchanged; the same enum selects the fuse in
        /// GetEfuseFaultStatus.
        /// </summary>
        public void EnableEfuse(EfuseIds efuseId) => _enableEfuseCommand.EnableEfuse(efuseId);
        public void EnableEfuse(EfuseIds efuseId, byte targetId) => _enableEfuseCommand.EnableEfuse(efuseId, targetId);
        public Task EnableEfuseAsync(EfuseIds efuseId) => _enableEfuseCommand.EnableEfuseAsync(efuseId);
        public Task EnableEfuseAsync(EfuseIds efuseId, byte targetId) => _enableEfuseCommand.EnableEfuseAsync(efuseId, targetId);
        void IOnEnableEfuseResponse.OnEnableEfuseResponse(EnableEfuseResponseEventArgs args) => EnableEfuseResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Unlike the motor and color notifies, this class has no Enable...Notify method of
        /// matching name. The event fires only from the IOnEfuseFaultOccurredNotify callback.
        /// </summary>
        public event EventHandler<EfuseFaultOccurredNotifyEventArgs> EfuseFaultOccurredNotifyHandler;
        void IOnEfuseFaultOccurredNotify.OnEfuseFaultOccurredNotify(EfuseFaultOccurredNotifyEventArgs args) => EfuseFaultOccurredNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetEfuseFaultStatusResponseEventArgs> GetEfuseFaultStatusResponseHandler;
        /// <summary>
        /// Queries one efuseId; its reply arrives on GetEfuseFaultStatusResponseHandler, separate
        /// from the fault notify event above.
        /// </summary>
        public void GetEfuseFaultStatus(EfuseIds efuseId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatus(efuseId);
        public void GetEfuseFaultStatus(EfuseIds efuseId, byte targetId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatus(efuseId, targetId);
        public Task GetEfuseFaultStatusAsync(EfuseIds efuseId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatusAsync(efuseId);
        public Task GetEfuseFaultStatusAsync(EfuseIds efuseId, byte targetId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatusAsync(efuseId, targetId);
        void IOnGetEfuseFaultStatusResponse.OnGetEfuseFaultStatusResponse(GetEfuseFaultStatusResponseEventArgs args) => GetEfuseFaultStatusResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorFaultNotifyResponseEventArgs> EnableMotorFaultNotifyResponseHandler;
        /// <summary>
        /// The enable reply arrives on EnableMotorFaultNotifyResponseHandler, while the fault
        /// notifies themselves arrive on MotorFaultNotifyHandler.
        /// </summary>
        public void EnableMotorFaultNotify(bool isEnabled) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotify(isEnabled);
        public void EnableMotorFaultNotify(bool isEnabled, byte targetId) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotify(isEnabled, targetId);
        public Task EnableMotorFaultNotifyAsync(bool isEnabled) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotifyAsync(isEnabled);
        public Task EnableMotorFaultNotifyAsync(bool isEnabled, byte targetId) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorFaultNotifyResponse.OnEnableMotorFaultNotifyResponse(EnableMotorFaultNotifyResponseEventArgs args) => EnableMotorFaultNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Raised only from the IOnMotorFaultNotify callback, and dropped when no handler is
        /// attached.
        /// </summary>
        public event EventHandler<MotorFaultNotifyEventArgs> MotorFaultNotifyHandler;
        void IOnMotorFaultNotify.OnMotorFaultNotify(MotorFaultNotifyEventArgs args) => MotorFaultNotifyHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorStallNotifyResponseEventArgs> EnableMotorStallNotifyResponseHandler;
        /// <summary>
        /// Same enable pattern for stalls: the reply and the stall notifies travel on two different
        /// events.
        /// </summary>
        public void EnableMotorStallNotify(bool isEnabled) => _enableMotorStallNotifyCommand.EnableMotorStallNotify(isEnabled);
        public void EnableMotorStallNotify(bool isEnabled, byte targetId) => _enableMotorStallNotifyCommand.EnableMotorStallNotify(isEnabled, targetId);
        public Task EnableMotorStallNotifyAsync(bool isEnabled) => _enableMotorStallNotifyCommand.EnableMotorStallNotifyAsync(isEnabled);
        public Task EnableMotorStallNotifyAsync(bool isEnabled, byte targetId) => _enableMotorStallNotifyCommand.EnableMotorStallNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorStallNotifyResponse.OnEnableMotorStallNotifyResponse(EnableMotorStallNotifyResponseEventArgs args) => EnableMotorStallNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Raised only from the IOnMotorStallNotify callback; no method here sends it.
        /// </summary>
        public event EventHandler<MotorStallNotifyEventArgs> MotorStallNotifyHandler;
        void IOnMotorStallNotify.OnMotorStallNotify(MotorStallNotifyEventArgs args) => MotorStallNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetMotorFaultStateResponseEventArgs> GetMotorFaultStateResponseHandler;
        /// <summary>
        /// Takes no arguments besides the optional targetId. Its reply comes on
        /// GetMotorFaultStateResponseHandler, a different event from the motor fault notify.
        /// </summary>
        public void GetMotorFaultState() => _getMotorFaultStateCommand.GetMotorFaultState();
        public void GetMotorFaultState(byte targetId) => _getMotorFaultStateCommand.GetMotorFaultState(targetId);
        public Task GetMotorFaultStateAsync() => _getMotorFaultStateCommand.GetMotorFaultStateAsync();
        public Task GetMotorFaultStateAsync(byte targetId) => _getMotorFaultStateCommand.GetMotorFaultStateAsync(targetId);
        void IOnGetMotorFaultStateResponse.OnGetMotorFaultStateResponse(GetMotorFaultStateResponseEventArgs args) => GetMotorFaultStateResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorCurrentNotifyResponseEventArgs> EnableMotorCurrentNotifyResponseHandler;
        /// <summary>
        /// Enables or disables motor current notifies; those arrive on MotorCurrentNotifyHandler,
        /// not on the response event.
        /// </summary>
        public void EnableMotorCurrentNotify(bool isEnabled) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotify(isEnabled);
        public void EnableMotorCurrentNotify(bool isEnabled, byte targetId) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotify(isEnabled, targetId);
        public Task EnableMotorCurrentNotifyAsync(bool isEnabled) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotifyAsync(isEnabled);
        public Task EnableMotorCurrentNotifyAsync(bool isEnabled, byte targetId) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorCurrentNotifyResponse.OnEnableMotorCurrentNotifyResponse(EnableMotorCurrentNotifyResponseEventArgs args) => EnableMotorCurrentNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Raised only from the IOnMotorCurrentNotify callback, with this toy as sender.
        /// </summary>
        public event EventHandler<MotorCurrentNotifyEventArgs> MotorCurrentNotifyHandler;
        void IOnMotorCurrentNotify.OnMotorCurrentNotify(MotorCurrentNotifyEventArgs args) => MotorCurrentNotifyHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorThermalProtectionStatusNotifyResponseEventArgs> EnableMotorThermalProtectionStatusNotifyResponseHandler;
        /// <summary>
        /// The enable reply and the thermal protection notifies arrive on two separate events.
        /// </summary>
        public void EnableMotorThermalProtectionStatusNotify(bool isEnabled) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotify(isEnabled);
        public void EnableMotorThermalProtectionStatusNotify(bool isEnabled, byte targetId) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotify(isEnabled, targetId);
        public Task EnableMotorThermalProtectionStatusNotifyAsync(bool isEnabled) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotifyAsync(isEnabled);
        public Task EnableMotorThermalProtectionStatusNotifyAsync(bool isEnabled, byte targetId) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorThermalProtectionStatusNotifyResponse.OnEnableMotorThermalProtectionStatusNotifyResponse(EnableMotorThermalProtectionStatusNotifyResponseEventArgs args) => EnableMotorThermalProtectionStatusNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Raised only from the IOnMotorThermalProtectionStatusNotify callback.
        /// </summary>
        public event EventHandler<MotorThermalProtectionStatusNotifyEventArgs> MotorThermalProtectionStatusNotifyHandler;
        void IOnMotorThermalProtectionStatusNotify.OnMotorThermalProtectionStatusNotify(MotorThermalProtectionStatusNotifyEventArgs args) => MotorThermalProtectionStatusNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetMotorTemperatureResponseEventArgs> GetMotorTemperatureResponseHandler;
        /// <summary>
        /// MotorIndexes is bound by the using alias at the top to the Commands.Sensor type, so the
        /// name stays unambiguous even if another imported namespace declares one. Any cast of the
        /// enum's underlying type compiles and passes through unchecked.
        /// </summary>
        public void GetMotorTemperature(MotorIndexes motorIndex) => _getMotorTemperatureCommand.GetMotorTemperature(motorIndex);
        public void GetMotorTemperature(MotorIndexes motorIndex, byte targetId) => _getMotorTemperatureCommand.GetMotorTemperature(motorIndex, targetId);
        public Task GetMotorTemperatureAsync(MotorIndexes motorIndex) => _getMotorTemperatureCommand.GetMotorTemperatureAsync(motorIndex);
        public Task GetMotorTemperatureAsync(MotorIndexes motorIndex, byte targetId) => _getMotorTemperatureCommand.GetMotorTemperatureAsync(motorIndex, targetId);
        void IOnGetMotorTemperatureResponse.OnGetMotorTemperatureResponse(GetMotorTemperatureResponseEventArgs args) => GetMotorTemperatureResponseHandler?.Invoke(this, args);

        public event EventHandler<GetMotorThermalProtectionStatusResponseEventArgs> GetMotorThermalProtectionStatusResponseHandler;
        /// <summary>
        /// Takes only the optional targetId; the reply is separate from the thermal protection
        /// notify event.
        /// </summary>
        public void GetMotorThermalProtectionStatus() => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatus();
        public void GetMotorThermalProtectionStatus(byte targetId) => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatus(targetId);
        public Task GetMotorThermalProtectionStatusAsync() => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatusAsync();
        public Task GetMotorThermalProtectionStatusAsync(byte targetId) => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatusAsync(targetId);
        void IOnGetMotorThermalProtectionStatusResponse.OnGetMotorThermalProtectionStatusResponse(GetMotorThermalProtectionStatusResponseEventArgs args) => GetMotorThermalProtectionStatusResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableColorDetectionResponseEventArgs> EnableColorDetectionResponseHandler;
        /// <summary>
        /// EnableColorDetection and EnableColorDetectionNotify are separate commands with separate
        /// response events; this one carries only the flag.
        /// </summary>
        public void EnableColorDetection(bool isEnabled) => _enableColorDetectionCommand.EnableColorDetection(isEnabled);
        public void EnableColorDetection(bool isEnabled, byte targetId) => _enableColorDetectionCommand.EnableColorDetection(isEnabled, targetId);
        public Task EnableColorDetectionAsync(bool isEnabled) => _enableColorDetectionCommand.EnableColorDetectionAsync(isEnabled);
        public Task EnableColorDetectionAsync(bool isEnabled, byte targetId) => _enableColorDetectionCommand.EnableColorDetectionAsync(isEnabled, targetId);
        void IOnEnableColorDetectionResponse.OnEnableColorDetectionResponse(EnableColorDetectionResponseEventArgs args) => EnableColorDetectionResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableColorDetectionNotifyResponseEventArgs> EnableColorDetectionNotifyResponseHandler;
        /// <summary>
        /// interval is a ushort (0 through 65535) and minimumConfidenceThreshold a byte (0 through
        /// 255), both forwarded unchecked, and their units are not stated here. Detection notifies
        /// arrive separately on ColorDetectionNotifyHandler.
        /// </summary>
        public void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotify(isEnabled, interval, minimumConfidenceThreshold);
        public void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotify(isEnabled, interval, minimumConfidenceThreshold, targetId);
        public Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotifyAsync(isEnabled, interval, minimumConfidenceThreshold);
        public Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotifyAsync(isEnabled, interval, minimumConfidenceThreshold, targetId);
        void IOnEnableColorDetectionNotifyResponse.OnEnableColorDetectionNotifyResponse(EnableColorDetectionNotifyResponseEventArgs args) => EnableColorDetectionNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<ColorDetectionNotifyEventArgs> ColorDetectionNotifyHandler;
        /// <summary>
        /// Raised only from the IOnColorDetectionNotify callback; no method here sends it.
        /// </summary>
        void IOnColorDetectionNotify.OnColorDetectionNotify(ColorDetectionNotifyEventArgs args) => ColorDetectionNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetCurrentDetectedColorReadingResponseEventArgs> GetCurrentDetectedColorReadingResponseHandler;
        /// <summary>
        /// A one-off reading request whose reply has its own event, distinct from the color
        /// detection notify.
        /// </summary>
        public void GetCurrentDetectedColorReading() => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReading();
        public void GetCurrentDetectedColorReading(byte targetId) => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReading(targetId);
        public Task GetCurrentDetectedColorReadingAsync() => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReadingAsync();
        public Task GetCurrentDetectedColorReadingAsync(byte targetId) => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReadingAsync(targetId);
        void IOnGetCurrentDetectedColorReadingResponse.OnGetCurrentDetectedColorReadingResponse(GetCurrentDetectedColorReadingResponseEventArgs args) => GetCurrentDetectedColorReadingResponseHandler?.Invoke(this, args);

        public event EventHandler<SetActiveColorPaletteResponseEventArgs> SetActiveColorPaletteResponseHandler;
        /// <summary>
        /// rgbIndexBytes is passed as the same array reference, null and empty included, and
        /// nothing here checks its length.
        /// </summary>
        public void SetActiveColorPalette(byte[] rgbIndexBytes) => _setActiveColorPaletteCommand.SetActiveColorPalette(rgbIndexBytes);
        public void SetActiveColorPalette(byte[] rgbIndexBytes, byte targetId) => _setActiveColorPaletteCommand.SetActiveColorPalette(rgbIndexBytes, targetId);
        public Task SetActiveColorPaletteAsync(byte[] rgbIndexBytes) => _setActiveColorPaletteCommand.SetActiveColorPaletteAsync(rgbIndexBytes);
        public Task SetActiveColorPaletteAsync(byte[] rgbIndexBytes, byte targetId) => _setActiveColorPaletteCommand.SetActiveColorPaletteAsync(rgbIndexBytes, targetId);
        /// <summary>
        /// Last callback of the class. It forwards args with this toy as sender and does nothing
        /// when the palette event has no subscribers.
        /// </summary>
        void IOnSetActiveColorPaletteResponse.OnSetActiveColorPaletteResponse(SetActiveColorPaletteResponseEventArgs args) => SetActiveColorPaletteResponseHandler?.Invoke(this, args);
    }
}
