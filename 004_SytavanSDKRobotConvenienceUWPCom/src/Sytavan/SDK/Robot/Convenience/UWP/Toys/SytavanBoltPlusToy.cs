using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// BOLT+ toy: the BOLT commands plus its display and sensitivity-based collision detection.
    /// </summary>
    internal sealed class SytavanBoltPlusToy : Toy, ISytavanBoltPlusToy, IOnPingResponse, IOnGetApiProtocolVersionResponse, IOnGetMainAppVersionResponse, IOnGetBootloaderVersionResponse, IOnGetMacAddressResponse, IOnGetStatsIdResponse, IOnGetSkuResponse, IOnGetUidResponse, IOnGetThreeCharacterSkuResponse, IOnSleepResponse, IOnWakeResponse, IOnEnterDeepSleepResponse, IOnWillSleepNotify, IOnDidSleepNotify, IOnGetBatteryVoltageResponse, IOnGetBatteryPercentageResponse, IOnGetBatteryStateResponse, IOnGetBatteryVoltageStateResponse, IOnEnableBatteryVoltageStateChangeNotifyResponse, IOnBatteryVoltageStateChangeNotify, IOnDriveWithHeadingResponse, IOnResetYawResponse, IOnSetRawMotorsResponse, IOnSetStabilizationResponse, IOnStopWithCustomDecelerationResponse, IOnDriveDistanceAtYawNormalizedResponse, IOnDriveTimeAtYawNormalizedResponse, IOnReachedEndDriveToDistanceAsync, IOnReachedEndDriveForTimeAsync, IOnEnableGyroMaxNotifyResponse, IOnGyroMaxNotify, IOnConfigureCollisionDetectionResponse, IOnCollisionDetectedNotify, IOnConfigureStreamingServiceResponse, IOnStartStreamingServiceResponse, IOnStopStreamingServiceResponse, IOnClearStreamingServiceResponse, IOnStreamingServiceDataNotify, IOnGetPendingUpdateFlagsResponse, IOnSetBluetoothNameResponse, IOnGetBluetoothNameResponse, IOnEnableChargerStateChangedNotifyResponse, IOnChargerStateChangedNotify, IOnGetChargerStateResponse, IOnMagnetometerCalibrateToNorthResponse, IOnMagnetometerNorthYawNotify, IOnEnableRobotInfraredMessageNotifyResponse, IOnRobotToRobotInfraredMessageReceivedNotify, IOnSendInfraredMessageResponse, IOnGetAmbientLightSensorValueResponse, IOnSetCompressedFramePlayerOneColorResponse, IOnSetCompressedFramePlayerPixelResponse, IOnSetCompressedFramePlayerSingleCharacterResponse, IOnSetCompressedFramePlayerTextScrollingResponse, IOnSetCompressedFramePlayerTextScrollingNotify, IOnSetCompressedFramePlayerFrameRotationResponse, IOnPlayCompressedFramePlayerAnimationResponse, IOnSaveCompressedFramePlayerAnimationResponse, IOnSaveCompressedFramePlayer64BitFrameResponse, IOnCompressedFramePlayerAnimationCompleteNotify, IOnConfigureCollisionThresholdResponse, IOnConfigureSensitivityBasedCollisionDetectionResponse, IOnEnableSensitivityBasedCollisionDetectionNotifyResponse, IOnSensitivityBasedCollisionDetectedNotify, IOnSetAllLedsWith32BitMaskResponse, IOnForceBleDisconnectResponse, IOnEnableAnimationCompleteAsyncsResponse, IOnEnableDisplayProtectionAsyncsResponse, IOnGetAnimationCompleteStatusResponse, IOnAnimationCompleteAsync, IOnDisplayProtectionChangedAsync
    {
        private readonly PingCommand _pingCommand;
        private readonly GetApiProtocolVersionCommand _getApiProtocolVersionCommand;
        private readonly GetMainAppVersionCommand _getMainAppVersionCommand;
        private readonly GetBootloaderVersionCommand _getBootloaderVersionCommand;
        private readonly GetMacAddressCommand _getMacAddressCommand;
        private readonly GetStatsIdCommand _getStatsIdCommand;
        private readonly GetSkuCommand _getSkuCommand;
        private readonly GetUidCommand _getUidCommand;
        private readonly GetThreeCharacterSkuCommand _getThreeCharacterSkuCommand;
        private readonly SleepCommand _sleepCommand;
        private readonly WakeCommand _wakeCommand;
        private readonly EnterDeepSleepCommand _enterDeepSleepCommand;
        private readonly WillSleepNotifyCommand _willSleepNotifyCommand;
        private readonly DidSleepNotifyCommand _didSleepNotifyCommand;
        private readonly GetBatteryVoltageCommand _getBatteryVoltageCommand;
        private readonly GetBatteryPercentageCommand _getBatteryPercentageCommand;
        private readonly GetBatteryStateCommand _getBatteryStateCommand;
        private readonly GetBatteryVoltageStateCommand _getBatteryVoltageStateCommand;
        private readonly EnableBatteryVoltageStateChangeNotifyCommand _enableBatteryVoltageStateChangeNotifyCommand;
        private readonly BatteryVoltageStateChangeNotifyCommand _batteryVoltageStateChangeNotifyCommand;
        private readonly DriveWithHeadingCommand _driveWithHeadingCommand;
        private readonly ResetYawCommand _resetYawCommand;
        private readonly SetRawMotorsCommand _setRawMotorsCommand;
        private readonly SetStabilizationCommand _setStabilizationCommand;
        private readonly StopWithCustomDecelerationCommand _stopWithCustomDecelerationCommand;
        private readonly DriveDistanceAtYawNormalizedCommand _driveDistanceAtYawNormalizedCommand;
        private readonly DriveTimeAtYawNormalizedCommand _driveTimeAtYawNormalizedCommand;
        private readonly ReachedEndDriveToDistanceAsyncCommand _reachedEndDriveToDistanceAsyncCommand;
        private readonly ReachedEndDriveForTimeAsyncCommand _reachedEndDriveForTimeAsyncCommand;
        private readonly EnableGyroMaxNotifyCommand _enableGyroMaxNotifyCommand;
        private readonly GyroMaxNotifyCommand _gyroMaxNotifyCommand;
        private readonly ConfigureCollisionDetectionCommand _configureCollisionDetectionCommand;
        private readonly CollisionDetectedNotifyCommand _collisionDetectedNotifyCommand;
        private readonly ConfigureStreamingServiceCommand _configureStreamingServiceCommand;
        private readonly StartStreamingServiceCommand _startStreamingServiceCommand;
        private readonly StopStreamingServiceCommand _stopStreamingServiceCommand;
        private readonly ClearStreamingServiceCommand _clearStreamingServiceCommand;
        private readonly StreamingServiceDataNotifyCommand _streamingServiceDataNotifyCommand;
        private readonly GetPendingUpdateFlagsCommand _getPendingUpdateFlagsCommand;
        private readonly SetBluetoothNameCommand _setBluetoothNameCommand;
        private readonly GetBluetoothNameCommand _getBluetoothNameCommand;
        private readonly EnableChargerStateChangedNotifyCommand _enableChargerStateChangedNotifyCommand;
        private readonly ChargerStateChangedNotifyCommand _chargerStateChangedNotifyCommand;
        private readonly GetChargerStateCommand _getChargerStateCommand;
        private readonly MagnetometerCalibrateToNorthCommand _magnetometerCalibrateToNorthCommand;
        private readonly MagnetometerNorthYawNotifyCommand _magnetometerNorthYawNotifyCommand;
        private readonly EnableRobotInfraredMessageNotifyCommand _enableRobotInfraredMessageNotifyCommand;
        private readonly RobotToRobotInfraredMessageReceivedNotifyCommand _robotToRobotInfraredMessageReceivedNotifyCommand;
        private readonly SendInfraredMessageCommand _sendInfraredMessageCommand;
        private readonly GetAmbientLightSensorValueCommand _getAmbientLightSensorValueCommand;
        private readonly SetCompressedFramePlayerOneColorCommand _setCompressedFramePlayerOneColorCommand;
        private readonly SetCompressedFramePlayerPixelCommand _setCompressedFramePlayerPixelCommand;
        private readonly SetCompressedFramePlayerSingleCharacterCommand _setCompressedFramePlayerSingleCharacterCommand;
        private readonly SetCompressedFramePlayerTextScrollingCommand _setCompressedFramePlayerTextScrollingCommand;
        private readonly SetCompressedFramePlayerTextScrollingNotifyCommand _setCompressedFramePlayerTextScrollingNotifyCommand;
        private readonly SetCompressedFramePlayerFrameRotationCommand _setCompressedFramePlayerFrameRotationCommand;
        private readonly PlayCompressedFramePlayerAnimationCommand _playCompressedFramePlayerAnimationCommand;
        private readonly SaveCompressedFramePlayerAnimationCommand _saveCompressedFramePlayerAnimationCommand;
        private readonly SaveCompressedFramePlayer64BitFrameCommand _saveCompressedFramePlayer64BitFrameCommand;
        private readonly CompressedFramePlayerAnimationCompleteNotifyCommand _compressedFramePlayerAnimationCompleteNotifyCommand;
        private readonly ConfigureCollisionThresholdCommand _configureCollisionThresholdCommand;
        private readonly ConfigureSensitivityBasedCollisionDetectionCommand _configureSensitivityBasedCollisionDetectionCommand;
        private readonly EnableSensitivityBasedCollisionDetectionNotifyCommand _enableSensitivityBasedCollisionDetectionNotifyCommand;
        private readonly SensitivityBasedCollisionDetectedNotifyCommand _sensitivityBasedCollisionDetectedNotifyCommand;
        private readonly SetAllLedsWith32BitMaskCommand _setAllLedsWith32BitMaskCommand;
        private readonly ForceBleDisconnectCommand _forceBleDisconnectCommand;
        private readonly EnableAnimationCompleteAsyncsCommand _enableAnimationCompleteAsyncsCommand;
        private readonly EnableDisplayProtectionAsyncsCommand _enableDisplayProtectionAsyncsCommand;
        private readonly GetAnimationCompleteStatusCommand _getAnimationCompleteStatusCommand;
        private readonly AnimationCompleteAsyncCommand _animationCompleteAsyncCommand;
        private readonly DisplayProtectionChangedAsyncCommand _displayProtectionChangedAsyncCommand;
        private readonly Controls.v2.LedControl _ledControl;
        private readonly Controls.v2.DriveControl _driveControl;
        private readonly Controls.v2.StatsControl _statsControl;
        private readonly Controls.v2.StreamingSensorControl _sensorControl;
        private readonly Controls.v2.MatrixAnimationControl _matrixAnimationControl;

        public Controls.ILedControl LedControl => _ledControl;
        public Controls.IMultiLedControl MultiLedControl => _ledControl;
        public Controls.IDriveControl DriveControl => _driveControl;
        public Controls.IStatsControl StatsControl => _statsControl;
        public Controls.ISensorControl SensorControl => _sensorControl;
        public Controls.IMatrixAnimationControl MatrixAnimationControl => _matrixAnimationControl;

        public override ToyTypes ToyType => ToyTypes.SytavanBoltPlus;

        public SytavanBoltPlusToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            _pingCommand = new PingCommand(this);
            _getApiProtocolVersionCommand = new GetApiProtocolVersionCommand(this);
            _getMainAppVersionCommand = new GetMainAppVersionCommand(this);
            _getBootloaderVersionCommand = new GetBootloaderVersionCommand(this);
            _getMacAddressCommand = new GetMacAddressCommand(this);
            _getStatsIdCommand = new GetStatsIdCommand(this);
            _getSkuCommand = new GetSkuCommand(this);
            _getUidCommand = new GetUidCommand(this);
            _getThreeCharacterSkuCommand = new GetThreeCharacterSkuCommand(this);
            _sleepCommand = new SleepCommand(this);
            _wakeCommand = new WakeCommand(this);
            _enterDeepSleepCommand = new EnterDeepSleepCommand(this);
            _willSleepNotifyCommand = new WillSleepNotifyCommand(this);
            _didSleepNotifyCommand = new DidSleepNotifyCommand(this);
            _getBatteryVoltageCommand = new GetBatteryVoltageCommand(this);
            _getBatteryPercentageCommand = new GetBatteryPercentageCommand(this);
            _getBatteryStateCommand = new GetBatteryStateCommand(this);
            _getBatteryVoltageStateCommand = new GetBatteryVoltageStateCommand(this);
            _enableBatteryVoltageStateChangeNotifyCommand = new EnableBatteryVoltageStateChangeNotifyCommand(this);
            _batteryVoltageStateChangeNotifyCommand = new BatteryVoltageStateChangeNotifyCommand(this);
            _driveWithHeadingCommand = new DriveWithHeadingCommand(this);
            _resetYawCommand = new ResetYawCommand(this);
            _setRawMotorsCommand = new SetRawMotorsCommand(this);
            _setStabilizationCommand = new SetStabilizationCommand(this);
            _stopWithCustomDecelerationCommand = new StopWithCustomDecelerationCommand(this);
            _driveDistanceAtYawNormalizedCommand = new DriveDistanceAtYawNormalizedCommand(this);
            _driveTimeAtYawNormalizedCommand = new DriveTimeAtYawNormalizedCommand(this);
            _reachedEndDriveToDistanceAsyncCommand = new ReachedEndDriveToDistanceAsyncCommand(this);
            _reachedEndDriveForTimeAsyncCommand = new ReachedEndDriveForTimeAsyncCommand(this);
            _enableGyroMaxNotifyCommand = new EnableGyroMaxNotifyCommand(this);
            _gyroMaxNotifyCommand = new GyroMaxNotifyCommand(this);
            _configureCollisionDetectionCommand = new ConfigureCollisionDetectionCommand(this);
            _collisionDetectedNotifyCommand = new CollisionDetectedNotifyCommand(this);
            _configureStreamingServiceCommand = new ConfigureStreamingServiceCommand(this);
            _startStreamingServiceCommand = new StartStreamingServiceCommand(this);
            _stopStreamingServiceCommand = new StopStreamingServiceCommand(this);
            _clearStreamingServiceCommand = new ClearStreamingServiceCommand(this);
            _streamingServiceDataNotifyCommand = new StreamingServiceDataNotifyCommand(this);
            _getPendingUpdateFlagsCommand = new GetPendingUpdateFlagsCommand(this);
            _setBluetoothNameCommand = new SetBluetoothNameCommand(this);
            _getBluetoothNameCommand = new GetBluetoothNameCommand(this);
            _enableChargerStateChangedNotifyCommand = new EnableChargerStateChangedNotifyCommand(this);
            _chargerStateChangedNotifyCommand = new ChargerStateChangedNotifyCommand(this);
            _getChargerStateCommand = new GetChargerStateCommand(this);
            _magnetometerCalibrateToNorthCommand = new MagnetometerCalibrateToNorthCommand(this);
            _magnetometerNorthYawNotifyCommand = new MagnetometerNorthYawNotifyCommand(this);
            _enableRobotInfraredMessageNotifyCommand = new EnableRobotInfraredMessageNotifyCommand(this);
            _robotToRobotInfraredMessageReceivedNotifyCommand = new RobotToRobotInfraredMessageReceivedNotifyCommand(this);
            _sendInfraredMessageCommand = new SendInfraredMessageCommand(this);
            _getAmbientLightSensorValueCommand = new GetAmbientLightSensorValueCommand(this);
            _setCompressedFramePlayerOneColorCommand = new SetCompressedFramePlayerOneColorCommand(this);
            _setCompressedFramePlayerPixelCommand = new SetCompressedFramePlayerPixelCommand(this);
            _setCompressedFramePlayerSingleCharacterCommand = new SetCompressedFramePlayerSingleCharacterCommand(this);
            _setCompressedFramePlayerTextScrollingCommand = new SetCompressedFramePlayerTextScrollingCommand(this);
            _setCompressedFramePlayerTextScrollingNotifyCommand = new SetCompressedFramePlayerTextScrollingNotifyCommand(this);
            _setCompressedFramePlayerFrameRotationCommand = new SetCompressedFramePlayerFrameRotationCommand(this);
            _playCompressedFramePlayerAnimationCommand = new PlayCompressedFramePlayerAnimationCommand(this);
            _saveCompressedFramePlayerAnimationCommand = new SaveCompressedFramePlayerAnimationCommand(this);
            _saveCompressedFramePlayer64BitFrameCommand = new SaveCompressedFramePlayer64BitFrameCommand(this);
            _compressedFramePlayerAnimationCompleteNotifyCommand = new CompressedFramePlayerAnimationCompleteNotifyCommand(this);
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
            _ledControl = new Controls.v2.LedControl(this);
            _driveControl = new Controls.v2.DriveControl(this);
            _statsControl = new Controls.v2.StatsControl(this);
            _sensorControl = new Controls.v2.StreamingSensorControl(this, false);
            _matrixAnimationControl = new Controls.v2.MatrixAnimationControl(this);
        }

        public event EventHandler<PingResponseEventArgs> PingResponseHandler;
        public void Ping(Byte[] data) => _pingCommand.Ping(data);
        public void Ping(Byte[] data, byte targetId) => _pingCommand.Ping(data, targetId);
        public Task PingAsync(Byte[] data) => _pingCommand.PingAsync(data);
        public Task PingAsync(Byte[] data, byte targetId) => _pingCommand.PingAsync(data, targetId);
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args) => PingResponseHandler?.Invoke(this, args);

        public event EventHandler<GetApiProtocolVersionResponseEventArgs> GetApiProtocolVersionResponseHandler;
        public void GetApiProtocolVersion() => _getApiProtocolVersionCommand.GetApiProtocolVersion();
        public void GetApiProtocolVersion(byte targetId) => _getApiProtocolVersionCommand.GetApiProtocolVersion(targetId);
        public Task GetApiProtocolVersionAsync() => _getApiProtocolVersionCommand.GetApiProtocolVersionAsync();
        public Task GetApiProtocolVersionAsync(byte targetId) => _getApiProtocolVersionCommand.GetApiProtocolVersionAsync(targetId);
        void IOnGetApiProtocolVersionResponse.OnGetApiProtocolVersionResponse(GetApiProtocolVersionResponseEventArgs args) => GetApiProtocolVersionResponseHandler?.Invoke(this, args);

        public event EventHandler<GetMainAppVersionResponseEventArgs> GetMainAppVersionResponseHandler;
        public void GetMainAppVersion() => _getMainAppVersionCommand.GetMainAppVersion();
        public void GetMainAppVersion(byte targetId) => _getMainAppVersionCommand.GetMainAppVersion(targetId);
        public Task GetMainAppVersionAsync() => _getMainAppVersionCommand.GetMainAppVersionAsync();
        public Task GetMainAppVersionAsync(byte targetId) => _getMainAppVersionCommand.GetMainAppVersionAsync(targetId);
        void IOnGetMainAppVersionResponse.OnGetMainAppVersionResponse(GetMainAppVersionResponseEventArgs args) => GetMainAppVersionResponseHandler?.Invoke(this, args);

        public event EventHandler<GetBootloaderVersionResponseEventArgs> GetBootloaderVersionResponseHandler;
        public void GetBootloaderVersion() => _getBootloaderVersionCommand.GetBootloaderVersion();
        public void GetBootloaderVersion(byte targetId) => _getBootloaderVersionCommand.GetBootloaderVersion(targetId);
        public Task GetBootloaderVersionAsync() => _getBootloaderVersionCommand.GetBootloaderVersionAsync();
        public Task GetBootloaderVersionAsync(byte targetId) => _getBootloaderVersionCommand.GetBootloaderVersionAsync(targetId);
        void IOnGetBootloaderVersionResponse.OnGetBootloaderVersionResponse(GetBootloaderVersionResponseEventArgs args) => GetBootloaderVersionResponseHandler?.Invoke(this, args);

        public event EventHandler<GetMacAddressResponseEventArgs> GetMacAddressResponseHandler;
        public void GetMacAddress() => _getMacAddressCommand.GetMacAddress();
        public void GetMacAddress(byte targetId) => _getMacAddressCommand.GetMacAddress(targetId);
        public Task GetMacAddressAsync() => _getMacAddressCommand.GetMacAddressAsync();
        public Task GetMacAddressAsync(byte targetId) => _getMacAddressCommand.GetMacAddressAsync(targetId);
        void IOnGetMacAddressResponse.OnGetMacAddressResponse(GetMacAddressResponseEventArgs args) => GetMacAddressResponseHandler?.Invoke(this, args);

        public event EventHandler<GetStatsIdResponseEventArgs> GetStatsIdResponseHandler;
        public void GetStatsId() => _getStatsIdCommand.GetStatsId();
        public void GetStatsId(byte targetId) => _getStatsIdCommand.GetStatsId(targetId);
        public Task GetStatsIdAsync() => _getStatsIdCommand.GetStatsIdAsync();
        public Task GetStatsIdAsync(byte targetId) => _getStatsIdCommand.GetStatsIdAsync(targetId);
        void IOnGetStatsIdResponse.OnGetStatsIdResponse(GetStatsIdResponseEventArgs args) => GetStatsIdResponseHandler?.Invoke(this, args);

        public event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;
        public void GetSku() => _getSkuCommand.GetSku();
        public void GetSku(byte targetId) => _getSkuCommand.GetSku(targetId);
        public Task GetSkuAsync() => _getSkuCommand.GetSkuAsync();
        public Task GetSkuAsync(byte targetId) => _getSkuCommand.GetSkuAsync(targetId);
        void IOnGetSkuResponse.OnGetSkuResponse(GetSkuResponseEventArgs args) => GetSkuResponseHandler?.Invoke(this, args);

        public event EventHandler<GetUidResponseEventArgs> GetUidResponseHandler;
        public void GetUid() => _getUidCommand.GetUid();
        public void GetUid(byte targetId) => _getUidCommand.GetUid(targetId);
        public Task GetUidAsync() => _getUidCommand.GetUidAsync();
        public Task GetUidAsync(byte targetId) => _getUidCommand.GetUidAsync(targetId);
        void IOnGetUidResponse.OnGetUidResponse(GetUidResponseEventArgs args) => GetUidResponseHandler?.Invoke(this, args);

        public event EventHandler<GetThreeCharacterSkuResponseEventArgs> GetThreeCharacterSkuResponseHandler;
        public void GetThreeCharacterSku() => _getThreeCharacterSkuCommand.GetThreeCharacterSku();
        public void GetThreeCharacterSku(byte targetId) => _getThreeCharacterSkuCommand.GetThreeCharacterSku(targetId);
        public Task GetThreeCharacterSkuAsync() => _getThreeCharacterSkuCommand.GetThreeCharacterSkuAsync();
        public Task GetThreeCharacterSkuAsync(byte targetId) => _getThreeCharacterSkuCommand.GetThreeCharacterSkuAsync(targetId);
        void IOnGetThreeCharacterSkuResponse.OnGetThreeCharacterSkuResponse(GetThreeCharacterSkuResponseEventArgs args) => GetThreeCharacterSkuResponseHandler?.Invoke(this, args);

        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;
        public void Sleep() => _sleepCommand.Sleep();
        public void Sleep(byte targetId) => _sleepCommand.Sleep(targetId);
        public Task SleepAsync() => _sleepCommand.SleepAsync();
        public Task SleepAsync(byte targetId) => _sleepCommand.SleepAsync(targetId);
        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args) => SleepResponseHandler?.Invoke(this, args);

        public event EventHandler<WakeResponseEventArgs> WakeResponseHandler;
        public void Wake() => _wakeCommand.Wake();
        public void Wake(byte targetId) => _wakeCommand.Wake(targetId);
        public Task WakeAsync() => _wakeCommand.WakeAsync();
        public Task WakeAsync(byte targetId) => _wakeCommand.WakeAsync(targetId);
        void IOnWakeResponse.OnWakeResponse(WakeResponseEventArgs args) => WakeResponseHandler?.Invoke(this, args);

        public event EventHandler<EnterDeepSleepResponseEventArgs> EnterDeepSleepResponseHandler;
        public void EnterDeepSleep(byte secondsUntilDeepSleep) => _enterDeepSleepCommand.EnterDeepSleep(secondsUntilDeepSleep);
        public void EnterDeepSleep(byte secondsUntilDeepSleep, byte targetId) => _enterDeepSleepCommand.EnterDeepSleep(secondsUntilDeepSleep, targetId);
        public Task EnterDeepSleepAsync(byte secondsUntilDeepSleep) => _enterDeepSleepCommand.EnterDeepSleepAsync(secondsUntilDeepSleep);
        public Task EnterDeepSleepAsync(byte secondsUntilDeepSleep, byte targetId) => _enterDeepSleepCommand.EnterDeepSleepAsync(secondsUntilDeepSleep, targetId);
        void IOnEnterDeepSleepResponse.OnEnterDeepSleepResponse(EnterDeepSleepResponseEventArgs args) => EnterDeepSleepResponseHandler?.Invoke(this, args);

        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;
        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args) => WillSleepNotifyHandler?.Invoke(this, args);

        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;
        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args) => DidSleepNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetBatteryVoltageResponseEventArgs> GetBatteryVoltageResponseHandler;
        public void GetBatteryVoltage() => _getBatteryVoltageCommand.GetBatteryVoltage();
        public void GetBatteryVoltage(byte targetId) => _getBatteryVoltageCommand.GetBatteryVoltage(targetId);
        public Task GetBatteryVoltageAsync() => _getBatteryVoltageCommand.GetBatteryVoltageAsync();
        public Task GetBatteryVoltageAsync(byte targetId) => _getBatteryVoltageCommand.GetBatteryVoltageAsync(targetId);
        void IOnGetBatteryVoltageResponse.OnGetBatteryVoltageResponse(GetBatteryVoltageResponseEventArgs args) => GetBatteryVoltageResponseHandler?.Invoke(this, args);

        public event EventHandler<GetBatteryPercentageResponseEventArgs> GetBatteryPercentageResponseHandler;
        public void GetBatteryPercentage() => _getBatteryPercentageCommand.GetBatteryPercentage();
        public void GetBatteryPercentage(byte targetId) => _getBatteryPercentageCommand.GetBatteryPercentage(targetId);
        public Task GetBatteryPercentageAsync() => _getBatteryPercentageCommand.GetBatteryPercentageAsync();
        public Task GetBatteryPercentageAsync(byte targetId) => _getBatteryPercentageCommand.GetBatteryPercentageAsync(targetId);
        void IOnGetBatteryPercentageResponse.OnGetBatteryPercentageResponse(GetBatteryPercentageResponseEventArgs args) => GetBatteryPercentageResponseHandler?.Invoke(this, args);

        public event EventHandler<GetBatteryStateResponseEventArgs> GetBatteryStateResponseHandler;
        public void GetBatteryState() => _getBatteryStateCommand.GetBatteryState();
        public void GetBatteryState(byte targetId) => _getBatteryStateCommand.GetBatteryState(targetId);
        public Task GetBatteryStateAsync() => _getBatteryStateCommand.GetBatteryStateAsync();
        public Task GetBatteryStateAsync(byte targetId) => _getBatteryStateCommand.GetBatteryStateAsync(targetId);
        void IOnGetBatteryStateResponse.OnGetBatteryStateResponse(GetBatteryStateResponseEventArgs args) => GetBatteryStateResponseHandler?.Invoke(this, args);

        public event EventHandler<GetBatteryVoltageStateResponseEventArgs> GetBatteryVoltageStateResponseHandler;
        public void GetBatteryVoltageState() => _getBatteryVoltageStateCommand.GetBatteryVoltageState();
        public void GetBatteryVoltageState(byte targetId) => _getBatteryVoltageStateCommand.GetBatteryVoltageState(targetId);
        public Task GetBatteryVoltageStateAsync() => _getBatteryVoltageStateCommand.GetBatteryVoltageStateAsync();
        public Task GetBatteryVoltageStateAsync(byte targetId) => _getBatteryVoltageStateCommand.GetBatteryVoltageStateAsync(targetId);
        void IOnGetBatteryVoltageStateResponse.OnGetBatteryVoltageStateResponse(GetBatteryVoltageStateResponseEventArgs args) => GetBatteryVoltageStateResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableBatteryVoltageStateChangeNotifyResponseEventArgs> EnableBatteryVoltageStateChangeNotifyResponseHandler;
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotify(isEnabled);
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled, byte targetId) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotify(isEnabled, targetId);
        public Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotifyAsync(isEnabled);
        public Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled, byte targetId) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotifyAsync(isEnabled, targetId);
        void IOnEnableBatteryVoltageStateChangeNotifyResponse.OnEnableBatteryVoltageStateChangeNotifyResponse(EnableBatteryVoltageStateChangeNotifyResponseEventArgs args) => EnableBatteryVoltageStateChangeNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<BatteryVoltageStateChangeNotifyEventArgs> BatteryVoltageStateChangeNotifyHandler;
        void IOnBatteryVoltageStateChangeNotify.OnBatteryVoltageStateChangeNotify(BatteryVoltageStateChangeNotifyEventArgs args) => BatteryVoltageStateChangeNotifyHandler?.Invoke(this, args);

        public event EventHandler<DriveWithHeadingResponseEventArgs> DriveWithHeadingResponseHandler;
        public void DriveWithHeading(byte speed, ushort heading, byte flags) => _driveWithHeadingCommand.DriveWithHeading(speed, heading, flags);
        public void DriveWithHeading(byte speed, ushort heading, byte flags, byte targetId) => _driveWithHeadingCommand.DriveWithHeading(speed, heading, flags, targetId);
        public Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags) => _driveWithHeadingCommand.DriveWithHeadingAsync(speed, heading, flags);
        public Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags, byte targetId) => _driveWithHeadingCommand.DriveWithHeadingAsync(speed, heading, flags, targetId);
        void IOnDriveWithHeadingResponse.OnDriveWithHeadingResponse(DriveWithHeadingResponseEventArgs args) => DriveWithHeadingResponseHandler?.Invoke(this, args);

        public event EventHandler<ResetYawResponseEventArgs> ResetYawResponseHandler;
        public void ResetYaw() => _resetYawCommand.ResetYaw();
        public void ResetYaw(byte targetId) => _resetYawCommand.ResetYaw(targetId);
        public Task ResetYawAsync() => _resetYawCommand.ResetYawAsync();
        public Task ResetYawAsync(byte targetId) => _resetYawCommand.ResetYawAsync(targetId);
        void IOnResetYawResponse.OnResetYawResponse(ResetYawResponseEventArgs args) => ResetYawResponseHandler?.Invoke(this, args);

        public event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;
        public void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle) => _setRawMotorsCommand.SetRawMotors(leftMode, leftDutyCycle, rightMode, rightDutyCycle);
        public void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId) => _setRawMotorsCommand.SetRawMotors(leftMode, leftDutyCycle, rightMode, rightDutyCycle, targetId);
        public Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle) => _setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftDutyCycle, rightMode, rightDutyCycle);
        public Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId) => _setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftDutyCycle, rightMode, rightDutyCycle, targetId);
        void IOnSetRawMotorsResponse.OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args) => SetRawMotorsResponseHandler?.Invoke(this, args);

        public event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;
        public void SetStabilization(StabilizationIndexes index) => _setStabilizationCommand.SetStabilization(index);
        public void SetStabilization(StabilizationIndexes index, byte targetId) => _setStabilizationCommand.SetStabilization(index, targetId);
        public Task SetStabilizationAsync(StabilizationIndexes index) => _setStabilizationCommand.SetStabilizationAsync(index);
        public Task SetStabilizationAsync(StabilizationIndexes index, byte targetId) => _setStabilizationCommand.SetStabilizationAsync(index, targetId);
        void IOnSetStabilizationResponse.OnSetStabilizationResponse(SetStabilizationResponseEventArgs args) => SetStabilizationResponseHandler?.Invoke(this, args);

        public event EventHandler<StopWithCustomDecelerationResponseEventArgs> StopWithCustomDecelerationResponseHandler;
        public void StopWithCustomDeceleration(float decelerationRate) => _stopWithCustomDecelerationCommand.StopWithCustomDeceleration(decelerationRate);
        public void StopWithCustomDeceleration(float decelerationRate, byte targetId) => _stopWithCustomDecelerationCommand.StopWithCustomDeceleration(decelerationRate, targetId);
        public Task StopWithCustomDecelerationAsync(float decelerationRate) => _stopWithCustomDecelerationCommand.StopWithCustomDecelerationAsync(decelerationRate);
        public Task StopWithCustomDecelerationAsync(float decelerationRate, byte targetId) => _stopWithCustomDecelerationCommand.StopWithCustomDecelerationAsync(decelerationRate, targetId);
        void IOnStopWithCustomDecelerationResponse.OnStopWithCustomDecelerationResponse(StopWithCustomDecelerationResponseEventArgs args) => StopWithCustomDecelerationResponseHandler?.Invoke(this, args);

        public event EventHandler<DriveDistanceAtYawNormalizedResponseEventArgs> DriveDistanceAtYawNormalizedResponseHandler;
        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalized(yaw, maxVelocityNormalized, distanceMeters);
        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalized(yaw, maxVelocityNormalized, distanceMeters, targetId);
        public Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalizedAsync(yaw, maxVelocityNormalized, distanceMeters);
        public Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId) => _driveDistanceAtYawNormalizedCommand.DriveDistanceAtYawNormalizedAsync(yaw, maxVelocityNormalized, distanceMeters, targetId);
        void IOnDriveDistanceAtYawNormalizedResponse.OnDriveDistanceAtYawNormalizedResponse(DriveDistanceAtYawNormalizedResponseEventArgs args) => DriveDistanceAtYawNormalizedResponseHandler?.Invoke(this, args);

        public event EventHandler<DriveTimeAtYawNormalizedResponseEventArgs> DriveTimeAtYawNormalizedResponseHandler;
        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalized(yaw, maxSpeedNormalized, timeSeconds);
        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalized(yaw, maxSpeedNormalized, timeSeconds, targetId);
        public Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalizedAsync(yaw, maxSpeedNormalized, timeSeconds);
        public Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId) => _driveTimeAtYawNormalizedCommand.DriveTimeAtYawNormalizedAsync(yaw, maxSpeedNormalized, timeSeconds, targetId);
        void IOnDriveTimeAtYawNormalizedResponse.OnDriveTimeAtYawNormalizedResponse(DriveTimeAtYawNormalizedResponseEventArgs args) => DriveTimeAtYawNormalizedResponseHandler?.Invoke(this, args);

        public event EventHandler<ReachedEndDriveToDistanceAsyncEventArgs> ReachedEndDriveToDistanceAsyncHandler;
        void IOnReachedEndDriveToDistanceAsync.OnReachedEndDriveToDistanceAsync(ReachedEndDriveToDistanceAsyncEventArgs args) => ReachedEndDriveToDistanceAsyncHandler?.Invoke(this, args);

        public event EventHandler<ReachedEndDriveForTimeAsyncEventArgs> ReachedEndDriveForTimeAsyncHandler;
        void IOnReachedEndDriveForTimeAsync.OnReachedEndDriveForTimeAsync(ReachedEndDriveForTimeAsyncEventArgs args) => ReachedEndDriveForTimeAsyncHandler?.Invoke(this, args);

        public event EventHandler<EnableGyroMaxNotifyResponseEventArgs> EnableGyroMaxNotifyResponseHandler;
        public void EnableGyroMaxNotify(bool isEnabled) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotify(isEnabled);
        public void EnableGyroMaxNotify(bool isEnabled, byte targetId) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotify(isEnabled, targetId);
        public Task EnableGyroMaxNotifyAsync(bool isEnabled) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotifyAsync(isEnabled);
        public Task EnableGyroMaxNotifyAsync(bool isEnabled, byte targetId) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotifyAsync(isEnabled, targetId);
        void IOnEnableGyroMaxNotifyResponse.OnEnableGyroMaxNotifyResponse(EnableGyroMaxNotifyResponseEventArgs args) => EnableGyroMaxNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;
        void IOnGyroMaxNotify.OnGyroMaxNotify(GyroMaxNotifyEventArgs args) => GyroMaxNotifyHandler?.Invoke(this, args);

        public event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime) => _configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId) => _configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        public Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime) => _configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        public Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId) => _configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        void IOnConfigureCollisionDetectionResponse.OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args) => ConfigureCollisionDetectionResponseHandler?.Invoke(this, args);

        public event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;
        void IOnCollisionDetectedNotify.OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args) => CollisionDetectedNotifyHandler?.Invoke(this, args);

        public event EventHandler<ConfigureStreamingServiceResponseEventArgs> ConfigureStreamingServiceResponseHandler;
        public void ConfigureStreamingService(byte token, byte[] configuration) => _configureStreamingServiceCommand.ConfigureStreamingService(token, configuration);
        public void ConfigureStreamingService(byte token, byte[] configuration, byte targetId) => _configureStreamingServiceCommand.ConfigureStreamingService(token, configuration, targetId);
        public Task ConfigureStreamingServiceAsync(byte token, byte[] configuration) => _configureStreamingServiceCommand.ConfigureStreamingServiceAsync(token, configuration);
        public Task ConfigureStreamingServiceAsync(byte token, byte[] configuration, byte targetId) => _configureStreamingServiceCommand.ConfigureStreamingServiceAsync(token, configuration, targetId);
        void IOnConfigureStreamingServiceResponse.OnConfigureStreamingServiceResponse(ConfigureStreamingServiceResponseEventArgs args) => ConfigureStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<StartStreamingServiceResponseEventArgs> StartStreamingServiceResponseHandler;
        public void StartStreamingService(ushort period) => _startStreamingServiceCommand.StartStreamingService(period);
        public void StartStreamingService(ushort period, byte targetId) => _startStreamingServiceCommand.StartStreamingService(period, targetId);
        public Task StartStreamingServiceAsync(ushort period) => _startStreamingServiceCommand.StartStreamingServiceAsync(period);
        public Task StartStreamingServiceAsync(ushort period, byte targetId) => _startStreamingServiceCommand.StartStreamingServiceAsync(period, targetId);
        void IOnStartStreamingServiceResponse.OnStartStreamingServiceResponse(StartStreamingServiceResponseEventArgs args) => StartStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<StopStreamingServiceResponseEventArgs> StopStreamingServiceResponseHandler;
        public void StopStreamingService() => _stopStreamingServiceCommand.StopStreamingService();
        public void StopStreamingService(byte targetId) => _stopStreamingServiceCommand.StopStreamingService(targetId);
        public Task StopStreamingServiceAsync() => _stopStreamingServiceCommand.StopStreamingServiceAsync();
        public Task StopStreamingServiceAsync(byte targetId) => _stopStreamingServiceCommand.StopStreamingServiceAsync(targetId);
        void IOnStopStreamingServiceResponse.OnStopStreamingServiceResponse(StopStreamingServiceResponseEventArgs args) => StopStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<ClearStreamingServiceResponseEventArgs> ClearStreamingServiceResponseHandler;
        public void ClearStreamingService() => _clearStreamingServiceCommand.ClearStreamingService();
        public void ClearStreamingService(byte targetId) => _clearStreamingServiceCommand.ClearStreamingService(targetId);
        public Task ClearStreamingServiceAsync() => _clearStreamingServiceCommand.ClearStreamingServiceAsync();
        public Task ClearStreamingServiceAsync(byte targetId) => _clearStreamingServiceCommand.ClearStreamingServiceAsync(targetId);
        void IOnClearStreamingServiceResponse.OnClearStreamingServiceResponse(ClearStreamingServiceResponseEventArgs args) => ClearStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<StreamingServiceDataNotifyEventArgs> StreamingServiceDataNotifyHandler;
        void IOnStreamingServiceDataNotify.OnStreamingServiceDataNotify(StreamingServiceDataNotifyEventArgs args) => StreamingServiceDataNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetPendingUpdateFlagsResponseEventArgs> GetPendingUpdateFlagsResponseHandler;
        public void GetPendingUpdateFlags() => _getPendingUpdateFlagsCommand.GetPendingUpdateFlags();
        public void GetPendingUpdateFlags(byte targetId) => _getPendingUpdateFlagsCommand.GetPendingUpdateFlags(targetId);
        public Task GetPendingUpdateFlagsAsync() => _getPendingUpdateFlagsCommand.GetPendingUpdateFlagsAsync();
        public Task GetPendingUpdateFlagsAsync(byte targetId) => _getPendingUpdateFlagsCommand.GetPendingUpdateFlagsAsync(targetId);
        void IOnGetPendingUpdateFlagsResponse.OnGetPendingUpdateFlagsResponse(GetPendingUpdateFlagsResponseEventArgs args) => GetPendingUpdateFlagsResponseHandler?.Invoke(this, args);

        public event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;
        public void SetBluetoothName(string name) => _setBluetoothNameCommand.SetBluetoothName(name);
        public void SetBluetoothName(string name, byte targetId) => _setBluetoothNameCommand.SetBluetoothName(name, targetId);
        public Task SetBluetoothNameAsync(string name) => _setBluetoothNameCommand.SetBluetoothNameAsync(name);
        public Task SetBluetoothNameAsync(string name, byte targetId) => _setBluetoothNameCommand.SetBluetoothNameAsync(name, targetId);
        void IOnSetBluetoothNameResponse.OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args) => SetBluetoothNameResponseHandler?.Invoke(this, args);

        public event EventHandler<GetBluetoothNameResponseEventArgs> GetBluetoothNameResponseHandler;
        public void GetBluetoothName() => _getBluetoothNameCommand.GetBluetoothName();
        public void GetBluetoothName(byte targetId) => _getBluetoothNameCommand.GetBluetoothName(targetId);
        public Task GetBluetoothNameAsync() => _getBluetoothNameCommand.GetBluetoothNameAsync();
        public Task GetBluetoothNameAsync(byte targetId) => _getBluetoothNameCommand.GetBluetoothNameAsync(targetId);
        void IOnGetBluetoothNameResponse.OnGetBluetoothNameResponse(GetBluetoothNameResponseEventArgs args) => GetBluetoothNameResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableChargerStateChangedNotifyResponseEventArgs> EnableChargerStateChangedNotifyResponseHandler;
        public void EnableChargerStateChangedNotify(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled);
        public void EnableChargerStateChangedNotify(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled, targetId);
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled);
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled, targetId);
        void IOnEnableChargerStateChangedNotifyResponse.OnEnableChargerStateChangedNotifyResponse(EnableChargerStateChangedNotifyResponseEventArgs args) => EnableChargerStateChangedNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<ChargerStateChangedNotifyEventArgs> ChargerStateChangedNotifyHandler;
        void IOnChargerStateChangedNotify.OnChargerStateChangedNotify(ChargerStateChangedNotifyEventArgs args) => ChargerStateChangedNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;
        public void GetChargerState() => _getChargerStateCommand.GetChargerState();
        public void GetChargerState(byte targetId) => _getChargerStateCommand.GetChargerState(targetId);
        public Task GetChargerStateAsync() => _getChargerStateCommand.GetChargerStateAsync();
        public Task GetChargerStateAsync(byte targetId) => _getChargerStateCommand.GetChargerStateAsync(targetId);
        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args) => GetChargerStateResponseHandler?.Invoke(this, args);

        public event EventHandler<MagnetometerCalibrateToNorthResponseEventArgs> MagnetometerCalibrateToNorthResponseHandler;
        public void MagnetometerCalibrateToNorth() => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorth();
        public void MagnetometerCalibrateToNorth(byte targetId) => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorth(targetId);
        public Task MagnetometerCalibrateToNorthAsync() => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorthAsync();
        public Task MagnetometerCalibrateToNorthAsync(byte targetId) => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorthAsync(targetId);
        void IOnMagnetometerCalibrateToNorthResponse.OnMagnetometerCalibrateToNorthResponse(MagnetometerCalibrateToNorthResponseEventArgs args) => MagnetometerCalibrateToNorthResponseHandler?.Invoke(this, args);

        public event EventHandler<MagnetometerNorthYawNotifyEventArgs> MagnetometerNorthYawNotifyHandler;
        void IOnMagnetometerNorthYawNotify.OnMagnetometerNorthYawNotify(MagnetometerNorthYawNotifyEventArgs args) => MagnetometerNorthYawNotifyHandler?.Invoke(this, args);

        public event EventHandler<EnableRobotInfraredMessageNotifyResponseEventArgs> EnableRobotInfraredMessageNotifyResponseHandler;
        public void EnableRobotInfraredMessageNotify(bool isEnabled) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotify(isEnabled);
        public void EnableRobotInfraredMessageNotify(bool isEnabled, byte targetId) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotify(isEnabled, targetId);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotifyAsync(isEnabled);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled, byte targetId) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotifyAsync(isEnabled, targetId);
        void IOnEnableRobotInfraredMessageNotifyResponse.OnEnableRobotInfraredMessageNotifyResponse(EnableRobotInfraredMessageNotifyResponseEventArgs args) => EnableRobotInfraredMessageNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<RobotToRobotInfraredMessageReceivedNotifyEventArgs> RobotToRobotInfraredMessageReceivedNotifyHandler;
        void IOnRobotToRobotInfraredMessageReceivedNotify.OnRobotToRobotInfraredMessageReceivedNotify(RobotToRobotInfraredMessageReceivedNotifyEventArgs args) => RobotToRobotInfraredMessageReceivedNotifyHandler?.Invoke(this, args);

        public event EventHandler<SendInfraredMessageResponseEventArgs> SendInfraredMessageResponseHandler;
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => _sendInfraredMessageCommand.SendInfraredMessage(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength);
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _sendInfraredMessageCommand.SendInfraredMessage(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, targetId);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => _sendInfraredMessageCommand.SendInfraredMessageAsync(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _sendInfraredMessageCommand.SendInfraredMessageAsync(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, targetId);
        void IOnSendInfraredMessageResponse.OnSendInfraredMessageResponse(SendInfraredMessageResponseEventArgs args) => SendInfraredMessageResponseHandler?.Invoke(this, args);

        public event EventHandler<GetAmbientLightSensorValueResponseEventArgs> GetAmbientLightSensorValueResponseHandler;
        public void GetAmbientLightSensorValue() => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValue();
        public void GetAmbientLightSensorValue(byte targetId) => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValue(targetId);
        public Task GetAmbientLightSensorValueAsync() => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValueAsync();
        public Task GetAmbientLightSensorValueAsync(byte targetId) => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValueAsync(targetId);
        void IOnGetAmbientLightSensorValueResponse.OnGetAmbientLightSensorValueResponse(GetAmbientLightSensorValueResponseEventArgs args) => GetAmbientLightSensorValueResponseHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerOneColorResponseEventArgs> SetCompressedFramePlayerOneColorResponseHandler;
        public void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColor(red, green, blue);
        public void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColor(red, green, blue, targetId);
        public Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColorAsync(red, green, blue);
        public Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColorAsync(red, green, blue, targetId);
        void IOnSetCompressedFramePlayerOneColorResponse.OnSetCompressedFramePlayerOneColorResponse(SetCompressedFramePlayerOneColorResponseEventArgs args) => SetCompressedFramePlayerOneColorResponseHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerPixelResponseEventArgs> SetCompressedFramePlayerPixelResponseHandler;
        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixel(x, y, red, green, blue);
        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixel(x, y, red, green, blue, targetId);
        public Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixelAsync(x, y, red, green, blue);
        public Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixelAsync(x, y, red, green, blue, targetId);
        void IOnSetCompressedFramePlayerPixelResponse.OnSetCompressedFramePlayerPixelResponse(SetCompressedFramePlayerPixelResponseEventArgs args) => SetCompressedFramePlayerPixelResponseHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerSingleCharacterResponseEventArgs> SetCompressedFramePlayerSingleCharacterResponseHandler;
        public void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacter(red, green, blue, character);
        public void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character, byte targetId) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacter(red, green, blue, character, targetId);
        public Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacterAsync(red, green, blue, character);
        public Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character, byte targetId) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacterAsync(red, green, blue, character, targetId);
        void IOnSetCompressedFramePlayerSingleCharacterResponse.OnSetCompressedFramePlayerSingleCharacterResponse(SetCompressedFramePlayerSingleCharacterResponseEventArgs args) => SetCompressedFramePlayerSingleCharacterResponseHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerTextScrollingResponseEventArgs> SetCompressedFramePlayerTextScrollingResponseHandler;
        public void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrolling(red, green, blue, speed, isLoopEnabled, text);
        public void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrolling(red, green, blue, speed, isLoopEnabled, text, targetId);
        public Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrollingAsync(red, green, blue, speed, isLoopEnabled, text);
        public Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrollingAsync(red, green, blue, speed, isLoopEnabled, text, targetId);
        void IOnSetCompressedFramePlayerTextScrollingResponse.OnSetCompressedFramePlayerTextScrollingResponse(SetCompressedFramePlayerTextScrollingResponseEventArgs args) => SetCompressedFramePlayerTextScrollingResponseHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerTextScrollingNotifyEventArgs> SetCompressedFramePlayerTextScrollingNotifyHandler;
        void IOnSetCompressedFramePlayerTextScrollingNotify.OnSetCompressedFramePlayerTextScrollingNotify(SetCompressedFramePlayerTextScrollingNotifyEventArgs args) => SetCompressedFramePlayerTextScrollingNotifyHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerFrameRotationResponseEventArgs> SetCompressedFramePlayerFrameRotationResponseHandler;
        public void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotation(frameRotation);
        public void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation, byte targetId) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotation(frameRotation, targetId);
        public Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotationAsync(frameRotation);
        public Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation, byte targetId) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotationAsync(frameRotation, targetId);
        void IOnSetCompressedFramePlayerFrameRotationResponse.OnSetCompressedFramePlayerFrameRotationResponse(SetCompressedFramePlayerFrameRotationResponseEventArgs args) => SetCompressedFramePlayerFrameRotationResponseHandler?.Invoke(this, args);

        public event EventHandler<PlayCompressedFramePlayerAnimationResponseEventArgs> PlayCompressedFramePlayerAnimationResponseHandler;
        public void PlayCompressedFramePlayerAnimation(byte animationIndex) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimation(animationIndex);
        public void PlayCompressedFramePlayerAnimation(byte animationIndex, byte targetId) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimation(animationIndex, targetId);
        public Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimationAsync(animationIndex);
        public Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex, byte targetId) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimationAsync(animationIndex, targetId);
        void IOnPlayCompressedFramePlayerAnimationResponse.OnPlayCompressedFramePlayerAnimationResponse(PlayCompressedFramePlayerAnimationResponseEventArgs args) => PlayCompressedFramePlayerAnimationResponseHandler?.Invoke(this, args);

        public event EventHandler<SaveCompressedFramePlayerAnimationResponseEventArgs> SaveCompressedFramePlayerAnimationResponseHandler;
        public void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimation(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes);
        public void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimation(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
        public Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimationAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes);
        public Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimationAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
        void IOnSaveCompressedFramePlayerAnimationResponse.OnSaveCompressedFramePlayerAnimationResponse(SaveCompressedFramePlayerAnimationResponseEventArgs args) => SaveCompressedFramePlayerAnimationResponseHandler?.Invoke(this, args);

        public event EventHandler<SaveCompressedFramePlayer64BitFrameResponseEventArgs> SaveCompressedFramePlayer64BitFrameResponseHandler;
        public void SaveCompressedFramePlayer64BitFrame(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrame(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3);
        public void SaveCompressedFramePlayer64BitFrame(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3 , byte targetId) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrame(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        public Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrameAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3);
        public Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3 , byte targetId) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrameAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        void IOnSaveCompressedFramePlayer64BitFrameResponse.OnSaveCompressedFramePlayer64BitFrameResponse(SaveCompressedFramePlayer64BitFrameResponseEventArgs args) => SaveCompressedFramePlayer64BitFrameResponseHandler?.Invoke(this, args);

        public event EventHandler<CompressedFramePlayerAnimationCompleteNotifyEventArgs> CompressedFramePlayerAnimationCompleteNotifyHandler;
        void IOnCompressedFramePlayerAnimationCompleteNotify.OnCompressedFramePlayerAnimationCompleteNotify(CompressedFramePlayerAnimationCompleteNotifyEventArgs args) => CompressedFramePlayerAnimationCompleteNotifyHandler?.Invoke(this, args);

        public event EventHandler<ConfigureCollisionThresholdResponseEventArgs> ConfigureCollisionThresholdResponseHandler;
        public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue) => _configureCollisionThresholdCommand.ConfigureCollisionThreshold(sensitvitylevel, thresholdvalue);
        public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue, byte targetId) => _configureCollisionThresholdCommand.ConfigureCollisionThreshold(sensitvitylevel, thresholdvalue, targetId);
        public Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue) => _configureCollisionThresholdCommand.ConfigureCollisionThresholdAsync(sensitvitylevel, thresholdvalue);
        public Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue, byte targetId) => _configureCollisionThresholdCommand.ConfigureCollisionThresholdAsync(sensitvitylevel, thresholdvalue, targetId);
        void IOnConfigureCollisionThresholdResponse.OnConfigureCollisionThresholdResponse(ConfigureCollisionThresholdResponseEventArgs args) => ConfigureCollisionThresholdResponseHandler?.Invoke(this, args);

        public event EventHandler<ConfigureSensitivityBasedCollisionDetectionResponseEventArgs> ConfigureSensitivityBasedCollisionDetectionResponseHandler;
        public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetection(sensitivity, deadTime);
        public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetection(sensitivity, deadTime, targetId);
        public Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetectionAsync(sensitivity, deadTime);
        public Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId) => _configureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetectionAsync(sensitivity, deadTime, targetId);
        void IOnConfigureSensitivityBasedCollisionDetectionResponse.OnConfigureSensitivityBasedCollisionDetectionResponse(ConfigureSensitivityBasedCollisionDetectionResponseEventArgs args) => ConfigureSensitivityBasedCollisionDetectionResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs> EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotify(isEnabled);
        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled, byte targetId) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotify(isEnabled, targetId);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotifyAsync(isEnabled);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled, byte targetId) => _enableSensitivityBasedCollisionDetectionNotifyCommand.EnableSensitivityBasedCollisionDetectionNotifyAsync(isEnabled, targetId);
        void IOnEnableSensitivityBasedCollisionDetectionNotifyResponse.OnEnableSensitivityBasedCollisionDetectionNotifyResponse(EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs args) => EnableSensitivityBasedCollisionDetectionNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<SensitivityBasedCollisionDetectedNotifyEventArgs> SensitivityBasedCollisionDetectedNotifyHandler;
        void IOnSensitivityBasedCollisionDetectedNotify.OnSensitivityBasedCollisionDetectedNotify(SensitivityBasedCollisionDetectedNotifyEventArgs args) => SensitivityBasedCollisionDetectedNotifyHandler?.Invoke(this, args);

        public event EventHandler<SetAllLedsWith32BitMaskResponseEventArgs> SetAllLedsWith32BitMaskResponseHandler;
        public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMask(ledGroup, ledBrightnessValues);
        public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMask(ledGroup, ledBrightnessValues, targetId);
        public Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMaskAsync(ledGroup, ledBrightnessValues);
        public Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        void IOnSetAllLedsWith32BitMaskResponse.OnSetAllLedsWith32BitMaskResponse(SetAllLedsWith32BitMaskResponseEventArgs args) => SetAllLedsWith32BitMaskResponseHandler?.Invoke(this, args);

        public event EventHandler<ForceBleDisconnectResponseEventArgs> ForceBleDisconnectResponseHandler;
        public void ForceBleDisconnect() => _forceBleDisconnectCommand.ForceBleDisconnect();
        public void ForceBleDisconnect(byte targetId) => _forceBleDisconnectCommand.ForceBleDisconnect(targetId);
        public Task ForceBleDisconnectAsync() => _forceBleDisconnectCommand.ForceBleDisconnectAsync();
        public Task ForceBleDisconnectAsync(byte targetId) => _forceBleDisconnectCommand.ForceBleDisconnectAsync(targetId);
        void IOnForceBleDisconnectResponse.OnForceBleDisconnectResponse(ForceBleDisconnectResponseEventArgs args) => ForceBleDisconnectResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableAnimationCompleteAsyncsResponseEventArgs> EnableAnimationCompleteAsyncsResponseHandler;
        public void EnableAnimationCompleteAsyncs(bool isEnabled) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncs(isEnabled);
        public void EnableAnimationCompleteAsyncs(bool isEnabled, byte targetId) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncs(isEnabled, targetId);
        public Task EnableAnimationCompleteAsyncsAsync(bool isEnabled) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncsAsync(isEnabled);
        public Task EnableAnimationCompleteAsyncsAsync(bool isEnabled, byte targetId) => _enableAnimationCompleteAsyncsCommand.EnableAnimationCompleteAsyncsAsync(isEnabled, targetId);
        void IOnEnableAnimationCompleteAsyncsResponse.OnEnableAnimationCompleteAsyncsResponse(EnableAnimationCompleteAsyncsResponseEventArgs args) => EnableAnimationCompleteAsyncsResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableDisplayProtectionAsyncsResponseEventArgs> EnableDisplayProtectionAsyncsResponseHandler;
        public void EnableDisplayProtectionAsyncs(bool isEnabled) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncs(isEnabled);
        public void EnableDisplayProtectionAsyncs(bool isEnabled, byte targetId) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncs(isEnabled, targetId);
        public Task EnableDisplayProtectionAsyncsAsync(bool isEnabled) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncsAsync(isEnabled);
        public Task EnableDisplayProtectionAsyncsAsync(bool isEnabled, byte targetId) => _enableDisplayProtectionAsyncsCommand.EnableDisplayProtectionAsyncsAsync(isEnabled, targetId);
        void IOnEnableDisplayProtectionAsyncsResponse.OnEnableDisplayProtectionAsyncsResponse(EnableDisplayProtectionAsyncsResponseEventArgs args) => EnableDisplayProtectionAsyncsResponseHandler?.Invoke(this, args);

        public event EventHandler<GetAnimationCompleteStatusResponseEventArgs> GetAnimationCompleteStatusResponseHandler;
        public void GetAnimationCompleteStatus() => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatus();
        public void GetAnimationCompleteStatus(byte targetId) => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatus(targetId);
        public Task GetAnimationCompleteStatusAsync() => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatusAsync();
        public Task GetAnimationCompleteStatusAsync(byte targetId) => _getAnimationCompleteStatusCommand.GetAnimationCompleteStatusAsync(targetId);
        void IOnGetAnimationCompleteStatusResponse.OnGetAnimationCompleteStatusResponse(GetAnimationCompleteStatusResponseEventArgs args) => GetAnimationCompleteStatusResponseHandler?.Invoke(this, args);

        public event EventHandler<AnimationCompleteAsyncEventArgs> AnimationCompleteAsyncHandler;
        void IOnAnimationCompleteAsync.OnAnimationCompleteAsync(AnimationCompleteAsyncEventArgs args) => AnimationCompleteAsyncHandler?.Invoke(this, args);

        public event EventHandler<DisplayProtectionChangedAsyncEventArgs> DisplayProtectionChangedAsyncHandler;
        void IOnDisplayProtectionChangedAsync.OnDisplayProtectionChangedAsync(DisplayProtectionChangedAsyncEventArgs args) => DisplayProtectionChangedAsyncHandler?.Invoke(this, args);
    }
}
