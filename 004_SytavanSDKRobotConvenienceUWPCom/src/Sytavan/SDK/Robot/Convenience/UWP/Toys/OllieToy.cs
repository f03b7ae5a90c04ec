using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Async;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Bootloader;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Controls.v1;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using RawMotorModes = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.RawMotorModes;
using StatsControl = Sytavan.SDK.Robot.Convenience.UWP.Controls.v1.StatsControl;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Sealed wrapper for one toy type. Each command is exposed as a blocking call and an awaitable
    /// call. Each response or notification is forwarded through its own event, with this toy as the
    /// sender.
    /// </summary>
    sealed class OllieToy : Toy, IOllieToy,
        IOnBatteryStateChangedNotify, IOnBeginReflashResponse, IOnBoostResponse, IOnCollisionDetectedNotify, IOnConfigureCollisionDetectionResponse, IOnConfigureLocatorResponse, IOnDidSleepNotify, IOnEnableBatteryStateChangedNotifyResponse, IOnGetBluetoothInfoResponse, IOnGetChargerStateResponse, IOnGetChassisIdResponse, IOnGetPersistentOptionsResponse, IOnGetPowerStateResponse, IOnGetSkuResponse, IOnGetTemperatureResponse, IOnGetTemporaryOptionsResponse, IOnGetVersionsResponse, IOnGyroMaxNotify, IOnHereIsPageResponse, IOnJumpToBootloaderResponse, IOnJumpToMainResponse, IOnPingResponse, IOnRollResponse, IOnSelfLevelResponse, IOnSensorStreamingDataNotify, IOnSetBackLedBrightnessResponse, IOnSetBluetoothNameResponse, IOnSetDataStreamingResponse, IOnSetHeadingResponse, IOnSetInactivityTimeoutResponse, IOnSetMainLedResponse, IOnSetMotionTimeoutResponse, IOnSetPersistentOptionsResponse, IOnSetRawMotorsResponse, IOnSetRotationRateResponse, IOnSetStabilizationResponse, IOnSetTemporaryOptionsResponse, IOnSleepResponse, IOnWillSleepNotify
    {
        readonly PingCommand _pingCommand;
        readonly GetVersionsCommand _getVersionsCommand;
        readonly SetBluetoothNameCommand _setBluetoothNameCommand;
        readonly GetBluetoothInfoCommand _getBluetoothInfoCommand;
        readonly GetPowerStateCommand _getPowerStateCommand;
        readonly EnableBatteryStateChangedNotifyCommand _enableBatteryStateChangedNotifyCommand;
        readonly SleepCommand _sleepCommand;
        readonly SetInactivityTimeoutCommand _setInactivityTimeoutCommand;
        readonly GetChargerStateCommand _getChargerStateCommand;
        readonly JumpToBootloaderCommand _jumpToBootloaderCommand;
        readonly BeginReflashCommand _beginReflashCommand;
        readonly HereIsPageCommand _hereIsPageCommand;
        readonly JumpToMainCommand _jumpToMainCommand;
        readonly SetHeadingCommand _setHeadingCommand;
        readonly SetStabilizationCommand _setStabilizationCommand;
        readonly SetRotationRateCommand _setRotationRateCommand;
        readonly GetChassisIdCommand _getChassisIdCommand;
        readonly SelfLevelCommand _selfLevelCommand;
        readonly SetDataStreamingCommand _setDataStreamingCommand;
        readonly ConfigureCollisionDetectionCommand _configureCollisionDetectionCommand;
        readonly ConfigureLocatorCommand _configureLocatorCommand;
        readonly GetTemperatureCommand _getTemperatureCommand;
        readonly SetMainLedCommand _setMainLedCommand;
        readonly SetBackLedBrightnessCommand _setBackLedBrightnessCommand;
        readonly RollCommand _rollCommand;
        readonly BoostCommand _boostCommand;
        readonly SetRawMotorsCommand _setRawMotorsCommand;
        readonly SetMotionTimeoutCommand _setMotionTimeoutCommand;
        readonly SetPersistentOptionsCommand _setPersistentOptionsCommand;
        readonly GetPersistentOptionsCommand _getPersistentOptionsCommand;
        readonly SetTemporaryOptionsCommand _setTemporaryOptionsCommand;
        readonly GetTemporaryOptionsCommand _getTemporaryOptionsCommand;
        readonly GetSkuCommand _getSkuCommand;
        readonly BatteryStateChangedNotifyCommand _batteryStateChangedNotifyCommand;
        readonly SensorStreamingDataNotifyCommand _sensorStreamingDataNotifyCommand;
        readonly WillSleepNotifyCommand _willSleepNotifyCommand;
        readonly CollisionDetectedNotifyCommand _collisionDetectedNotifyCommand;
        readonly GyroMaxNotifyCommand _gyroMaxNotifyCommand;
        readonly DidSleepNotifyCommand _didSleepNotifyCommand;
        readonly LedControl _ledControl;
        readonly DriveControl _driveControl;
        readonly StatsControl _statsControl;
        readonly SensorControl _sensorControl;

        /// <summary>
        /// These properties return the same instances created in the constructor, typed through
        /// their interfaces.
        /// </summary>
        public ILedControl LedControl => _ledControl;

        public IDriveControl DriveControl => _driveControl;

        public IStatsControl StatsControl => _statsControl;

        public ISensorControl SensorControl => _sensorControl;

        public override ToyTypes ToyType => ToyTypes.Ollie;

        /// <summary>
        /// Every command and the LED, drive and stats controls receive this toy, before the sensor
        /// groups are built.
        /// </summary>
        public OllieToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            _pingCommand = new PingCommand(this);
            _getVersionsCommand = new GetVersionsCommand(this);
            _setBluetoothNameCommand = new SetBluetoothNameCommand(this);
            _getBluetoothInfoCommand = new GetBluetoothInfoCommand(this);
            _getPowerStateCommand = new GetPowerStateCommand(this);
            _enableBatteryStateChangedNotifyCommand = new EnableBatteryStateChangedNotifyCommand(this);
            _sleepCommand = new SleepCommand(this);
            _setInactivityTimeoutCommand = new SetInactivityTimeoutCommand(this);
            _getChargerStateCommand = new GetChargerStateCommand(this);
            _jumpToBootloaderCommand = new JumpToBootloaderCommand(this);
            _beginReflashCommand = new BeginReflashCommand(this);
            _hereIsPageCommand = new HereIsPageCommand(this);
            _jumpToMainCommand = new JumpToMainCommand(this);
            _setHeadingCommand = new SetHeadingCommand(this);
            _setStabilizationCommand = new SetStabilizationCommand(this);
            _setRotationRateCommand = new SetRotationRateCommand(this);
            _getChassisIdCommand = new GetChassisIdCommand(this);
            _selfLevelCommand = new SelfLevelCommand(this);
            _setDataStreamingCommand = new SetDataStreamingCommand(this);
            _configureCollisionDetectionCommand = new ConfigureCollisionDetectionCommand(this);
            _configureLocatorCommand = new ConfigureLocatorCommand(this);
            _getTemperatureCommand = new GetTemperatureCommand(this);
            _setMainLedCommand = new SetMainLedCommand(this);
            _setBackLedBrightnessCommand = new SetBackLedBrightnessCommand(this);
            _rollCommand = new RollCommand(this);
            _boostCommand = new BoostCommand(this);
            _setRawMotorsCommand = new SetRawMotorsCommand(this);
            _setMotionTimeoutCommand = new SetMotionTimeoutCommand(this);
            _setPersistentOptionsCommand = new SetPersistentOptionsCommand(this);
            _getPersistentOptionsCommand = new GetPersistentOptionsCommand(this);
            _setTemporaryOptionsCommand = new SetTemporaryOptionsCommand(this);
            _getTemporaryOptionsCommand = new GetTemporaryOptionsCommand(this);
            _getSkuCommand = new GetSkuCommand(this);
            _batteryStateChangedNotifyCommand = new BatteryStateChangedNotifyCommand(this);
            _sensorStreamingDataNotifyCommand = new SensorStreamingDataNotifyCommand(this);
            _willSleepNotifyCommand = new WillSleepNotifyCommand(this);
            _collisionDetectedNotifyCommand = new CollisionDetectedNotifyCommand(this);
            _gyroMaxNotifyCommand = new GyroMaxNotifyCommand(this);
            _didSleepNotifyCommand = new DidSleepNotifyCommand(this);
            _ledControl = new LedControl(this);
            _driveControl = new DriveControl(this);
            _statsControl = new StatsControl(this);

            // Each group pairs a name and a number (1 or 2) with a list of sensors. Within the
            // groups sharing the same number, every sensor mask is a distinct single bit, so two
            // sensors never share a bit.
            var sensorGroups = new System.Collections.Generic.List<SensorGroup>();
            var attitude = new System.Collections.Generic.List<Sensor>();
            // Each list is handed to its group before any sensors are appended to it. Sensors are
            // then added in descending mask order: pitch 0x40000, roll 0x20000, yaw 0x10000.
            var attitudeGroup = new SensorGroup("attitude", 1, attitude);
            sensorGroups.Add(attitudeGroup);

            // A null expression means no conversion expression is given for this sensor.
            var pitch = new Sensor(0x40000, "pitch", null);
            attitude.Add(pitch);

            var roll = new Sensor(0x20000, "roll", null);
            attitude.Add(roll);

            var yaw = new Sensor(0x10000, "yaw", null);
            attitude.Add(yaw);

            var accelerometer = new System.Collections.Generic.List<Sensor>();
            var accelerometerGroup = new SensorGroup("accelerometer", 1, accelerometer);
            sensorGroups.Add(accelerometerGroup);

            // The expression divides the raw value by 4096. For example, a raw 4096 gives 1.0, and
            // a raw -2048 gives -0.5.
            var accelerometerX = new Sensor(0x8000, "x", @"@var / 4096.0");
            accelerometer.Add(accelerometerX);

            var accelerometerY = new Sensor(0x4000, "y", @"@var / 4096.0");
            accelerometer.Add(accelerometerY);

            var accelerometerZ = new Sensor(0x2000, "z", @"@var / 4096.0");
            accelerometer.Add(accelerometerZ);

            var gyroscope = new System.Collections.Generic.List<Sensor>();
            var gyroscopeGroup = new SensorGroup("gyroscope", 1, gyroscope);
            sensorGroups.Add(gyroscopeGroup);

            // The expression scales the raw value by 0.1. For example, a raw 250 gives 25.0.
            var gyroscopeX = new Sensor(0x1000, "x", @"@var * 0.1");
            gyroscope.Add(gyroscopeX);

            var gyroscopeY = new Sensor(0x800, "y", @"@var * 0.1");
            gyroscope.Add(gyroscopeY);

            var gyroscopeZ = new Sensor(0x400, "z", @"@var * 0.1");
            gyroscope.Add(gyroscopeZ);

            var backEmf = new System.Collections.Generic.List<Sensor>();
            var backEmfGroup = new SensorGroup("backEmf", 1, backEmf);
            sensorGroups.Add(backEmfGroup);

            // The back EMF group uses the low bits 0x40 and 0x20. These do not overlap with any
            // other mask among the groups numbered 1.
            var backEmfLeft = new Sensor(0x40, "left", null);
            backEmf.Add(backEmfLeft);

            var backEmfRight = new Sensor(0x20, "right", null);
            backEmf.Add(backEmfRight);

            var quaternion = new System.Collections.Generic.List<Sensor>();
            // The groups numbered 2 use the upper bits, from 0x80000000 down to 0x400000. Their
            // masks do not collide with each other.
            var quaternionGroup = new SensorGroup("quaternion", 2, quaternion);
            sensorGroups.Add(quaternionGroup);

            // The expression divides the raw value by 10000. For example, a raw 10000 gives 1.0,
            // and a raw 7071 gives 0.7071.
            var quaternionX = new Sensor(0x80000000, "x", @"@var / 10000.0");
            quaternion.Add(quaternionX);

            var quaternionY = new Sensor(0x40000000, "y", @"@var / 10000.0");
            quaternion.Add(quaternionY);

            var quaternionZ = new Sensor(0x20000000, "z", @"@var / 10000.0");
            quaternion.Add(quaternionZ);

            var quaternionW = new Sensor(0x10000000, "w", @"@var / 10000.0");
            quaternion.Add(quaternionW);

            var locator = new System.Collections.Generic.List<Sensor>();
            var locatorGroup = new SensorGroup("locator", 2, locator);
            sensorGroups.Add(locatorGroup);

            var locatorX = new Sensor(0x8000000, "x", null);
            locator.Add(locatorX);

            var locatorY = new Sensor(0x4000000, "y", null);
            locator.Add(locatorY);

            var accelOne = new System.Collections.Generic.List<Sensor>();
            // Here the group and its single sensor share the name "accelOne".
            var accelOneGroup = new SensorGroup("accelOne", 2, accelOne);
            sensorGroups.Add(accelOneGroup);

            var accelOneSensor = new Sensor(0x2000000, "accelOne", null);
            accelOne.Add(accelOneSensor);

            var velocity = new System.Collections.Generic.List<Sensor>();
            var velocityGroup = new SensorGroup("velocity", 2, velocity);
            sensorGroups.Add(velocityGroup);

            // The velocity components use the same 0.1 scale as the gyroscope. For example, a raw
            // -30 gives -3.0.
            var velocityX = new Sensor(0x1000000, "x", @"@var * 0.1");
            velocity.Add(velocityX);

            var velocityY = new Sensor(0x800000, "y", @"@var * 0.1");
            velocity.Add(velocityY);

            var speed = new System.Collections.Generic.List<Sensor>();
            var speedGroup = new SensorGroup("speed", 2, speed);
            sensorGroups.Add(speedGroup);

            // This is the last sensor, at 0x400000. A new sensor in a group numbered 2 needs a bit
            // not already used above.
            var speedSensor = new Sensor(0x400000, "speed", null);
            speed.Add(speedSensor);

            // The sensor control is built only after every group and sensor has been added. It is
            // the last field the constructor assigns.
            _sensorControl =
                new SensorControl(
                    this,
                    sensorGroups);
        }

        #region Core

        public event EventHandler<PingResponseEventArgs> PingResponseHandler;

        /// <summary>
        /// Ping is a command returns an empty Ping Response packet to synchronize asynchronous event processing.
        /// </summary>
        public void Ping()
        {
            _pingCommand.Ping();
        }

        /// <summary>
        /// Ping is a command returns an empty Ping Response packet to synchronize asynchronous event processing.
        /// </summary>
        public async Task PingAsync()
        {
            // Exceptions from the command's task surface to the caller through await. Every
            // ...Async method below follows this same pattern.
            await _pingCommand.PingAsync();
        }

        /// <summary>
        /// This is an explicit interface member, so it can only be reached through the interface,
        /// not through the class's public surface. When no handler is subscribed, the response is
        /// dropped without any error. Every On... member below follows this same pattern.
        /// </summary>
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args)
        {
            if (this.PingResponseHandler == null)
                return;

            this.PingResponseHandler(this, args);
        }

        public event EventHandler<GetVersionsResponseEventArgs> GetVersionsResponseHandler;

        /// <summary>
        /// Gets the Versions for on onboard chips.
        /// </summary>
        /// <remarks>Any other bit in the bitflags variable should be ignored</remarks>
        public void GetVersions()
        {
            _getVersionsCommand.GetVersions();
        }

        /// <summary>
        /// Gets the Versions for on onboard chips.
        /// </summary>
        /// <remarks>Any other bit in the bitflags variable should be ignored</remarks>
        public async Task GetVersionsAsync()
        {
            await _getVersionsCommand.GetVersionsAsync();
        }

        void IOnGetVersionsResponse.OnGetVersionsResponse(GetVersionsResponseEventArgs args)
        {
            if (this.GetVersionsResponseHandler == null)
                return;

            this.GetVersionsResponseHandler(this, args);
        }

        public event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;

        /// <summary>
        /// Set Bluetooth's advertising name. The change will not take effect until the next power cycle, so the app should prompt the user to power cycle the robot.
        /// </summary>
        /// <param name="name">Advertising name</param>
        public void SetBluetoothName(string name)
        {
            _setBluetoothNameCommand.SetBluetoothName(name);
        }

        /// <summary>
        /// Set Bluetooth's advertising name. The change will not take effect until the next power cycle, so the app should prompt the user to power cycle the robot.
        /// </summary>
        /// <param name="name">Advertising name</param>
        public async Task SetBluetoothNameAsync(string name)
        {
            await _setBluetoothNameCommand.SetBluetoothNameAsync(name);
        }

        void IOnSetBluetoothNameResponse.OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args)
        {
            if (this.SetBluetoothNameResponseHandler == null)
                return;

            this.SetBluetoothNameResponseHandler(this, args);
        }

        public event EventHandler<GetBluetoothInfoResponseEventArgs> GetBluetoothInfoResponseHandler;

        /// <summary>
        /// Read Bluetooth Information strings.
        /// </summary>
        public void GetBluetoothInfo()
        {
            _getBluetoothInfoCommand.GetBluetoothInfo();
        }

        /// <summary>
        /// Read Bluetooth Information strings.
        /// </summary>
        public async Task GetBluetoothInfoAsync()
        {
            await _getBluetoothInfoCommand.GetBluetoothInfoAsync();
        }

        void IOnGetBluetoothInfoResponse.OnGetBluetoothInfoResponse(GetBluetoothInfoResponseEventArgs args)
        {
            if (this.GetBluetoothInfoResponseHandler == null)
                return;

            this.GetBluetoothInfoResponseHandler(this, args);
        }

        public event EventHandler<GetPowerStateResponseEventArgs> GetPowerStateResponseHandler;

        /// <summary>
        /// Reads the power state (0x01). Response only comes from the target if not asleep.
        /// </summary>
        public void GetPowerState()
        {
            _getPowerStateCommand.GetPowerState();
        }

        /// <summary>
        /// Reads the power state (0x01). Response only comes from the target if not asleep.
        /// </summary>
        public async Task GetPowerStateAsync()
        {
            await _getPowerStateCommand.GetPowerStateAsync();
        }

        void IOnGetPowerStateResponse.OnGetPowerStateResponse(GetPowerStateResponseEventArgs args)
        {
            if (this.GetPowerStateResponseHandler == null)
                return;

            this.GetPowerStateResponseHandler(this, args);
        }

        public event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;

        /// <summary>
        /// Enables or disables Power State change notifications (0 is off, 1 is on).
        /// </summary>
        /// <param name="isEnabled">Enable or Disable notifictions.</param>
        public void EnableBatteryStateChangedNotify(bool isEnabled)
        {
            _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled);
        }

        /// <summary>
        /// Enables or disables Power State change notifications (0 is off, 1 is on).
        /// </summary>
        /// <param name="isEnabled">Enable or Disable notifictions.</param>
        public async Task EnableBatteryStateChangedNotifyAsync(bool isEnabled)
        {
            await _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled);
        }

        void IOnEnableBatteryStateChangedNotifyResponse.OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args)
        {
            if (this.EnableBatteryStateChangedNotifyResponseHandler == null)
                return;

            this.EnableBatteryStateChangedNotifyResponseHandler(this, args);
        }

        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;

        /// <summary>
        /// Put the robot to sleep immediately.
        /// </summary>
        public void Sleep(IntervalOptions interval)
        {
            // The interval is passed unchanged to the command.
            _sleepCommand.Sleep(interval);
        }

        /// <summary>
        /// Put the robot to sleep immediately.
        /// </summary>
        public async Task SleepAsync(IntervalOptions interval)
        {
            await _sleepCommand.SleepAsync(interval);
        }

        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args)
        {
            if (this.SleepResponseHandler == null)
                return;

            this.SleepResponseHandler(this, args);
        }

        public event EventHandler<SetInactivityTimeoutResponseEventArgs> SetInactivityTimeoutResponseHandler;

        /// <summary>
        /// Set time delay before the robot automaticallt goes to sleep due to inactivity.
        /// </summary>
        /// <param name="timeout">Inactivity Timeout in seconds.</param>
        /// <remarks>Defaults to 600 seconds. Values below 60 seconds are strongly discouraged! This command is macro resistant.</remarks>
        public void SetInactivityTimeout(ushort timeout)
        {
            // The timeout is a ushort, so values run from 0 to 65535 seconds. No range check is
            // done here.
            _setInactivityTimeoutCommand.SetInactivityTimeout(timeout);
        }

        /// <summary>
        /// Set time delay before the robot automaticallt goes to sleep due to inactivity.
        /// </summary>
        /// <param name="timeout">Inactivity Timeout in seconds.</param>
        /// <remarks>Defaults to 600 seconds. Values below 60 seconds are strongly discouraged! This command is macro resistant.</remarks>
        public async Task SetInactivityTimeoutAsync(ushort timeout)
        {
            await _setInactivityTimeoutCommand.SetInactivityTimeoutAsync(timeout);
        }

        void IOnSetInactivityTimeoutResponse.OnSetInactivityTimeoutResponse(SetInactivityTimeoutResponseEventArgs args)
        {
            if (this.SetInactivityTimeoutResponseHandler == null)
                return;

            this.SetInactivityTimeoutResponseHandler(this, args);
        }

        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;

        /// <summary>
        /// Requests state of charger port via response.
        /// </summary>
        public void GetChargerState()
        {
            _getChargerStateCommand.GetChargerState();
        }

        /// <summary>
        /// Requests state of charger port via response.
        /// </summary>
        public async Task GetChargerStateAsync()
        {
            await _getChargerStateCommand.GetChargerStateAsync();
        }

        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args)
        {
            if (this.GetChargerStateResponseHandler == null)
                return;

            this.GetChargerStateResponseHandler(this, args);
        }

        public event EventHandler<JumpToBootloaderResponseEventArgs> JumpToBootloaderResponseHandler;

        /// <summary>
        /// Jumps from normal running app to the flash loader enabling the app to be upgraded over the air or debugged.
        /// </summary>
        public void JumpToBootloader()
        {
            _jumpToBootloaderCommand.JumpToBootloader();
        }

        /// <summary>
        /// Jumps from normal running app to the flash loader enabling the app to be upgraded over the air or debugged.
        /// </summary>
        public async Task JumpToBootloaderAsync()
        {
            await _jumpToBootloaderCommand.JumpToBootloaderAsync();
        }

        void IOnJumpToBootloaderResponse.OnJumpToBootloaderResponse(JumpToBootloaderResponseEventArgs args)
        {
            if (this.JumpToBootloaderResponseHandler == null)
                return;

            this.JumpToBootloaderResponseHandler(this, args);
        }

        #endregion

        #region Bootloader

        public event EventHandler<BeginReflashResponseEventArgs> BeginReflashResponseHandler;

        /// <summary>
        /// Start a firmware update.
        /// </summary>
        public void BeginReflash()
        {
            _beginReflashCommand.BeginReflash();
        }

        /// <summary>
        /// Start a firmware update.
        /// </summary>
        public async Task BeginReflashAsync()
        {
            await _beginReflashCommand.BeginReflashAsync();
        }

        void IOnBeginReflashResponse.OnBeginReflashResponse(BeginReflashResponseEventArgs args)
        {
            if (this.BeginReflashResponseHandler == null)
                return;

            this.BeginReflashResponseHandler(this, args);
        }

        public event EventHandler<HereIsPageResponseEventArgs> HereIsPageResponseHandler;

        public void HereIsPage(byte[] data)
        {
            // The page bytes are forwarded as given; this method neither checks nor copies them.
            _hereIsPageCommand.HereIsPage(data);
        }

        public async Task HereIsPageAsync(byte[] data)
        {
            await _hereIsPageCommand.HereIsPageAsync(data);
        }

        void IOnHereIsPageResponse.OnHereIsPageResponse(HereIsPageResponseEventArgs args)
        {
            if (this.HereIsPageResponseHandler == null)
                return;

            this.HereIsPageResponseHandler(this, args);
        }

        public event EventHandler<JumpToMainResponseEventArgs> JumpToMainResponseHandler;

        public void JumpToMain()
        {
            _jumpToMainCommand.JumpToMain();
        }

        public async Task JumpToMainAsync()
        {
            await _jumpToMainCommand.JumpToMainAsync();
        }

        void IOnJumpToMainResponse.OnJumpToMainResponse(JumpToMainResponseEventArgs args)
        {
            if (this.JumpToMainResponseHandler == null)
                return;

            this.JumpToMainResponseHandler(this, args);
        }


        #endregion

        #region Sytavan

        public event EventHandler<SetHeadingResponseEventArgs> SetHeadingResponseHandler;

        /// <summary>
        /// Sets the robot's heading
        /// </summary>
        /// <param name="heading">0-359 degrees</param>
        public void SetHeading(ushort heading)
        {
            // The heading is a ushort and is forwarded without being limited to 0-359.
            _setHeadingCommand.SetHeading(heading);
        }

        /// <summary>
        /// Sets the robot's heading
        /// </summary>
        /// <param name="heading">0-359 degrees</param>
        public async Task SetHeadingAsync(ushort heading)
        {
            await _setHeadingCommand.SetHeadingAsync(heading);
        }

        void IOnSetHeadingResponse.OnSetHeadingResponse(SetHeadingResponseEventArgs args)
        {
            if (this.SetHeadingResponseHandler == null)
                return;

            this.SetHeadingResponseHandler(this, args);
        }

        public event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;

        /// <summary>
        /// Turns stabilization off or on
        /// </summary>
        public void SetStabilization(bool isEnabled)
        {
            _setStabilizationCommand.SetStabilization(isEnabled);
        }

        /// <summary>
        /// Turns stabilization off or on
        /// </summary>
        public async Task SetStabilizationAsync(bool isEnabled)
        {
            await _setStabilizationCommand.SetStabilizationAsync(isEnabled);
        }

        void IOnSetStabilizationResponse.OnSetStabilizationResponse(SetStabilizationResponseEventArgs args)
        {
            if (this.SetStabilizationResponseHandler == null)
                return;

            this.SetStabilizationResponseHandler(this, args);
        }

        public event EventHandler<SetRotationRateResponseEventArgs> SetRotationRateResponseHandler;

        /// <summary>
        /// Set the rotation rate sent by the DPAD left and right commands.
        /// </summary>
        public void SetRotationRate(byte rotationRate)
        {
            _setRotationRateCommand.SetRotationRate(rotationRate);
        }

        /// <summary>
        /// Set the rotation rate sent by the DPAD left and right commands.
        /// </summary>
        public async Task SetRotationRateAsync(byte rotationRate)
        {
            await _setRotationRateCommand.SetRotationRateAsync(rotationRate);
        }

        void IOnSetRotationRateResponse.OnSetRotationRateResponse(SetRotationRateResponseEventArgs args)
        {
            if (this.SetRotationRateResponseHandler == null)
                return;

            this.SetRotationRateResponseHandler(this, args);
        }

        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;

        /// <summary>
        /// Returns the ChassisID Number.
        /// </summary>
        public void GetChassisId()
        {
            _getChassisIdCommand.GetChassisId();
        }

        /// <summary>
        /// Returns the ChassisID Number.
        /// </summary>
        public async Task GetChassisIdAsync()
        {
            await _getChassisIdCommand.GetChassisIdAsync();
        }

        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args)
        {
            if (this.GetChassisIdResponseHandler == null)
                return;

            this.GetChassisIdResponseHandler(this, args);
        }

        public event EventHandler<SelfLevelResponseEventArgs> SelfLevelResponseHandler;

        /// <summary>
        /// Start onboard self-level procedure.
        /// </summary>
        /// <param name="start">1 to start, 0 to stop</param>
        /// <param name="keepHeading">1 to preserves heading after done, 0 for a new heading of 0</param>
        /// <param name="sleepAfter">1 to go to sleep after self level, 0 normal operation</param>
        /// <param name="turnControlSystemOn">1 to turn the control system on after done, 0 to keep off (i.e. unlock motors)</param>
        /// <param name="angleLimit">angle limit to switch to full self level (default=3)</param>
        /// <param name="timeout">How long to wait to achieve self-level before FW assumes it cannot locate the plane of self-level (default=10s)</param>
        /// <param name="accuracy">Tar level accuracy (default 0 - device specific)</param>
        public void SelfLevel(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy)
        {
            _selfLevelCommand.SelfLevel(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy);
        }

        /// <summary>
        /// Start onboard self-level procedure.
        /// </summary>
        /// <param name="start">1 to start, 0 to stop</param>
        /// <param name="keepHeading">1 to preserves heading after done, 0 for a new heading of 0</param>
        /// <param name="sleepAfter">1 to go to sleep after self level, 0 normal operation</param>
        /// <param name="turnControlSystemOn">1 to turn the control system on after done, 0 to keep off (i.e. unlock motors)</param>
        /// <param name="angleLimit">angle limit to switch to full self level (default=3)</param>
        /// <param name="timeout">How long to wait to achieve self-level before FW assumes it cannot locate the plane of self-level (default=10s)</param>
        /// <param name="accuracy">Tar level accuracy (default 0 - device specific)</param>
        public async Task SelfLevelAsync(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy)
        {
            await _selfLevelCommand.SelfLevelAsync(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy);
        }

        void IOnSelfLevelResponse.OnSelfLevelResponse(SelfLevelResponseEventArgs args)
        {
            if (this.SelfLevelResponseHandler == null)
                return;

            this.SelfLevelResponseHandler(this, args);
        }

        public event EventHandler<SetDataStreamingResponseEventArgs> SetDataStreamingResponseHandler;

        /// <summary>
        /// Set the sensor data streaming response frames from the Sensor Control API
        /// </summary>
        public void SetDataStreaming(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2)
        {
            // Both masks are passed through untouched. The bit values they can carry are the
            // sensor masks defined in the constructor.
            _setDataStreamingCommand.SetDataStreaming(divisor, numSamplesPerPacket, mask1, packetCount, mask2);
        }

        /// <summary>
        /// Set the sensor data streaming response frames from the Sensor Control API
        /// </summary>
        public async Task SetDataStreamingAsync(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2)
        {
            await _setDataStreamingCommand.SetDataStreamingAsync(divisor, numSamplesPerPacket, mask1, packetCount, mask2);
        }

        void IOnSetDataStreamingResponse.OnSetDataStreamingResponse(SetDataStreamingResponseEventArgs args)
        {
            if (this.SetDataStreamingResponseHandler == null)
                return;

            this.SetDataStreamingResponseHandler(this, args);
        }

        public event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;

        /// <summary>
        /// Configures the robot's built in collision detection
        /// </summary>
        /// <param name="xThreshold">X magnitude threshold</param>
        /// <param name="xSpeed">X magnitude speed</param>
        /// <param name="yThreshold">Y magnitude threshold</param>
        /// <param name="ySpeed">Y magnitude speed</param>
        /// <param name="deadTime">dead time</param>
        /// All measurements are taken relative to the robots current orientation. So for example, if the robot is rolling forwards and collides with an obsticle hiting it on its right side,
        /// your collsiion event will trigger on the Y axis as the hit was from a perspective perpendicular to the direction of the robots travel.
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
        {
            _configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        }

        /// <summary>
        /// Configures the robot's built in collision detection
        /// </summary>
        /// <param name="xThreshold">X magnitude threshold</param>
        /// <param name="xSpeed">X magnitude speed</param>
        /// <param name="yThreshold">Y magnitude threshold</param>
        /// <param name="ySpeed">Y magnitude speed</param>
        /// <param name="deadTime">dead time</param>
        /// All measurements are taken relative to the robots current orientation. So for example, if the robot is rolling forwards and collides with an obsticle hiting it on its right side,
        /// your collsiion event will trigger on the Y axis as the hit was from a perspective perpendicular to the direction of the robots travel.
        public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
        {
            await _configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        }

        void IOnConfigureCollisionDetectionResponse.OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args)
        {
            if (this.ConfigureCollisionDetectionResponseHandler == null)
                return;

            this.ConfigureCollisionDetectionResponseHandler(this, args);
        }

        public event EventHandler<ConfigureLocatorResponseEventArgs> ConfigureLocatorResponseHandler;

        public void ConfigureLocator(byte flag, short x, short y, short yaw)
        {
            // The flag, position and yaw are forwarded as given.
            _configureLocatorCommand.ConfigureLocator(flag, x, y, yaw);
        }

        public async Task ConfigureLocatorAsync(byte flag, short x, short y, short yaw)
        {
            await _configureLocatorCommand.ConfigureLocatorAsync(flag, x, y, yaw);
        }

        void IOnConfigureLocatorResponse.OnConfigureLocatorResponse(ConfigureLocatorResponseEventArgs args)
        {
            if (this.ConfigureLocatorResponseHandler == null)
                return;

            this.ConfigureLocatorResponseHandler(this, args);
        }


        public event EventHandler<GetTemperatureResponseEventArgs> GetTemperatureResponseHandler;

        /// <summary>
        /// Gets the chip temperature in degrees Celsius with 16 bits of precision left of the decimal.
        /// </summary>
        /// <remarks>* Obtained from knowledge that NTC resistor RT3 is used, R47 & R48 are equal size resistors, and that the PR3-NTC sensor "tracks" the MCU sensor.</remarks>
        public void GetTemperature()
        {
            _getTemperatureCommand.GetTemperature();
        }

        /// <summary>
        /// Gets the chip temperature in degrees Celsius with 16 bits of precision left of the decimal.
        /// </summary>
        /// <remarks>* Obtained from knowledge that NTC resistor RT3 is used, R47 & R48 are equal size resistors, and that the PR3-NTC sensor "tracks" the MCU sensor.</remarks>
        public async Task GetTemperatureAsync()
        {
            await _getTemperatureCommand.GetTemperatureAsync();
        }

        void IOnGetTemperatureResponse.OnGetTemperatureResponse(GetTemperatureResponseEventArgs args)
        {
            if (this.GetTemperatureResponseHandler == null)
                return;

            this.GetTemperatureResponseHandler(this, args);
        }

        public event EventHandler<SetMainLedResponseEventArgs> SetMainLedResponseHandler;

        /// <summary>Sets the main LED color.</summary>
        /// <param name="red">Red color intensity value.</param>
        /// <param name="green">Green color intensity value.</param>
        /// <param name="blue">Blue color intensity value.</param>
        /// <remarks>This color is the main heading indicator, and usually only affects the back LED when the robot is stabilized. This command is macro resistant.</remarks>
        public void SetMainLed(byte red, byte green, byte blue)
        {
            _setMainLedCommand.SetMainLed(red, green, blue);
        }

        /// <summary>Sets the main LED color.</summary>
        /// <param name="red">Red color intensity value.</param>
        /// <param name="green">Green color intensity value.</param>
        /// <param name="blue">Blue color intensity value.</param>
        /// <remarks>This color is the main heading indicator, and usually only affects the back LED when the robot is stabilized. This command is macro resistant.</remarks>
        public async Task SetMainLedAsync(byte red, byte green, byte blue)
        {
            await _setMainLedCommand.SetMainLedAsync(red, green, blue);
        }

        void IOnSetMainLedResponse.OnSetMainLedResponse(SetMainLedResponseEventArgs args)
        {
            if (this.SetMainLedResponseHandler == null)
                return;

            this.SetMainLedResponseHandler(this, args);
        }

        public event EventHandler<SetBackLedBrightnessResponseEventArgs> SetBackLedBrightnessResponseHandler;

        /// <summary>Sets the back LED color.</summary>
        /// <param name="brightness">Brightness value.</param>
        /// <remarks>This is a direct back LED brightness control, and overrides some of the stabilization commands. This command is macro resistant.</remarks>
        public void SetBackLedBrightness(byte brightness)
        {
            _setBackLedBrightnessCommand.SetBackLedBrightness(brightness);
        }

        /// <summary>Sets the back LED color.</summary>
        /// <param name="brightness">Brightness value.</param>
        /// <remarks>This is a direct back LED brightness control, and overrides some of the stabilization commands. This command is macro resistant.</remarks>
        public async Task SetBackLedBrightnessAsync(byte brightness)
        {
            await _setBackLedBrightnessCommand.SetBackLedBrightnessAsync(brightness);
        }

        void IOnSetBackLedBrightnessResponse.OnSetBackLedBrightnessResponse(SetBackLedBrightnessResponseEventArgs args)
        {
            if (this.SetBackLedBrightnessResponseHandler == null)
                return;

            this.SetBackLedBrightnessResponseHandler(this, args);
        }

        public event EventHandler<RollResponseEventArgs> RollResponseHandler;

        /// <summary>Sets the speed, heading, and enable informatoin for rolling.
        /// </summary>
        /// <param name="velocity">Speed Value (0-255)</param>
        /// <param name="heading">The 9th-bit of heading (0-359), the 8 LSB is set in DID 0x02 CID 0x01.</param>
        /// <param name="state">Sets the state of the motor control system. Setting any value other than 0 or 1 can set the system into an unstable condition. Defaults to 0.</param>
        /// <param name="reverseFlag">Reverse Flag</param>
        /// <remarks>This command is macro resistant if state is false.</remarks>
        public void Roll(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
        {
            // The heading is a short and is not range-checked here, so negative values reach the
            // command unchanged.
            _rollCommand.Roll(velocity, heading, state, reverseFlag);
        }

        /// <summary>Sets the speed, heading, and enable informatoin for rolling.
        /// </summary>
        /// <param name="velocity">Speed Value (0-255)</param>
        /// <param name="heading">The 9th-bit of heading (0-359), the 8 LSB is set in DID 0x02 CID 0x01.</param>
        /// <param name="state">Sets the state of the motor control system. Setting any value other than 0 or 1 can set the system into an unstable condition. Defaults to 0.</param>
        /// <param name="reverseFlag">Reverse Flag</param>
        /// <remarks>This command is macro resistant if state is false.</remarks>
        public async Task RollAsync(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
        {
            await _rollCommand.RollAsync(velocity, heading, state, reverseFlag);
        }

        void IOnRollResponse.OnRollResponse(RollResponseEventArgs args)
        {
            if (this.RollResponseHandler == null)
                return;

            this.RollResponseHandler(this, args);
        }

        public event EventHandler<BoostResponseEventArgs> BoostResponseHandler;

        /// <summary>
        /// Drives the robot for the desired amount of time
        /// </summary>
        /// <param name="time">Time in millicseconds</param>
        /// <param name="heading">0-359</param>
        public void Boost(byte time, short heading)
        {
            // The time parameter is a byte, which limits it to 0-255.
            _boostCommand.Boost(time, heading);
        }

        /// <summary>
        /// Drives the robot for the desired amount of time
        /// </summary>
        /// <param name="time">Time in millicseconds</param>
        /// <param name="heading">0-359</param>
        public async Task BoostAsync(byte time, short heading)
        {
            await _boostCommand.BoostAsync(time, heading);
        }

        void IOnBoostResponse.OnBoostResponse(BoostResponseEventArgs args)
        {
            if (this.BoostResponseHandler == null)
                return;

            this.BoostResponseHandler(this, args);
        }

        public event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;

        /// <summary>Sets the output of the raw motor controllers.</summary>
        /// <param name="leftMode">Mode of the left motor (unpowered, forward, reverse, or brake)</param>
        /// <param name="leftSpeed">Speed of the left motor (0-255)</param>
        /// <param name="rightMode">Mode of the right motor (unpowered, forward, reverse, or brake)</param>
        /// <param name="rightSpeed">Speed of the right motor (0-255)</param>
        /// <remarks>This command should mirror the commands for each motor. This command is macro resistant.</remarks>
        public void SetRawMotors(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
        {
            _setRawMotorsCommand.SetRawMotors(leftMode, leftSpeed, rightMode, rightSpeed);
        }

        /// <summary>Sets the output of the raw motor controllers.</summary>
        /// <param name="leftMode">Mode of the left motor (unpowered, forward, reverse, or brake)</param>
        /// <param name="leftSpeed">Speed of the left motor (0-255)</param>
        /// <param name="rightMode">Mode of the right motor (unpowered, forward, reverse, or brake)</param>
        /// <param name="rightSpeed">Speed of the right motor (0-255)</param>
        /// <remarks>This command should mirror the commands for each motor. This command is macro resistant.</remarks>
        public async Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
        {
            await _setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftSpeed, rightMode, rightSpeed);
        }

        void IOnSetRawMotorsResponse.OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args)
        {
            if (this.SetRawMotorsResponseHandler == null)
                return;

            this.SetRawMotorsResponseHandler(this, args);
        }

        public event EventHandler<SetMotionTimeoutResponseEventArgs> SetMotionTimeoutResponseHandler;

        /// <summary>
        /// Set time delay before the robot automatically stops rolling.
        /// </summary>
        /// <param name="timeout">Motion Timeout in milliseconds. A value of zero disables the timeout.</param>
        /// <remarks>Values below 1000 milliseconds are allowed, however timeouts of this magnitude means the roll commands must be continually re-sent to ensure the robot will keep rolling (useful for things like joystick control). Additionally, values below the round trip latency of the connection can result in undefined behavior. These are therefore discouraged. This command is macro resistant.</remarks>
        public void SetMotionTimeout(ushort timeout)
        {
            // A timeout of zero disables the motion timeout, as the doc comment says. The ushort
            // type caps the timeout at 65535 milliseconds.
            _setMotionTimeoutCommand.SetMotionTimeout(timeout);
        }

        /// <summary>
        /// Set time delay before the robot automatically stops rolling.
        /// </summary>
        /// <param name="timeout">Motion Timeout in milliseconds. A value of zero disables the timeout.</param>
        /// <remarks>Values below 1000 milliseconds are allowed, however timeouts of this magnitude means the roll commands must be continually re-sent to ensure the robot will keep rolling (useful for things like joystick control). Additionally, values below the round trip latency of the connection can result in undefined behavior. These are therefore discouraged. This command is macro resistant.</remarks>
        public async Task SetMotionTimeoutAsync(ushort timeout)
        {
            await _setMotionTimeoutCommand.SetMotionTimeoutAsync(timeout);
        }

        void IOnSetMotionTimeoutResponse.OnSetMotionTimeoutResponse(SetMotionTimeoutResponseEventArgs args)
        {
            if (this.SetMotionTimeoutResponseHandler == null)
                return;

            this.SetMotionTimeoutResponseHandler(this, args);
        }

        public event EventHandler<SetPersistentOptionsResponseEventArgs> SetPersistentOptionsResponseHandler;

        /// <summary>
        /// Set option flags.
        /// </summary>
        /// <param name="disableSleepInCharger">set to true to disable the coulomb counter sleep threshold, when the power state changed for any reason</param>
        /// <param name="enableVectorDrive">set to true to force vector self-level</param>
        /// <param name="disableSelfLevelInCharger">set to true to disable self level while in charger, at power on</param>
        /// <param name="enableTailLightAlwaysOn">set to true to have tail light always on regardless of state, when awake</param>
        /// <param name="enableMotionTimeout">set to true to have the robot go to sleep if after 5 minutes no commands are received including any bluetooth ping or if the robot detects it is moving</param>
        /// <param name="enableGyroMaxNotify">set to true to get notification of choppy surface, the robot must not be moving</param>
        /// <param name="enableFullSpeed">set to true to disable ramp-down which results in more torque</param>
        /// <remarks>This command is macro resistant and persists through power cycles.</remarks>
        public void SetPersistentOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            // The seven flags are forwarded in this exact order, and the temporary-options call
            // takes the same order. Swapping arguments with the same bool type would still
            // compile.
            _setPersistentOptionsCommand.SetPersistentOptions(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        /// <summary>
        /// Set option flags.
        /// </summary>
        /// <param name="disableSleepInCharger">set to true to disable the coulomb counter sleep threshold, when the power state changed for any reason</param>
        /// <param name="enableVectorDrive">set to true to force vector self-level</param>
        /// <param name="disableSelfLevelInCharger">set to true to disable self level while in charger, at power on</param>
        /// <param name="enableTailLightAlwaysOn">set to true to have tail light always on regardless of state, when awake</param>
        /// <param name="enableMotionTimeout">set to true to have the robot go to sleep if after 5 minutes no commands are received including any bluetooth ping or if the robot detects it is moving</param>
        /// <param name="enableGyroMaxNotify">set to true to get notification of choppy surface, the robot must not be moving</param>
        /// <param name="enableFullSpeed">set to true to disable ramp-down which results in more torque</param>
        /// <remarks>This command is macro resistant and persists through power cycles.</remarks>
        public async Task SetPersistentOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            await _setPersistentOptionsCommand.SetPersistentOptionsAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        void IOnSetPersistentOptionsResponse.OnSetPersistentOptionsResponse(SetPersistentOptionsResponseEventArgs args)
        {
            if (this.SetPersistentOptionsResponseHandler == null)
                return;

            this.SetPersistentOptionsResponseHandler(this, args);
        }

        public event EventHandler<GetPersistentOptionsResponseEventArgs> GetPersistentOptionsResponseHandler;

        /// <summary>
        /// Get persistent option flags.
        /// </summary>
        public void GetPersistentOptions()
        {
            _getPersistentOptionsCommand.GetPersistentOptions();
        }

        /// <summary>
        /// Get persistent option flags.
        /// </summary>
        public async Task GetPersistentOptionsAsync()
        {
            await _getPersistentOptionsCommand.GetPersistentOptionsAsync();
        }

        void IOnGetPersistentOptionsResponse.OnGetPersistentOptionsResponse(GetPersistentOptionsResponseEventArgs args)
        {
            if (this.GetPersistentOptionsResponseHandler == null)
                return;

            this.GetPersistentOptionsResponseHandler(this, args);
        }

        public event EventHandler<SetTemporaryOptionsResponseEventArgs> SetTemporaryOptionsResponseHandler;

        /// <summary>
        /// Set option flags.
        /// </summary>
        /// <param name="disableSleepInCharger">set to true to disable the coulomb counter sleep threshold, when the power state changed for any reason</param>
        /// <param name="enableVectorDrive">set to true to force vector self-level</param>
        /// <param name="disableSelfLevelInCharger">set to true to disable self level while in charger, at power on</param>
        /// <param name="enableTailLightAlwaysOn">set to true to have tail light always on regardless of state, when awake</param>
        /// <param name="enableMotionTimeout">set to true to have the robot go to sleep if after 5 minutes no commands are received including any bluetooth ping or if the robot detects it is moving</param>
        /// <param name="enableGyroMaxNotify">set to true to get notification of choppy surface, the robot must not be moving</param>
        /// <param name="enableFullSpeed">set to true to disable ramp-down which results in more torque</param>
        /// <remarks>This command does not persist through power cycles.</remarks>
        public void SetTemporaryOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            // This call takes the same flag order as SetPersistentOptions, but the options it sets
            // do not persist through power cycles.
            _setTemporaryOptionsCommand.SetTemporaryOptions(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        /// <summary>
        /// Set option flags.
        /// </summary>
        /// <param name="disableSleepInCharger">set to true to disable the coulomb counter sleep threshold, when the power state changed for any reason</param>
        /// <param name="enableVectorDrive">set to true to force vector self-level</param>
        /// <param name="disableSelfLevelInCharger">set to true to disable self level while in charger, at power on</param>
        /// <param name="enableTailLightAlwaysOn">set to true to have tail light always on regardless of state, when awake</param>
        /// <param name="enableMotionTimeout">set to true to have the robot go to sleep if after 5 minutes no commands are received including any bluetooth ping or if the robot detects it is moving</param>
        /// <param name="enableGyroMaxNotify">set to true to get notification of choppy surface, the robot must not be moving</param>
        /// <param name="enableFullSpeed">set to true to disable ramp-down which results in more torque</param>
        /// <remarks>This command does not persist through power cycles.</remarks>
        public async Task SetTemporaryOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            await _setTemporaryOptionsCommand.SetTemporaryOptionsAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        void IOnSetTemporaryOptionsResponse.OnSetTemporaryOptionsResponse(SetTemporaryOptionsResponseEventArgs args)
        {
            if (this.SetTemporaryOptionsResponseHandler == null)
                return;

            this.SetTemporaryOptionsResponseHandler(this, args);
        }

        public event EventHandler<GetTemporaryOptionsResponseEventArgs> GetTemporaryOptionsResponseHandler;

        /// <summary>
        /// Get temporary option flags.
        /// </summary>
        public void GetTemporaryOptions()
        {
            _getTemporaryOptionsCommand.GetTemporaryOptions();
        }

        /// <summary>
        /// Get temporary option flags.
        /// </summary>
        public async Task GetTemporaryOptionsAsync()
        {
            await _getTemporaryOptionsCommand.GetTemporaryOptionsAsync();
        }

        void IOnGetTemporaryOptionsResponse.OnGetTemporaryOptionsResponse(GetTemporaryOptionsResponseEventArgs args)
        {
            if (this.GetTemporaryOptionsResponseHandler == null)
                return;

            this.GetTemporaryOptionsResponseHandler(this, args);
        }

        public event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;

        public void GetSku()
        {
            _getSkuCommand.GetSku();
        }

        public async Task GetSkuAsync()
        {
            await _getSkuCommand.GetSkuAsync();
        }

        void IOnGetSkuResponse.OnGetSkuResponse(GetSkuResponseEventArgs args)
        {
            if (this.GetSkuResponseHandler == null)
                return;

            this.GetSkuResponseHandler(this, args);
        }

        #endregion

        #region Async

        public event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;

        /// <summary>
        /// Device-initiated notifications use the same rule: each one is dropped silently when no
        /// handler is subscribed.
        /// </summary>
        void IOnBatteryStateChangedNotify.OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args)
        {
            if (this.BatteryStateChangedNotifyHandler == null)
                return;

            this.BatteryStateChangedNotifyHandler(this, args);
        }

        public event EventHandler<SensorStreamingDataNotifyEventArgs> SensorStreamingDataNotifyHandler;

        /// <summary>
        /// A sensor streaming notification is raised only to whatever is subscribed at that moment,
        /// with no buffering in this class.
        /// </summary>
        void IOnSensorStreamingDataNotify.OnSensorStreamingDataNotify(SensorStreamingDataNotifyEventArgs args)
        {
            if (this.SensorStreamingDataNotifyHandler == null)
                return;

            this.SensorStreamingDataNotifyHandler(this, args);
        }

        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;

        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args)
        {
            if (this.WillSleepNotifyHandler == null)
                return;

            this.WillSleepNotifyHandler(this, args);
        }

        public event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;

        void IOnCollisionDetectedNotify.OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args)
        {
            if (this.CollisionDetectedNotifyHandler == null)
                return;

            this.CollisionDetectedNotifyHandler(this, args);
        }

        public event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;

        void IOnGyroMaxNotify.OnGyroMaxNotify(GyroMaxNotifyEventArgs args)
        {
            if (this.GyroMaxNotifyHandler == null)
                return;

            this.GyroMaxNotifyHandler(this, args);
        }

        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;

        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args)
        {
            if (this.DidSleepNotifyHandler == null)
                return;

            this.DidSleepNotifyHandler(this, args);
        }

        #endregion
    }
}
