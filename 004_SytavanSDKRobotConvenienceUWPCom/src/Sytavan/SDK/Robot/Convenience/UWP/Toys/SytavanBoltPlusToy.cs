/*
 * Exposes a BOLT+ robot's drive, collision-detection, LED, connection and display operations as
 * methods and events, on top of what the SytavanMatrixToy base provides. The constructor first
 * lets the base set up from the bridge adapter, native toy handle and discovery string, then
 * builds one command object per feature and hands each of them this toy. Each outgoing operation
 * is a one-line forward to its command, offered as a void call and a Task-returning call, each
 * with and without a targetId. Replies and notifications come back through explicit IOn...
 * interface methods, and each of these raises the public event for the same feature.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// BOLT+ toy: the BOLT commands plus its display and sensitivity-based collision detection.
    /// </summary>
    internal sealed class SytavanBoltPlusToy : SytavanMatrixToy, ISytavanBoltPlusToy, IOnDriveDistanceAtYawNormalizedResponse, IOnDriveTimeAtYawNormalizedResponse, IOnReachedEndDriveToDistanceAsync, IOnReachedEndDriveForTimeAsync, IOnConfigureCollisionThresholdResponse, IOnConfigureSensitivityBasedCollisionDetectionResponse, IOnEnableSensitivityBasedCollisionDetectionNotifyResponse, IOnSensitivityBasedCollisionDetectedNotify, IOnSetAllLedsWith32BitMaskResponse, IOnForceBleDisconnectResponse, IOnEnableAnimationCompleteAsyncsResponse, IOnEnableDisplayProtectionAsyncsResponse, IOnGetAnimationCompleteStatusResponse, IOnAnimationCompleteAsync, IOnDisplayProtectionChangedAsync, IOnSetDisplayColorResponse, IOnSetDisplayTextResponse, IOnSetDisplayRotationResponse, IOnSetAnimationIdAndLoopingResponse, IOnSetDisplayLiveSensorDataResponse
    {
        /// <summary>
        /// Twenty command objects, one per feature, all assigned in the constructor and readonly
        /// afterwards. Every public method below therefore reaches the same command instance for
        /// the whole lifetime of this toy.
        /// </summary>
        private readonly DriveDistanceAtYawNormalizedCommand _driveDistanceAtYawNormalizedCommand;
        private readonly DriveTimeAtYawNormalizedCommand _driveTimeAtYawNormalizedCommand;
        /// <summary>
        /// These two drive-completion commands have no public send method in this class. The only
        /// thing exposed for them is the matching ReachedEnd event further down.
        /// </summary>
        private readonly ReachedEndDriveToDistanceAsyncCommand _reachedEndDriveToDistanceAsyncCommand;
        private readonly ReachedEndDriveForTimeAsyncCommand _reachedEndDriveForTimeAsyncCommand;
        private readonly ConfigureCollisionThresholdCommand _configureCollisionThresholdCommand;
        private readonly ConfigureSensitivityBasedCollisionDetectionCommand _configureSensitivityBasedCollisionDetectionCommand;
        private readonly EnableSensitivityBasedCollisionDetectionNotifyCommand _enableSensitivityBasedCollisionDetectionNotifyCommand;
        /// <summary>
        /// Same shape as the drive-completion pair: a command object with no send method here,
        /// paired only with the SensitivityBasedCollisionDetectedNotifyHandler event below.
        /// </summary>
        private readonly SensitivityBasedCollisionDetectedNotifyCommand _sensitivityBasedCollisionDetectedNotifyCommand;
        private readonly SetAllLedsWith32BitMaskCommand _setAllLedsWith32BitMaskCommand;
        private readonly ForceBleDisconnectCommand _forceBleDisconnectCommand;
        private readonly EnableAnimationCompleteAsyncsCommand _enableAnimationCompleteAsyncsCommand;
        private readonly EnableDisplayProtectionAsyncsCommand _enableDisplayProtectionAsyncsCommand;
        private readonly GetAnimationCompleteStatusCommand _getAnimationCompleteStatusCommand;
        /// <summary>
        /// Animation-complete and display-protection-changed are also event-only in this class.
        /// Each has a command object, but callers can only subscribe to its handler.
        /// </summary>
        private readonly AnimationCompleteAsyncCommand _animationCompleteAsyncCommand;
        private readonly DisplayProtectionChangedAsyncCommand _displayProtectionChangedAsyncCommand;
        /// <summary>
        /// The last five fields back the display operations. Each takes plain colors, text, an enum
        /// or a mask and forwards it without conversion.
        /// </summary>
        private readonly SetDisplayColorCommand _setDisplayColorCommand;
        private readonly SetDisplayTextCommand _setDisplayTextCommand;
        private readonly SetDisplayRotationCommand _setDisplayRotationCommand;
        private readonly SetAnimationIdAndLoopingCommand _setAnimationIdAndLoopingCommand;
        private readonly SetDisplayLiveSensorDataCommand _setDisplayLiveSensorDataCommand;

        /// <summary>
        /// Overrides the base toy type, so code holding this object as a SytavanMatrixToy still
        /// reads SytavanBoltPlus from it.
        /// </summary>
        public override ToyTypes ToyType => ToyTypes.SytavanBoltPlus;

        /// <summary>
        /// C# runs the base constructor before this body. Any base-class code that runs during
        /// construction therefore sees every command field below as still null.
        /// </summary>
        public SytavanBoltPlusToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Each command is given this toy, which also implements the IOn... interface for that
            // command's reply. One object thus both starts the operation and raises the event that
            // reports it.
            _driveDistanceAtYawNormalizedCommand = new DriveDistanceAtYawNormalizedCommand(this);
            _driveTimeAtYawNormalizedCommand = new DriveTimeAtYawNormalizedCommand(this);
            _reachedEndDriveToDistanceAsyncCommand = new ReachedEndDriveToDistanceAsyncCommand(this);
            _reachedEndDriveForTimeAsyncCommand = new ReachedEndDriveForTimeAsyncCommand(this);
            _configureCollisionThresholdCommand = new ConfigureCollisionThresholdCommand(this);
            _configureSensitivityBasedCollisionDetectionCommand = new ConfigureSensitivityBasedCollisionDetectionCommand(this);
            _enableSensitivityBasedCollisionDetectionNotifyCommand = new EnableSensitivityBasedCollisionDetectionNotifyCommand(this);
            _sensitivityBasedCollisionDetectedNotifyCommand = new SensitivityBasedCollisionDetectedNotifyCommand(this);
            _setAllLedsWith32BitMaskCommand = new SetAllLedsWith32BitMaskCommand(this);
            _forceBleDisconnectCommand = new ForceBleDisconnectCommand(this);
            _enableAnimationCompleteAsyncsCommand = new EnableAnimationCompleteAsyncsCommand(this);
            _enableDisplayProtectionAsyncsCommand = new EnableDisplayProtectionAsyncsCommand(this);
            _getAnimationCompleteStatusCommand = new GetAnimationCompleteStatusCommand(this);
            _animationCompleteAsyncCommand = new AnimationCompleteAsyncCommand(this);
            _displayProtectionChangedAsyncCommand = new DisplayProtectionChangedAsyncCommand(this);
            _setDisplayColorCommand = new SetDisplayColorCommand(this);
            _setDisplayTextCommand = new SetDisplayTextCommand(this);
            _setDisplayRotationCommand = new SetDisplayRotationCommand(this);
            _setAnimationIdAndLoopingCommand = new SetAnimationIdAndLoopingCommand(this);
            // Last of the twenty assignments. Adding a feature needs a new field, an assignment
            // here, the forwarding methods and, if it replies, an added IOn... interface in the
            // class declaration.
            _setDisplayLiveSensorDataCommand = new SetDisplayLiveSensorDataCommand(this);
        }

        /// <summary>
        /// This event is raised only from the explicit interface method below. With no subscriber,
        /// the ?.Invoke does nothing and the reply is dropped without error.
        /// </summary>
        public event EventHandler<DriveDistanceAtYawNormalizedResponseEventArgs> DriveDistanceAtYawNormalizedResponseHandler;
        /// <summary>
        /// The three-argument form leaves targetId to the command's own overload, and the
        /// four-argument form passes one explicitly. maxVelocityNormalized is an sbyte (-128 to
        /// 127), so in an unchecked context (sbyte)200 arrives as -56.
        /// </summary>
        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalized(yaw, maxVelocityNormalized, distanceMeters);
        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalized(yaw, maxVelocityNormalized, distanceMeters, targetId);
        /// <summary>
        /// The Async forms return the command's Task as is, without awaiting it here. Any fault
        /// therefore surfaces only to whoever awaits the returned Task.
        /// </summary>
        public Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalizedAsync(yaw, maxVelocityNormalized, distanceMeters);
        public Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalizedAsync(yaw, maxVelocityNormalized, distanceMeters, targetId);
        /// <summary>
        /// Explicit implementation, so it can be called only through an
        /// IOnDriveDistanceAtYawNormalizedResponse reference and is hidden from the toy's public
        /// members. Handlers run synchronously on the calling thread, and a handler's exception
        /// propagates back to that caller.
        /// </summary>
        void IOnDriveDistanceAtYawNormalizedResponse.OnDriveDistanceAtYawNormalizedResponse(DriveDistanceAtYawNormalizedResponseEventArgs args) => DriveDistanceAtYawNormalizedResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Time-based counterpart of the distance drive above. It uses the same yaw and
        /// normalized-speed types, with a duration in seconds as a float instead of a distance in
        /// meters.
        /// </summary>
        public event EventHandler<DriveTimeAtYawNormalizedResponseEventArgs> DriveTimeAtYawNormalizedResponseHandler;
        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalized(yaw, maxSpeedNormalized, timeSeconds);
        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalized(yaw, maxSpeedNormalized, timeSeconds, targetId);
        public Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalizedAsync(yaw, maxSpeedNormalized, timeSeconds);
        public Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalizedAsync(yaw, maxSpeedNormalized, timeSeconds, targetId);
        void IOnDriveTimeAtYawNormalizedResponse.OnDriveTimeAtYawNormalizedResponse(DriveTimeAtYawNormalizedResponseEventArgs args) => DriveTimeAtYawNormalizedResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Notification-only: no method in this class requests it. The event fires whenever the
        /// interface method below is invoked through IOnReachedEndDriveToDistanceAsync.
        /// </summary>
        public event EventHandler<ReachedEndDriveToDistanceAsyncEventArgs> ReachedEndDriveToDistanceAsyncHandler;
        void IOnReachedEndDriveToDistanceAsync.OnReachedEndDriveToDistanceAsync(ReachedEndDriveToDistanceAsyncEventArgs args) => ReachedEndDriveToDistanceAsyncHandler?.Invoke(this, args);

        /// <summary>
        /// Same arrangement as the distance notification above, for the timed drive. Subscribers
        /// receive this toy as the sender, not the command object.
        /// </summary>
        public event EventHandler<ReachedEndDriveForTimeAsyncEventArgs> ReachedEndDriveForTimeAsyncHandler;
        void IOnReachedEndDriveForTimeAsync.OnReachedEndDriveForTimeAsync(ReachedEndDriveForTimeAsyncEventArgs args) => ReachedEndDriveForTimeAsyncHandler?.Invoke(this, args);

        /// <summary>
        /// Arguments pass through unchanged. For example, ConfigureCollisionThreshold(2, 40)
        /// reaches the command as 2 and 40, and this class applies no range check to either byte.
        /// </summary>
        public event EventHandler<ConfigureCollisionThresholdResponseEventArgs> ConfigureCollisionThresholdResponseHandler;
        public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue) => _configureCollisionThresholdCommand.ConfigureCollisionThreshold(sensitvitylevel, thresholdvalue);
        public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue, byte targetId) => _configureCollisionThresholdCommand.ConfigureCollisionThreshold(sensitvitylevel, thresholdvalue, targetId);
        public Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue) => _configureCollisionThresholdCommand.ConfigureCollisionThresholdAsync(sensitvitylevel, thresholdvalue);
        public Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue, byte targetId) => _configureCollisionThresholdCommand.ConfigureCollisionThresholdAsync(sensitvitylevel, thresholdvalue, targetId);
        void IOnConfigureCollisionThresholdResponse.OnConfigureCollisionThresholdResponse(ConfigureCollisionThresholdResponseEventArgs args) => ConfigureCollisionThresholdResponseHandler?.Invoke(this, args);

        /// <summary>
        /// deadTime is a UInt16, so it holds 0 to 65535, and sensitivity is the SensitivityLevels
        /// enum. Neither is checked before forwarding.
        /// </summary>
        public event EventHandler<ConfigureSensitivityBasedCollisionDetectionResponseEventArgs> ConfigureSensitivityBasedCollisionDetectionResponseHandler;
        public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetection(sensitivity, deadTime);
        public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetection(sensitivity, deadTime, targetId);
        public Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetectionAsync(sensitivity, deadTime);
        public Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetectionAsync(sensitivity, deadTime, targetId);
        void IOnConfigureSensitivityBasedCollisionDetectionResponse.OnConfigureSensitivityBasedCollisionDetectionResponse(ConfigureSensitivityBasedCollisionDetectionResponseEventArgs args) => ConfigureSensitivityBasedCollisionDetectionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// isEnabled is forwarded as given, so false takes the same command path as true. The
        /// detection notifications themselves arrive through
        /// SensitivityBasedCollisionDetectedNotifyHandler, which nothing here ties to this call.
        /// </summary>
        public event EventHandler<EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs> EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotify(isEnabled);
        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled, byte targetId) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotify(isEnabled, targetId);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotifyAsync(isEnabled);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled, byte targetId) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotifyAsync(isEnabled, targetId);
        void IOnEnableSensitivityBasedCollisionDetectionNotifyResponse.OnEnableSensitivityBasedCollisionDetectionNotifyResponse(EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs args) => EnableSensitivityBasedCollisionDetectionNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Raised for each collision notification delivered through the interface method below.
        /// Within this class it has no link to the enable or configure calls above.
        /// </summary>
        public event EventHandler<SensitivityBasedCollisionDetectedNotifyEventArgs> SensitivityBasedCollisionDetectedNotifyHandler;
        void IOnSensitivityBasedCollisionDetectedNotify.OnSensitivityBasedCollisionDetectedNotify(SensitivityBasedCollisionDetectedNotifyEventArgs args) => SensitivityBasedCollisionDetectedNotifyHandler?.Invoke(this, args);

        /// <summary>
        /// ledGroup is a 32-bit mask and ledBrightnessValues an array. The array reference goes to
        /// the command as is, with no length check against the set bits of the mask here.
        /// </summary>
        public event EventHandler<SetAllLedsWith32BitMaskResponseEventArgs> SetAllLedsWith32BitMaskResponseHandler;
        public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMask(ledGroup, ledBrightnessValues);
        public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMask(ledGroup, ledBrightnessValues, targetId);
        public Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMaskAsync(ledGroup, ledBrightnessValues);
        public Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        void IOnSetAllLedsWith32BitMaskResponse.OnSetAllLedsWith32BitMaskResponse(SetAllLedsWith32BitMaskResponseEventArgs args) => SetAllLedsWith32BitMaskResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Follows the same four-way forwarding as the other features. Because every form returns
        /// void or a plain Task, any reply data reaches callers only through
        /// ForceBleDisconnectResponseHandler.
        /// </summary>
        public event EventHandler<ForceBleDisconnectResponseEventArgs> ForceBleDisconnectResponseHandler;
        public void ForceBleDisconnect() => _forceBleDisconnectCommand.ForceBleDisconnect();
        public void ForceBleDisconnect(byte targetId) => _forceBleDisconnectCommand.ForceBleDisconnect(targetId);
        public Task ForceBleDisconnectAsync() => _forceBleDisconnectCommand.ForceBleDisconnectAsync();
        public Task ForceBleDisconnectAsync(byte targetId) => _forceBleDisconnectCommand.ForceBleDisconnectAsync(targetId);
        void IOnForceBleDisconnectResponse.OnForceBleDisconnectResponse(ForceBleDisconnectResponseEventArgs args) => ForceBleDisconnectResponseHandler?.Invoke(this, args);

        /// <summary>
        /// isEnabled passes straight through. The AnimationCompleteAsyncHandler event further down
        /// is raised by its own interface method, and nothing in this class links the two.
        /// </summary>
        public event EventHandler<EnableAnimationCompleteAsyncsResponseEventArgs> EnableAnimationCompleteAsyncsResponseHandler;
        public void EnableAnimationCompleteAsyncs(bool isEnabled) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncs(isEnabled);
        public void EnableAnimationCompleteAsyncs(bool isEnabled, byte targetId) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncs(isEnabled, targetId);
        public Task EnableAnimationCompleteAsyncsAsync(bool isEnabled) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncsAsync(isEnabled);
        public Task EnableAnimationCompleteAsyncsAsync(bool isEnabled, byte targetId) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncsAsync(isEnabled, targetId);
        void IOnEnableAnimationCompleteAsyncsResponse.OnEnableAnimationCompleteAsyncsResponse(EnableAnimationCompleteAsyncsResponseEventArgs args) => EnableAnimationCompleteAsyncsResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Mirrors the animation flag above for display protection. The matching
        /// DisplayProtectionChangedAsyncHandler event is raised separately by its interface method.
        /// </summary>
        public event EventHandler<EnableDisplayProtectionAsyncsResponseEventArgs> EnableDisplayProtectionAsyncsResponseHandler;
        public void EnableDisplayProtectionAsyncs(bool isEnabled) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncs(isEnabled);
        public void EnableDisplayProtectionAsyncs(bool isEnabled, byte targetId) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncs(isEnabled, targetId);
        public Task EnableDisplayProtectionAsyncsAsync(bool isEnabled) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncsAsync(isEnabled);
        public Task EnableDisplayProtectionAsyncsAsync(bool isEnabled, byte targetId) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncsAsync(isEnabled, targetId);
        void IOnEnableDisplayProtectionAsyncsResponse.OnEnableDisplayProtectionAsyncsResponse(EnableDisplayProtectionAsyncsResponseEventArgs args) => EnableDisplayProtectionAsyncsResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This command takes no arguments besides the optional targetId. Any status value reaches
        /// callers only through GetAnimationCompleteStatusResponseHandler, since both forms return
        /// void or a plain Task.
        /// </summary>
        public event EventHandler<GetAnimationCompleteStatusResponseEventArgs> GetAnimationCompleteStatusResponseHandler;
        public void GetAnimationCompleteStatus() => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatus();
        public void GetAnimationCompleteStatus(byte targetId) => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatus(targetId);
        public Task GetAnimationCompleteStatusAsync() => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatusAsync();
        public Task GetAnimationCompleteStatusAsync(byte targetId) => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatusAsync(targetId);
        void IOnGetAnimationCompleteStatusResponse.OnGetAnimationCompleteStatusResponse(GetAnimationCompleteStatusResponseEventArgs args) => GetAnimationCompleteStatusResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Notification-only event with no request method in this class. Subscribers must attach
        /// before the interface method is invoked, because an event raised with no handler is lost.
        /// </summary>
        public event EventHandler<AnimationCompleteAsyncEventArgs> AnimationCompleteAsyncHandler;
        void IOnAnimationCompleteAsync.OnAnimationCompleteAsync(AnimationCompleteAsyncEventArgs args) => AnimationCompleteAsyncHandler?.Invoke(this, args);

        /// <summary>
        /// Notification-only, like the animation event above. Handlers run synchronously inside the
        /// interface call, so a slow handler delays whatever code invoked it.
        /// </summary>
        public event EventHandler<DisplayProtectionChangedAsyncEventArgs> DisplayProtectionChangedAsyncHandler;
        void IOnDisplayProtectionChangedAsync.OnDisplayProtectionChangedAsync(DisplayProtectionChangedAsyncEventArgs args) => DisplayProtectionChangedAsyncHandler?.Invoke(this, args);

        /// <summary>
        /// Color is given as three separate bytes, each from 0 to 255. For example,
        /// SetDisplayColor(255, 128, 0) forwards 255, 128 and 0 in that same red, green, blue
        /// order.
        /// </summary>
        public event EventHandler<SetDisplayColorResponseEventArgs> SetDisplayColorResponseHandler;
        public void SetDisplayColor(byte red, byte green, byte blue) => _setDisplayColorCommand.SetDisplayColor(red, green, blue);
        public void SetDisplayColor(byte red, byte green, byte blue, byte targetId) => _setDisplayColorCommand.SetDisplayColor(red, green, blue, targetId);
        public Task SetDisplayColorAsync(byte red, byte green, byte blue) => _setDisplayColorCommand.SetDisplayColorAsync(red, green, blue);
        public Task SetDisplayColorAsync(byte red, byte green, byte blue, byte targetId) => _setDisplayColorCommand.SetDisplayColorAsync(red, green, blue, targetId);
        void IOnSetDisplayColorResponse.OnSetDisplayColorResponse(SetDisplayColorResponseEventArgs args) => SetDisplayColorResponseHandler?.Invoke(this, args);

        public event EventHandler<SetDisplayTextResponseEventArgs> SetDisplayTextResponseHandler;
        /// <summary>
        /// After the text come six color bytes, text red, green and blue followed by background
        /// red, green and blue, then the FontIndices value. The compiler cannot catch a swapped
        /// pair of bytes, and text is forwarded without a null or length check here.
        /// </summary>
        public void SetDisplayText(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex) => _setDisplayTextCommand.SetDisplayText(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex);
        public void SetDisplayText(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId) => _setDisplayTextCommand.SetDisplayText(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex, targetId);
        public Task SetDisplayTextAsync(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex) => _setDisplayTextCommand.SetDisplayTextAsync(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex);
        public Task SetDisplayTextAsync(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId) => _setDisplayTextCommand.SetDisplayTextAsync(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex, targetId);
        void IOnSetDisplayTextResponse.OnSetDisplayTextResponse(SetDisplayTextResponseEventArgs args) => SetDisplayTextResponseHandler?.Invoke(this, args);

        /// <summary>
        /// rotation is the DisplayRotations enum, forwarded without a range check. An integer cast
        /// to the enum that matches no defined member still reaches the command.
        /// </summary>
        public event EventHandler<SetDisplayRotationResponseEventArgs> SetDisplayRotationResponseHandler;
        public void SetDisplayRotation(DisplayRotations rotation) => _setDisplayRotationCommand.SetDisplayRotation(rotation);
        public void SetDisplayRotation(DisplayRotations rotation, byte targetId) => _setDisplayRotationCommand.SetDisplayRotation(rotation, targetId);
        public Task SetDisplayRotationAsync(DisplayRotations rotation) => _setDisplayRotationCommand.SetDisplayRotationAsync(rotation);
        public Task SetDisplayRotationAsync(DisplayRotations rotation, byte targetId) => _setDisplayRotationCommand.SetDisplayRotationAsync(rotation, targetId);
        void IOnSetDisplayRotationResponse.OnSetDisplayRotationResponse(SetDisplayRotationResponseEventArgs args) => SetDisplayRotationResponseHandler?.Invoke(this, args);

        /// <summary>
        /// animationId is a uint and isLooping a flag, both forwarded unchanged. This class keeps
        /// no record of which animation was last set.
        /// </summary>
        public event EventHandler<SetAnimationIdAndLoopingResponseEventArgs> SetAnimationIdAndLoopingResponseHandler;
        public void SetAnimationIdAndLooping(uint animationId, bool isLooping) => _setAnimationIdAndLoopingCommand.SetAnimationIdAndLooping(animationId, isLooping);
        public void SetAnimationIdAndLooping(uint animationId, bool isLooping, byte targetId) => _setAnimationIdAndLoopingCommand.SetAnimationIdAndLooping(animationId, isLooping, targetId);
        public Task SetAnimationIdAndLoopingAsync(uint animationId, bool isLooping) => _setAnimationIdAndLoopingCommand.SetAnimationIdAndLoopingAsync(animationId, isLooping);
        public Task SetAnimationIdAndLoopingAsync(uint animationId, bool isLooping, byte targetId) => _setAnimationIdAndLoopingCommand.SetAnimationIdAndLoopingAsync(animationId, isLooping, targetId);
        void IOnSetAnimationIdAndLoopingResponse.OnSetAnimationIdAndLoopingResponse(SetAnimationIdAndLoopingResponseEventArgs args) => SetAnimationIdAndLoopingResponseHandler?.Invoke(this, args);

        /// <summary>
        /// sensorMask is a 32-bit mask passed through whole. This class does not interpret which
        /// bits are set or how many.
        /// </summary>
        public event EventHandler<SetDisplayLiveSensorDataResponseEventArgs> SetDisplayLiveSensorDataResponseHandler;
        public void SetDisplayLiveSensorData(uint sensorMask) => _setDisplayLiveSensorDataCommand.SetDisplayLiveSensorData(sensorMask);
        public void SetDisplayLiveSensorData(uint sensorMask, byte targetId) => _setDisplayLiveSensorDataCommand.SetDisplayLiveSensorData(sensorMask, targetId);
        public Task SetDisplayLiveSensorDataAsync(uint sensorMask) => _setDisplayLiveSensorDataCommand.SetDisplayLiveSensorDataAsync(sensorMask);
        public Task SetDisplayLiveSensorDataAsync(uint sensorMask, byte targetId) => _setDisplayLiveSensorDataCommand.SetDisplayLiveSensorDataAsync(sensorMask, targetId);
        /// <summary>
        /// Like every explicit method here, it reads the event once through ?.Invoke. A subscriber
        /// removed on another thread between the check and the call therefore cannot cause a
        /// NullReferenceException.
        /// </summary>
        void IOnSetDisplayLiveSensorDataResponse.OnSetDisplayLiveSensorDataResponse(SetDisplayLiveSensorDataResponseEventArgs args) => SetDisplayLiveSensorDataResponseHandler?.Invoke(this, args);
    }
}
