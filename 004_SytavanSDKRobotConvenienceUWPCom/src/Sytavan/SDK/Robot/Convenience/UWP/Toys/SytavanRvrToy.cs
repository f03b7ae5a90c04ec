using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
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
    internal sealed class SytavanRvrToy : Toy, ISytavanRvrToy, IOnPingResponse, IOnGetApiProtocolVersionResponse, IOnGetMainAppVersionResponse, IOnGetBootloaderVersionResponse, IOnGetMacAddressResponse, IOnGetStatsIdResponse, IOnGetSkuResponse, IOnGetUidResponse, IOnGetThreeCharacterSkuResponse, IOnGetChassisIdResponse, IOnSleepResponse, IOnWakeResponse, IOnEnterDeepSleepResponse, IOnWillSleepNotify, IOnDidSleepNotify, IOnGetBatteryVoltageResponse, IOnGetBatteryPercentageResponse, IOnGetBatteryStateResponse, IOnGetBatteryVoltageStateResponse, IOnEnableBatteryVoltageStateChangeNotifyResponse, IOnBatteryVoltageStateChangeNotify, IOnDriveWithHeadingResponse, IOnResetYawResponse, IOnSetRawMotorsResponse, IOnSetStabilizationResponse, IOnStopWithCustomDecelerationResponse, IOnDriveRcNormalizedResponse, IOnDriveDistanceAtYawNormalizedResponse, IOnDriveTimeAtYawNormalizedResponse, IOnReachedEndDriveToDistanceAsync, IOnReachedEndDriveForTimeAsync, IOnEnableGyroMaxNotifyResponse, IOnGyroMaxNotify, IOnConfigureCollisionDetectionResponse, IOnCollisionDetectedNotify, IOnConfigureStreamingServiceResponse, IOnStartStreamingServiceResponse, IOnStopStreamingServiceResponse, IOnClearStreamingServiceResponse, IOnStreamingServiceDataNotify, IOnGetPendingUpdateFlagsResponse, IOnSetBluetoothNameResponse, IOnGetBluetoothNameResponse, IOnEnableChargerStateChangedNotifyResponse, IOnChargerStateChangedNotify, IOnGetChargerStateResponse, IOnMagnetometerCalibrateToNorthResponse, IOnMagnetometerNorthYawNotify, IOnEnableRobotInfraredMessageNotifyResponse, IOnRobotToRobotInfraredMessageReceivedNotify, IOnSendInfraredMessageResponse, IOnGetAmbientLightSensorValueResponse, IOnConfigureCollisionThresholdResponse, IOnConfigureSensitivityBasedCollisionDetectionResponse, IOnEnableSensitivityBasedCollisionDetectionNotifyResponse, IOnSensitivityBasedCollisionDetectedNotify, IOnSetAllLedsWith32BitMaskResponse, IOnEnableEfuseResponse, IOnEfuseFaultOccurredNotify, IOnGetEfuseFaultStatusResponse, IOnEnableMotorFaultNotifyResponse, IOnMotorFaultNotify, IOnEnableMotorStallNotifyResponse, IOnMotorStallNotify, IOnGetMotorFaultStateResponse, IOnEnableMotorCurrentNotifyResponse, IOnMotorCurrentNotify, IOnEnableMotorThermalProtectionStatusNotifyResponse, IOnMotorThermalProtectionStatusNotify, IOnGetMotorTemperatureResponse, IOnGetMotorThermalProtectionStatusResponse, IOnEnableColorDetectionResponse, IOnEnableColorDetectionNotifyResponse, IOnColorDetectionNotify, IOnGetCurrentDetectedColorReadingResponse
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
        private readonly GetChassisIdCommand _getChassisIdCommand;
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
        private readonly DriveRcNormalizedCommand _driveRcNormalizedCommand;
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
        private readonly Controls.v2.LedControl _ledControl;
        private readonly Controls.v2.DriveControl _driveControl;
        private readonly Controls.v2.StatsControl _statsControl;
        private readonly Controls.v2.StreamingSensorControl _sensorControl;

        public Controls.ILedControl LedControl => _ledControl;
        public Controls.IMultiLedControl MultiLedControl => _ledControl;
        public Controls.IDriveControl DriveControl => _driveControl;
        public Controls.IStatsControl StatsControl => _statsControl;
        public Controls.ISensorControl SensorControl => _sensorControl;

        public override ToyTypes ToyType => ToyTypes.SytavanRvr;

        public SytavanRvrToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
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
            _getChassisIdCommand = new GetChassisIdCommand(this);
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
            _driveRcNormalizedCommand = new DriveRcNormalizedCommand(this);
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
            _ledControl = new Controls.v2.LedControl(this);
            _driveControl = new Controls.v2.DriveControl(this);
            _statsControl = new Controls.v2.StatsControl(this);
            _sensorControl = new Controls.v2.StreamingSensorControl(this, true);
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

        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;
        public void GetChassisId() => _getChassisIdCommand.GetChassisId();
        public void GetChassisId(byte targetId) => _getChassisIdCommand.GetChassisId(targetId);
        public Task GetChassisIdAsync() => _getChassisIdCommand.GetChassisIdAsync();
        public Task GetChassisIdAsync(byte targetId) => _getChassisIdCommand.GetChassisIdAsync(targetId);
        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args) => GetChassisIdResponseHandler?.Invoke(this, args);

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

        public event EventHandler<DriveRcNormalizedResponseEventArgs> DriveRcNormalizedResponseHandler;
        public void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags) => _driveRcNormalizedCommand.DriveRcNormalized(yawAngularVelocity, linearVelocity, flags);
        public void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags, byte targetId) => _driveRcNormalizedCommand.DriveRcNormalized(yawAngularVelocity, linearVelocity, flags, targetId);
        public Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags) => _driveRcNormalizedCommand.DriveRcNormalizedAsync(yawAngularVelocity, linearVelocity, flags);
        public Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags, byte targetId) => _driveRcNormalizedCommand.DriveRcNormalizedAsync(yawAngularVelocity, linearVelocity, flags, targetId);
        void IOnDriveRcNormalizedResponse.OnDriveRcNormalizedResponse(DriveRcNormalizedResponseEventArgs args) => DriveRcNormalizedResponseHandler?.Invoke(this, args);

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

        public event EventHandler<EnableEfuseResponseEventArgs> EnableEfuseResponseHandler;
        public void EnableEfuse(EfuseIds efuseId) => _enableEfuseCommand.EnableEfuse(efuseId);
        public void EnableEfuse(EfuseIds efuseId, byte targetId) => _enableEfuseCommand.EnableEfuse(efuseId, targetId);
        public Task EnableEfuseAsync(EfuseIds efuseId) => _enableEfuseCommand.EnableEfuseAsync(efuseId);
        public Task EnableEfuseAsync(EfuseIds efuseId, byte targetId) => _enableEfuseCommand.EnableEfuseAsync(efuseId, targetId);
        void IOnEnableEfuseResponse.OnEnableEfuseResponse(EnableEfuseResponseEventArgs args) => EnableEfuseResponseHandler?.Invoke(this, args);

        public event EventHandler<EfuseFaultOccurredNotifyEventArgs> EfuseFaultOccurredNotifyHandler;
        void IOnEfuseFaultOccurredNotify.OnEfuseFaultOccurredNotify(EfuseFaultOccurredNotifyEventArgs args) => EfuseFaultOccurredNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetEfuseFaultStatusResponseEventArgs> GetEfuseFaultStatusResponseHandler;
        public void GetEfuseFaultStatus(EfuseIds efuseId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatus(efuseId);
        public void GetEfuseFaultStatus(EfuseIds efuseId, byte targetId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatus(efuseId, targetId);
        public Task GetEfuseFaultStatusAsync(EfuseIds efuseId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatusAsync(efuseId);
        public Task GetEfuseFaultStatusAsync(EfuseIds efuseId, byte targetId) => _getEfuseFaultStatusCommand.GetEfuseFaultStatusAsync(efuseId, targetId);
        void IOnGetEfuseFaultStatusResponse.OnGetEfuseFaultStatusResponse(GetEfuseFaultStatusResponseEventArgs args) => GetEfuseFaultStatusResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorFaultNotifyResponseEventArgs> EnableMotorFaultNotifyResponseHandler;
        public void EnableMotorFaultNotify(bool isEnabled) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotify(isEnabled);
        public void EnableMotorFaultNotify(bool isEnabled, byte targetId) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotify(isEnabled, targetId);
        public Task EnableMotorFaultNotifyAsync(bool isEnabled) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotifyAsync(isEnabled);
        public Task EnableMotorFaultNotifyAsync(bool isEnabled, byte targetId) => _enableMotorFaultNotifyCommand.EnableMotorFaultNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorFaultNotifyResponse.OnEnableMotorFaultNotifyResponse(EnableMotorFaultNotifyResponseEventArgs args) => EnableMotorFaultNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<MotorFaultNotifyEventArgs> MotorFaultNotifyHandler;
        void IOnMotorFaultNotify.OnMotorFaultNotify(MotorFaultNotifyEventArgs args) => MotorFaultNotifyHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorStallNotifyResponseEventArgs> EnableMotorStallNotifyResponseHandler;
        public void EnableMotorStallNotify(bool isEnabled) => _enableMotorStallNotifyCommand.EnableMotorStallNotify(isEnabled);
        public void EnableMotorStallNotify(bool isEnabled, byte targetId) => _enableMotorStallNotifyCommand.EnableMotorStallNotify(isEnabled, targetId);
        public Task EnableMotorStallNotifyAsync(bool isEnabled) => _enableMotorStallNotifyCommand.EnableMotorStallNotifyAsync(isEnabled);
        public Task EnableMotorStallNotifyAsync(bool isEnabled, byte targetId) => _enableMotorStallNotifyCommand.EnableMotorStallNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorStallNotifyResponse.OnEnableMotorStallNotifyResponse(EnableMotorStallNotifyResponseEventArgs args) => EnableMotorStallNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<MotorStallNotifyEventArgs> MotorStallNotifyHandler;
        void IOnMotorStallNotify.OnMotorStallNotify(MotorStallNotifyEventArgs args) => MotorStallNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetMotorFaultStateResponseEventArgs> GetMotorFaultStateResponseHandler;
        public void GetMotorFaultState() => _getMotorFaultStateCommand.GetMotorFaultState();
        public void GetMotorFaultState(byte targetId) => _getMotorFaultStateCommand.GetMotorFaultState(targetId);
        public Task GetMotorFaultStateAsync() => _getMotorFaultStateCommand.GetMotorFaultStateAsync();
        public Task GetMotorFaultStateAsync(byte targetId) => _getMotorFaultStateCommand.GetMotorFaultStateAsync(targetId);
        void IOnGetMotorFaultStateResponse.OnGetMotorFaultStateResponse(GetMotorFaultStateResponseEventArgs args) => GetMotorFaultStateResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorCurrentNotifyResponseEventArgs> EnableMotorCurrentNotifyResponseHandler;
        public void EnableMotorCurrentNotify(bool isEnabled) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotify(isEnabled);
        public void EnableMotorCurrentNotify(bool isEnabled, byte targetId) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotify(isEnabled, targetId);
        public Task EnableMotorCurrentNotifyAsync(bool isEnabled) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotifyAsync(isEnabled);
        public Task EnableMotorCurrentNotifyAsync(bool isEnabled, byte targetId) => _enableMotorCurrentNotifyCommand.EnableMotorCurrentNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorCurrentNotifyResponse.OnEnableMotorCurrentNotifyResponse(EnableMotorCurrentNotifyResponseEventArgs args) => EnableMotorCurrentNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<MotorCurrentNotifyEventArgs> MotorCurrentNotifyHandler;
        void IOnMotorCurrentNotify.OnMotorCurrentNotify(MotorCurrentNotifyEventArgs args) => MotorCurrentNotifyHandler?.Invoke(this, args);

        public event EventHandler<EnableMotorThermalProtectionStatusNotifyResponseEventArgs> EnableMotorThermalProtectionStatusNotifyResponseHandler;
        public void EnableMotorThermalProtectionStatusNotify(bool isEnabled) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotify(isEnabled);
        public void EnableMotorThermalProtectionStatusNotify(bool isEnabled, byte targetId) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotify(isEnabled, targetId);
        public Task EnableMotorThermalProtectionStatusNotifyAsync(bool isEnabled) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotifyAsync(isEnabled);
        public Task EnableMotorThermalProtectionStatusNotifyAsync(bool isEnabled, byte targetId) => _enableMotorThermalProtectionStatusNotifyCommand.EnableMotorThermalProtectionStatusNotifyAsync(isEnabled, targetId);
        void IOnEnableMotorThermalProtectionStatusNotifyResponse.OnEnableMotorThermalProtectionStatusNotifyResponse(EnableMotorThermalProtectionStatusNotifyResponseEventArgs args) => EnableMotorThermalProtectionStatusNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<MotorThermalProtectionStatusNotifyEventArgs> MotorThermalProtectionStatusNotifyHandler;
        void IOnMotorThermalProtectionStatusNotify.OnMotorThermalProtectionStatusNotify(MotorThermalProtectionStatusNotifyEventArgs args) => MotorThermalProtectionStatusNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetMotorTemperatureResponseEventArgs> GetMotorTemperatureResponseHandler;
        public void GetMotorTemperature(MotorIndexes motorIndex) => _getMotorTemperatureCommand.GetMotorTemperature(motorIndex);
        public void GetMotorTemperature(MotorIndexes motorIndex, byte targetId) => _getMotorTemperatureCommand.GetMotorTemperature(motorIndex, targetId);
        public Task GetMotorTemperatureAsync(MotorIndexes motorIndex) => _getMotorTemperatureCommand.GetMotorTemperatureAsync(motorIndex);
        public Task GetMotorTemperatureAsync(MotorIndexes motorIndex, byte targetId) => _getMotorTemperatureCommand.GetMotorTemperatureAsync(motorIndex, targetId);
        void IOnGetMotorTemperatureResponse.OnGetMotorTemperatureResponse(GetMotorTemperatureResponseEventArgs args) => GetMotorTemperatureResponseHandler?.Invoke(this, args);

        public event EventHandler<GetMotorThermalProtectionStatusResponseEventArgs> GetMotorThermalProtectionStatusResponseHandler;
        public void GetMotorThermalProtectionStatus() => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatus();
        public void GetMotorThermalProtectionStatus(byte targetId) => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatus(targetId);
        public Task GetMotorThermalProtectionStatusAsync() => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatusAsync();
        public Task GetMotorThermalProtectionStatusAsync(byte targetId) => _getMotorThermalProtectionStatusCommand.GetMotorThermalProtectionStatusAsync(targetId);
        void IOnGetMotorThermalProtectionStatusResponse.OnGetMotorThermalProtectionStatusResponse(GetMotorThermalProtectionStatusResponseEventArgs args) => GetMotorThermalProtectionStatusResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableColorDetectionResponseEventArgs> EnableColorDetectionResponseHandler;
        public void EnableColorDetection(bool isEnabled) => _enableColorDetectionCommand.EnableColorDetection(isEnabled);
        public void EnableColorDetection(bool isEnabled, byte targetId) => _enableColorDetectionCommand.EnableColorDetection(isEnabled, targetId);
        public Task EnableColorDetectionAsync(bool isEnabled) => _enableColorDetectionCommand.EnableColorDetectionAsync(isEnabled);
        public Task EnableColorDetectionAsync(bool isEnabled, byte targetId) => _enableColorDetectionCommand.EnableColorDetectionAsync(isEnabled, targetId);
        void IOnEnableColorDetectionResponse.OnEnableColorDetectionResponse(EnableColorDetectionResponseEventArgs args) => EnableColorDetectionResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableColorDetectionNotifyResponseEventArgs> EnableColorDetectionNotifyResponseHandler;
        public void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotify(isEnabled, interval, minimumConfidenceThreshold);
        public void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotify(isEnabled, interval, minimumConfidenceThreshold, targetId);
        public Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotifyAsync(isEnabled, interval, minimumConfidenceThreshold);
        public Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId) => _enableColorDetectionNotifyCommand.EnableColorDetectionNotifyAsync(isEnabled, interval, minimumConfidenceThreshold, targetId);
        void IOnEnableColorDetectionNotifyResponse.OnEnableColorDetectionNotifyResponse(EnableColorDetectionNotifyResponseEventArgs args) => EnableColorDetectionNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<ColorDetectionNotifyEventArgs> ColorDetectionNotifyHandler;
        void IOnColorDetectionNotify.OnColorDetectionNotify(ColorDetectionNotifyEventArgs args) => ColorDetectionNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetCurrentDetectedColorReadingResponseEventArgs> GetCurrentDetectedColorReadingResponseHandler;
        public void GetCurrentDetectedColorReading() => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReading();
        public void GetCurrentDetectedColorReading(byte targetId) => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReading(targetId);
        public Task GetCurrentDetectedColorReadingAsync() => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReadingAsync();
        public Task GetCurrentDetectedColorReadingAsync(byte targetId) => _getCurrentDetectedColorReadingCommand.GetCurrentDetectedColorReadingAsync(targetId);
        void IOnGetCurrentDetectedColorReadingResponse.OnGetCurrentDetectedColorReadingResponse(GetCurrentDetectedColorReadingResponseEventArgs args) => GetCurrentDetectedColorReadingResponseHandler?.Invoke(this, args);
    }
}
