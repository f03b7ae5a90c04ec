using System;
using System.Collections.Generic;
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
    /// Driver-side model of one rolling toy type that exposes each device command as a
    /// fire-and-forget call and as an awaitable call, and re-raises every response and notification
    /// as a public event with this toy as sender. Every command object and control is created once
    /// in the constructor and held in a readonly field, so each command has exactly one instance
    /// for the lifetime of this toy.
    /// </summary>
    internal sealed class Bb8Toy : Toy,
        IBb8Toy,
        IToyLedControl,
        IToyDriveControl,
        IToyStatsControl,
        IToySensorControl,
        IPingCommand, IPingResponse,
        IGetVersionsCommand, IGetVersionsResponse,
        ISetBluetoothNameCommand, ISetBluetoothNameResponse,
        IGetBluetoothInfoCommand, IGetBluetoothInfoResponse,
        IGetPowerStateCommand, IGetPowerStateResponse,
        IEnableBatteryStateChangedNotifyCommand, IEnableBatteryStateChangedNotifyResponse,
        ISleepCommand, ISleepResponse,
        ISetInactivityTimeoutCommand, ISetInactivityTimeoutResponse,
        IGetChargerStateCommand, IGetChargerStateResponse,
        IGetFactoryConfigBlockCrcCommand, IGetFactoryConfigBlockCrcResponse,
        IJumpToBootloaderCommand, IJumpToBootloaderResponse,

        IBeginReflashCommand, IBeginReflashResponse,
        IHereIsPageCommand, IHereIsPageResponse,
        IJumpToMainCommand, IJumpToMainResponse,

        ISetHeadingCommand, ISetHeadingResponse,
        ISetStabilizationCommand, ISetStabilizationResponse,
        ISetRotationRateCommand, ISetRotationRateResponse,
        IGetChassisIdCommand, IGetChassisIdResponse,
        ISelfLevelCommand, ISelfLevelResponse,
        ISetDataStreamingCommand, ISetDataStreamingResponse,
        IConfigureCollisionDetectionCommand, IConfigureCollisionDetectionResponse,
        IConfigureLocatorCommand, IConfigureLocatorResponse,
        IGetTemperatureCommand, IGetTemperatureResponse,
        ISetMainLedCommand, ISetMainLedResponse,
        ISetBackLedBrightnessCommand, ISetBackLedBrightnessResponse,
        IRollCommand, IRollResponse,
        IBoostCommand, IBoostResponse,
        ISetRawMotorsCommand, ISetRawMotorsResponse,
        ISetMotionTimeoutCommand, ISetMotionTimeoutResponse,
        ISetPersistentOptionsCommand, ISetPersistentOptionsResponse,
        IGetPersistentOptionsCommand, IGetPersistentOptionsResponse,
        ISetTemporaryOptionsCommand, ISetTemporaryOptionsResponse,
        IGetTemporaryOptionsCommand, IGetTemporaryOptionsResponse,
        IGetSkuCommand, IGetSkuResponse,

        IBatteryStateChangedNotify,
        ISensorStreamingDataNotify,
        IWillSleepNotify,
        ICollisionDetectedNotify,
        IGyroMaxNotify,
        IDidSleepNotify,
        IOnBatteryStateChangedNotify, IOnBeginReflashResponse, IOnBoostResponse, IOnCollisionDetectedNotify, IOnConfigureCollisionDetectionResponse, IOnConfigureLocatorResponse, IOnDidSleepNotify, IOnEnableBatteryStateChangedNotifyResponse, IOnGetBluetoothInfoResponse, IOnGetChargerStateResponse, IOnGetChassisIdResponse, IOnGetFactoryConfigBlockCrcResponse, IOnGetPersistentOptionsResponse, IOnGetPowerStateResponse, IOnGetSkuResponse, IOnGetTemperatureResponse, IOnGetTemporaryOptionsResponse, IOnGetVersionsResponse, IOnGyroMaxNotify, IOnHereIsPageResponse, IOnJumpToBootloaderResponse, IOnJumpToMainResponse, IOnPingResponse, IOnRollResponse, IOnSelfLevelResponse, IOnSensorStreamingDataNotify, IOnSetBackLedBrightnessResponse, IOnSetBluetoothNameResponse, IOnSetDataStreamingResponse, IOnSetHeadingResponse, IOnSetInactivityTimeoutResponse, IOnSetMainLedResponse, IOnSetMotionTimeoutResponse, IOnSetPersistentOptionsResponse, IOnSetRawMotorsResponse, IOnSetRotationRateResponse, IOnSetStabilizationResponse, IOnSetTemporaryOptionsResponse, IOnSleepResponse, IOnWillSleepNotify
    {
        #region Command Fields

        // Core command senders. Each one is constructed with this toy as its argument.
        private readonly PingCommand _pingCommand;
        private readonly GetVersionsCommand _getVersionsCommand;
        private readonly SetBluetoothNameCommand _setBluetoothNameCommand;
        private readonly GetBluetoothInfoCommand _getBluetoothInfoCommand;
        private readonly GetPowerStateCommand _getPowerStateCommand;
        private readonly EnableBatteryStateChangedNotifyCommand _enableBatteryStateChangedNotifyCommand;
        private readonly SleepCommand _sleepCommand;
        private readonly SetInactivityTimeoutCommand _setInactivityTimeoutCommand;
        private readonly GetChargerStateCommand _getChargerStateCommand;
        private readonly GetFactoryConfigBlockCrcCommand _getFactoryConfigBlockCrcCommand;
        private readonly JumpToBootloaderCommand _jumpToBootloaderCommand;

        // Bootloader command senders used for reflashing.
        private readonly BeginReflashCommand _beginReflashCommand;
        private readonly HereIsPageCommand _hereIsPageCommand;
        private readonly JumpToMainCommand _jumpToMainCommand;

        // Drive, sensor, LED and option command senders.
        private readonly SetHeadingCommand _setHeadingCommand;
        private readonly SetStabilizationCommand _setStabilizationCommand;
        private readonly SetRotationRateCommand _setRotationRateCommand;
        private readonly GetChassisIdCommand _getChassisIdCommand;
        private readonly SelfLevelCommand _selfLevelCommand;
        private readonly SetDataStreamingCommand _setDataStreamingCommand;
        private readonly ConfigureCollisionDetectionCommand _configureCollisionDetectionCommand;
        private readonly ConfigureLocatorCommand _configureLocatorCommand;
        private readonly GetTemperatureCommand _getTemperatureCommand;
        private readonly SetMainLedCommand _setMainLedCommand;
        private readonly SetBackLedBrightnessCommand _setBackLedBrightnessCommand;
        private readonly RollCommand _rollCommand;
        private readonly BoostCommand _boostCommand;
        private readonly SetRawMotorsCommand _setRawMotorsCommand;
        private readonly SetMotionTimeoutCommand _setMotionTimeoutCommand;
        private readonly SetPersistentOptionsCommand _setPersistentOptionsCommand;
        private readonly GetPersistentOptionsCommand _getPersistentOptionsCommand;
        private readonly SetTemporaryOptionsCommand _setTemporaryOptionsCommand;
        private readonly GetTemporaryOptionsCommand _getTemporaryOptionsCommand;
        private readonly GetSkuCommand _getSkuCommand;

        // Notification handlers for messages the toy sends without a matching request. These have
        // no send method on this class.
        private readonly BatteryStateChangedNotifyCommand _batteryStateChangedNotifyCommand;
        private readonly SensorStreamingDataNotifyCommand _sensorStreamingDataNotifyCommand;
        private readonly WillSleepNotifyCommand _willSleepNotifyCommand;
        private readonly CollisionDetectedNotifyCommand _collisionDetectedNotifyCommand;
        private readonly GyroMaxNotifyCommand _gyroMaxNotifyCommand;
        private readonly DidSleepNotifyCommand _didSleepNotifyCommand;

        #endregion

        // Higher-level controls, each built on this toy. They are exposed only through their
        // interface-typed properties.
        private readonly LedControl _ledControl;
        private readonly DriveControl _driveControl;
        private readonly StatsControl _statsControl;
        private readonly SensorControl _sensorControl;

        // Builds every command object, then the controls, then the sensor layout, in that order.
        // All command fields are assigned before any control receives this, so a control that
        // reaches back into the toy finds the command fields already set rather than null.
        public Bb8Toy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Commands
            this._pingCommand = new PingCommand(this);
            this._getVersionsCommand = new GetVersionsCommand(this);
            this._setBluetoothNameCommand = new SetBluetoothNameCommand(this);
            this._getBluetoothInfoCommand = new GetBluetoothInfoCommand(this);
            this._getPowerStateCommand = new GetPowerStateCommand(this);
            this._enableBatteryStateChangedNotifyCommand = new EnableBatteryStateChangedNotifyCommand(this);
            this._sleepCommand = new SleepCommand(this);
            this._setInactivityTimeoutCommand = new SetInactivityTimeoutCommand(this);
            this._getChargerStateCommand = new GetChargerStateCommand(this);
            this._getFactoryConfigBlockCrcCommand = new GetFactoryConfigBlockCrcCommand(this);
            this._jumpToBootloaderCommand = new JumpToBootloaderCommand(this);

            this._beginReflashCommand = new BeginReflashCommand(this);
            this._hereIsPageCommand = new HereIsPageCommand(this);
            this._jumpToMainCommand = new JumpToMainCommand(this);

            this._setHeadingCommand = new SetHeadingCommand(this);
            this._setStabilizationCommand = new SetStabilizationCommand(this);
            this._setRotationRateCommand = new SetRotationRateCommand(this);
            this._getChassisIdCommand = new GetChassisIdCommand(this);
            this._selfLevelCommand = new SelfLevelCommand(this);
            this._setDataStreamingCommand = new SetDataStreamingCommand(this);
            this._configureCollisionDetectionCommand = new ConfigureCollisionDetectionCommand(this);
            this._configureLocatorCommand = new ConfigureLocatorCommand(this);
            this._getTemperatureCommand = new GetTemperatureCommand(this);
            this._setMainLedCommand = new SetMainLedCommand(this);
            this._setBackLedBrightnessCommand = new SetBackLedBrightnessCommand(this);
            this._rollCommand = new RollCommand(this);
            this._boostCommand = new BoostCommand(this);
            this._setRawMotorsCommand = new SetRawMotorsCommand(this);
            this._setMotionTimeoutCommand = new SetMotionTimeoutCommand(this);
            this._setPersistentOptionsCommand = new SetPersistentOptionsCommand(this);
            this._getPersistentOptionsCommand = new GetPersistentOptionsCommand(this);
            this._setTemporaryOptionsCommand = new SetTemporaryOptionsCommand(this);
            this._getTemporaryOptionsCommand = new GetTemporaryOptionsCommand(this);
            this._getSkuCommand = new GetSkuCommand(this);

            this._batteryStateChangedNotifyCommand = new BatteryStateChangedNotifyCommand(this);
            this._sensorStreamingDataNotifyCommand = new SensorStreamingDataNotifyCommand(this);
            this._willSleepNotifyCommand = new WillSleepNotifyCommand(this);
            this._collisionDetectedNotifyCommand = new CollisionDetectedNotifyCommand(this);
            this._gyroMaxNotifyCommand = new GyroMaxNotifyCommand(this);
            this._didSleepNotifyCommand = new DidSleepNotifyCommand(this);

            // Controls
            this._ledControl = new LedControl(this);
            this._driveControl = new DriveControl(this);
            this._statsControl = new StatsControl(this);

            // The sensor layout is a list of named groups, each tagged with 1 or 2 and holding
            // sensors keyed by a single-bit mask value. Group 1 uses bits 5, 6 and 10 through 18,
            // and group 2 uses bits 22 through 31, so no mask value appears twice across the whole
            // layout. Keep a new sensor's bit unused in both groups so the masks stay unambiguous.
            var sensors = new List<SensorGroup>();

            var attitude = new List<Sensor>();
            // The attitude group holds pitch, roll and yaw, with no scaling expression, on bits
            // 18, 17 and 16 of group 1.
            var atitudeGroup = new SensorGroup("attitude", 1, attitude);
            sensors.Add(atitudeGroup);

            // 262144 is 1 << 18. A null third argument means no scaling expression is attached to
            // this sensor.
            var pitch = new Sensor(262144, "pitch", null);
            attitude.Add(pitch);

            // 131072 is 1 << 17.
            var roll = new Sensor(131072, "roll", null);
            attitude.Add(roll);

            // 65536 is 1 << 16.
            var yaw = new Sensor(65536, "yaw", null);
            attitude.Add(yaw);

            // The accelerometer axes sit on bits 15, 14 and 13 of group 1 and share one divisor.
            // For example, a raw 4096 maps to 1.0 and a raw -2048 maps to -0.5.
            var accelerometer = new List<Sensor>();
            var accelerometerGroup = new SensorGroup("accelerometer", 1, accelerometer);
            sensors.Add(accelerometerGroup);

            // 32768 is 1 << 15. In the expression, "@var" stands for the raw streamed value.
            // Dividing by 4096.0, a double literal, keeps the result fractional, because an
            // integer divisor would truncate 2048 / 4096 to 0.
            var accelerometerX = new Sensor(32768, "x", "@var / 4096.0");
            accelerometer.Add(accelerometerX);

            // 16384 is 1 << 14.
            var accelerometerY = new Sensor(16384, "y", "@var / 4096.0");
            accelerometer.Add(accelerometerY);

            // 8192 is 1 << 13.
            var accelerometerZ = new Sensor(8192, "z", "@var / 4096.0");
            accelerometer.Add(accelerometerZ);

            // The gyroscope axes sit on bits 12, 11 and 10 of group 1, each scaled by 0.1. For
            // example, a raw 250 gives 25.0 and a raw -37 gives -3.7.
            var gyroscope = new List<Sensor>();
            var gyroscopeGroup = new SensorGroup("gyroscope", 1, gyroscope);
            sensors.Add(gyroscopeGroup);

            // 4096 is 1 << 12. This is a mask bit and has nothing to do with the 4096.0 divisor
            // used by the accelerometer.
            var gyroscopeX = new Sensor(4096, "x", "@var * 0.1");
            gyroscope.Add(gyroscopeX);

            // 2048 is 1 << 11.
            var gyroscopeY = new Sensor(2048, "y", "@var * 0.1");
            gyroscope.Add(gyroscopeY);

            // 1024 is 1 << 10.
            var gyroscopeZ = new Sensor(1024, "z", "@var * 0.1");
            gyroscope.Add(gyroscopeZ);

            // The back EMF group has only two sensors, on bits 6 and 5 of group 1, both without
            // scaling. Bits 7 through 9 are not used by any sensor here.
            var backEmf = new List<Sensor>();
            var backEmfGroup = new SensorGroup("backEmf", 1, backEmf);
            sensors.Add(backEmfGroup);

            // 64 is 1 << 6.
            var backEmfLeft = new Sensor(64, "left", null);
            backEmf.Add(backEmfLeft);

            // 32 is 1 << 5.
            var backEmfRight = new Sensor(32, "right", null);
            backEmf.Add(backEmfRight);

            // The quaternion group is the first group tagged 2. Its four components take the top
            // four bits, 31 through 28, and each is divided by 10000.0. For example, a raw 10000
            // gives 1.0 and a raw 7071 gives 0.7071.
            var quaternion = new List<Sensor>();
            var quaternionGroup = new SensorGroup("quaternion", 2, quaternion);
            sensors.Add(quaternionGroup);

            // 2147483648 is 1 << 31 and does not fit in an int, so this literal is typed as uint.
            // The Sensor mask parameter has to accept at least the full unsigned 32-bit range for
            // this line to compile.
            var quaternionX = new Sensor(2147483648, "x", "@var / 10000.0");
            quaternion.Add(quaternionX);

            // 1073741824 is 1 << 30.
            var quaternionY = new Sensor(1073741824, "y", "@var / 10000.0");
            quaternion.Add(quaternionY);

            // 536870912 is 1 << 29.
            var quaternionZ = new Sensor(536870912, "z", "@var / 10000.0");
            quaternion.Add(quaternionZ);

            // 268435456 is 1 << 28. The component order x, y, z, w here follows descending bit
            // order.
            var quaternionW = new Sensor(268435456, "w", "@var / 10000.0");
            quaternion.Add(quaternionW);

            // The locator position uses bits 27 and 26 of group 2 and has no scaling expression.
            var locator = new List<Sensor>();
            var locatorGroup = new SensorGroup("locator", 2, locator);
            sensors.Add(locatorGroup);

            // 134217728 is 1 << 27.
            var locatorX = new Sensor(134217728, "x", null);
            locator.Add(locatorX);

            // 67108864 is 1 << 26.
            var locatorY = new Sensor(67108864, "y", null);
            locator.Add(locatorY);

            // A group with a single sensor whose name matches the group name, on bit 25 of group
            // 2.
            var accelOne = new List<Sensor>();
            var accelOneGroup = new SensorGroup("accelOne", 2, accelOne);
            sensors.Add(accelOneGroup);

            // 33554432 is 1 << 25.
            var accelOne1 = new Sensor(33554432, "accelOne", null);
            accelOne.Add(accelOne1);

            // The velocity components use bits 24 and 23 of group 2 and are scaled by 0.1, so a
            // raw -120 gives -12.0.
            var velocity = new List<Sensor>();
            var velocityGroup = new SensorGroup("velocity", 2, velocity);
            sensors.Add(velocityGroup);

            // 16777216 is 1 << 24.
            var velocityX = new Sensor(16777216, "x", "@var * 0.1");
            velocity.Add(velocityX);

            // 8388608 is 1 << 23.
            var velocityY = new Sensor(8388608, "y", "@var * 0.1");
            velocity.Add(velocityY);

            // A single-sensor group on bit 22 of group 2, the lowest bit used in group 2.
            var speed = new List<Sensor>();
            var speedGroup = new SensorGroup("speed", 2, speed);
            sensors.Add(speedGroup);

            // 4194304 is 1 << 22.
            var speedX = new Sensor(4194304, "speed", null);
            speed.Add(speedX);

            // This is created last because it takes the completed sensor list. Groups and sensors
            // added to the lists after this call would still be in the same list objects the
            // control received.
            this._sensorControl = new SensorControl(this, sensors);
        }

        // The getter returns the same instance on every access, because the field is readonly and
        // assigned once in the constructor.
        public ILedControl LedControl => this._ledControl;

        public IDriveControl DriveControl => this._driveControl;

        public IStatsControl StatsControl => this._statsControl;

        public ISensorControl SensorControl => this._sensorControl;

        // Identifies this toy's type to callers that hold only the base Toy type.
        public override ToyTypes ToyType => ToyTypes.Bb8;

        #region Commands
        #region Core
        /// <summary>
        /// Raised when the Ping response is received.
        /// </summary>
        public event EventHandler<PingResponseEventArgs> PingResponseHandler;

        /// <summary>
        /// Send a Ping command.
        /// </summary>
        public void Ping()
            => this._pingCommand.Ping();

        /// <summary>
        /// Send a Ping command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task PingAsync()
            => await this._pingCommand.PingAsync();

        // Explicit interface implementation, so it can only be called through the interface, not
        // through a Bb8Toy reference. The null-conditional invoke skips the call when no handler
        // is subscribed. Subscribers run synchronously on whatever thread delivers the response,
        // and an exception thrown by a subscriber propagates back to that caller.
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args)
        {
            // The delegate is read once, so a handler removed on another thread between the check
            // and the call cannot cause a null reference.
            this.PingResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Versions response is received.
        /// </summary>
        public event EventHandler<GetVersionsResponseEventArgs> GetVersionsResponseHandler;

        /// <summary>
        /// Send a Get Versions command.
        /// </summary>
        public void GetVersions()
            => this._getVersionsCommand.GetVersions();

        /// <summary>
        /// Send a Get Versions command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetVersionsAsync()
            => await this._getVersionsCommand.GetVersionsAsync();

        // Same forwarding pattern as the ping response. Every response and notification below
        // raises its public event with this toy as the sender and passes the received args through
        // unchanged.
        void IOnGetVersionsResponse.OnGetVersionsResponse(GetVersionsResponseEventArgs args)
        {
            this.GetVersionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Bluetooth Name response is received.
        /// </summary>
        public event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;

        /// <summary>
        /// Send a Set Bluetooth Name command.
        /// </summary>
        /// <param name="name">The name to set.</param>
        public void SetBluetoothName(string name)
            => this._setBluetoothNameCommand.SetBluetoothName(name);

        /// <summary>
        /// Send a Set Bluetooth Name command asynchronously.
        /// </summary>
        /// <param name="name">The name to set.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetBluetoothNameAsync(string name)
            => await this._setBluetoothNameCommand.SetBluetoothNameAsync(name);

        // The event args are the instance that was received, not a copy made here, so a subscriber
        // that alters them is seen by later subscribers of the same event.
        void IOnSetBluetoothNameResponse.OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args)
        {
            this.SetBluetoothNameResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Bluetooth Info response is received.
        /// </summary>
        public event EventHandler<GetBluetoothInfoResponseEventArgs> GetBluetoothInfoResponseHandler;

        /// <summary>
        /// Send a Get Bluetooth Info command.
        /// </summary>
        public void GetBluetoothInfo()
            => this._getBluetoothInfoCommand.GetBluetoothInfo();

        /// <summary>
        /// Send a Get Bluetooth Info command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetBluetoothInfoAsync()
            => await this._getBluetoothInfoCommand.GetBluetoothInfoAsync();

        void IOnGetBluetoothInfoResponse.OnGetBluetoothInfoResponse(GetBluetoothInfoResponseEventArgs args)
        {
            this.GetBluetoothInfoResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Power State response is received.
        /// </summary>
        public event EventHandler<GetPowerStateResponseEventArgs> GetPowerStateResponseHandler;

        /// <summary>
        /// Send a Get Power State command.
        /// </summary>
        public void GetPowerState()
            => this._getPowerStateCommand.GetPowerState();

        /// <summary>
        /// Send a Get Power State command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetPowerStateAsync()
            => await this._getPowerStateCommand.GetPowerStateAsync();

        void IOnGetPowerStateResponse.OnGetPowerStateResponse(GetPowerStateResponseEventArgs args)
        {
            this.GetPowerStateResponseHandler?.Invoke(this, args);
        }


        /// <summary>
        /// Raised when the Enable Battery State Changed Notify response is received.
        /// </summary>
        public event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;

        /// <summary>
        /// Send a Enable Battery State Changed Notify command.
        /// </summary>
        /// <param name="isEnabled">True if the notify should be enabled, False otherwise.</param>
        public void EnableBatteryStateChangedNotify(bool isEnabled)
            => this._enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled);

        /// <summary>
        /// Send a Enable Battery State Changed Notify command asynchronously.
        /// </summary>
        /// <param name="isEnabled">True if the notify should be enabled, False otherwise.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task EnableBatteryStateChangedNotifyAsync(bool isEnabled)
            => await this._enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled);

        // This only reports that the enable request was answered. Battery changes themselves
        // arrive through the battery notify event further below.
        void IOnEnableBatteryStateChangedNotifyResponse.OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args)
        {
            this.EnableBatteryStateChangedNotifyResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Sleep response is received.
        /// </summary>
        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;

        /// <summary>
        /// Send a Sleep command.
        /// </summary>
        /// <param name="interval">How long the toy should sleep, expressed as IntervalOptions.</param>
        public void Sleep(IntervalOptions interval)
            => this._sleepCommand.Sleep(interval);

        /// <summary>
        /// Send a Sleep command asynchronously.
        /// </summary>
        /// <param name="interval">How long the toy should sleep, expressed as IntervalOptions.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SleepAsync(IntervalOptions interval)
            => await this._sleepCommand.SleepAsync(interval);

        // If the toy goes to sleep, it may stop answering, so further commands sent after this
        // response can time out in their awaitable form.
        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args)
        {
            this.SleepResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Inactivity Timeout response is received.
        /// </summary>
        public event EventHandler<SetInactivityTimeoutResponseEventArgs> SetInactivityTimeoutResponseHandler;

        /// <summary>
        /// Send a Set Inactivity Timeout command.
        /// </summary>
        /// <param name="timeout">The value of the timeout, expressed in ushort.</param>
        public void SetInactivityTimeout(ushort timeout)
            => this._setInactivityTimeoutCommand.SetInactivityTimeout(timeout);

        /// <summary>
        /// Send a Set Inactivity Timeout command asynchronously.
        /// </summary>
        /// <param name="timeout">The value of the timeout, expressed in ushort.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetInactivityTimeoutAsync(ushort timeout)
            => await this._setInactivityTimeoutCommand.SetInactivityTimeoutAsync(timeout);

        // The timeout value is passed to the command as a ushort, so it ranges from 0 to 65535 in
        // whatever unit the device applies.
        void IOnSetInactivityTimeoutResponse.OnSetInactivityTimeoutResponse(SetInactivityTimeoutResponseEventArgs args)
        {
            this.SetInactivityTimeoutResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Charger State response is received.
        /// </summary>
        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;

        /// <summary>
        /// Send a Get Charger State command.
        /// </summary>
        public void GetChargerState()
            => this._getChargerStateCommand.GetChargerState();

        /// <summary>
        /// Send a Get Charger State command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetChargerStateAsync()
            => await this._getChargerStateCommand.GetChargerStateAsync();

        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args)
        {
            this.GetChargerStateResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Factory Config Block CRC response is received.
        /// </summary>
        public event EventHandler<GetFactoryConfigBlockCrcResponseEventArgs> GetFactoryConfigBlockCrcResponseHandler;

        /// <summary>
        /// Send a Get Factory Config Block CRC command.
        /// </summary>
        public void GetFactoryConfigBlockCrc()
            => this._getFactoryConfigBlockCrcCommand.GetFactoryConfigBlockCrc();

        /// <summary>
        /// Send a Get Factory Config Block CRC command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetFactoryConfigBlockCrcAsync()
            => await this._getFactoryConfigBlockCrcCommand.GetFactoryConfigBlockCrcAsync();

        void IOnGetFactoryConfigBlockCrcResponse.OnGetFactoryConfigBlockCrcResponse(GetFactoryConfigBlockCrcResponseEventArgs args)
        {
            this.GetFactoryConfigBlockCrcResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Jump To Bootloader response is received.
        /// </summary>
        public event EventHandler<JumpToBootloaderResponseEventArgs> JumpToBootloaderResponseHandler;

        /// <summary>
        /// Send a Jump To Bootloader command.
        /// </summary>
        public void JumpToBootloader()
            => this._jumpToBootloaderCommand.JumpToBootloader();

        /// <summary>
        /// Send a Jump To Bootloader command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task JumpToBootloaderAsync()
            => await this._jumpToBootloaderCommand.JumpToBootloaderAsync();

        // After this response, the toy is expected to accept the bootloader commands that follow.
        void IOnJumpToBootloaderResponse.OnJumpToBootloaderResponse(JumpToBootloaderResponseEventArgs args)
        {
            this.JumpToBootloaderResponseHandler?.Invoke(this, args);
        }
        #endregion
        #region Bootloader
        /// <summary>
        /// Raised when the Begin Reflash response is received.
        /// </summary>
        public event EventHandler<BeginReflashResponseEventArgs> BeginReflashResponseHandler;

        /// <summary>
        /// Send a Begin Reflash command.
        /// </summary>
        public void BeginReflash()
            => this._beginReflashCommand.BeginReflash();

        /// <summary>
        /// Send a Begin Reflash command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task BeginReflashAsync()
            => await this._beginReflashCommand.BeginReflashAsync();

        // Bootloader responses follow the same forwarding pattern as core responses.
        void IOnBeginReflashResponse.OnBeginReflashResponse(BeginReflashResponseEventArgs args)
        {
            this.BeginReflashResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Here Is Page response is received.
        /// </summary>
        public event EventHandler<HereIsPageResponseEventArgs> HereIsPageResponseHandler;

        /// <summary>
        /// Send a Here Is Page command.
        /// </summary>
        /// <param name="data">The binary data to upload.</param>
        public void HereIsPage(byte[] data)
            => this._hereIsPageCommand.HereIsPage(data);

        /// <summary>
        /// Send a Here Is Page command asynchronously.
        /// </summary>
        /// <param name="data">The binary data to upload.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task HereIsPageAsync(byte[] data)
            => await this._hereIsPageCommand.HereIsPageAsync(data);

        // The byte array is handed to the command as given, with no length check or copy here. A
        // caller should not change the array until the send has finished.
        void IOnHereIsPageResponse.OnHereIsPageResponse(HereIsPageResponseEventArgs args)
        {
            this.HereIsPageResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Jump To Main response is received.
        /// </summary>
        public event EventHandler<JumpToMainResponseEventArgs> JumpToMainResponseHandler;

        /// <summary>
        /// Send a Jump To Main command.
        /// </summary>
        public void JumpToMain()
            => this._jumpToMainCommand.JumpToMain();

        /// <summary>
        /// Send a Jump To Main command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task JumpToMainAsync()
            => await this._jumpToMainCommand.JumpToMainAsync();

        // Marks the end of a reflash sequence started with the bootloader commands above.
        void IOnJumpToMainResponse.OnJumpToMainResponse(JumpToMainResponseEventArgs args)
        {
            this.JumpToMainResponseHandler?.Invoke(this, args);
        }
        #endregion
        #region Sytavan
        /// <summary>
        /// Raised when the Set Heading response is received.
        /// </summary>
        public event EventHandler<SetHeadingResponseEventArgs> SetHeadingResponseHandler;

        /// <summary>
        /// Send a Set Heading command.
        /// </summary>
        /// <param name="heading">The desired heading.</param>
        public void SetHeading(ushort heading)
            => this._setHeadingCommand.SetHeading(heading);

        /// <summary>
        /// Send a Set Heading command asynchronously.
        /// </summary>
        /// <param name="heading">The desired heading.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetHeadingAsync(ushort heading)
            => await this._setHeadingCommand.SetHeadingAsync(heading);

        // The heading is a ushort here, while roll and boost take a short heading, so negative
        // values can only be expressed for roll and boost.
        void IOnSetHeadingResponse.OnSetHeadingResponse(SetHeadingResponseEventArgs args)
        {
            this.SetHeadingResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Stabilization response is received.
        /// </summary>
        public event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;

        /// <summary>
        /// Send a Set Stabilization command.
        /// </summary>
        /// <param name="isEnabled">True of the stabilization should be enabled, False otherwise.</param>
        public void SetStabilization(bool isEnabled)
            => this._setStabilizationCommand.SetStabilization(isEnabled);

        /// <summary>
        /// Send a Set Stabilization command asynchronously.
        /// </summary>
        /// <param name="isEnabled">True of the stabilization should be enabled, False otherwise.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetStabilizationAsync(bool isEnabled)
            => await this._setStabilizationCommand.SetStabilizationAsync(isEnabled);

        // Stabilization state is forwarded as received. Nothing here tracks whether stabilization
        // is currently on.
        void IOnSetStabilizationResponse.OnSetStabilizationResponse(SetStabilizationResponseEventArgs args)
        {
            this.SetStabilizationResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Rotation Rate response is received.
        /// </summary>
        public event EventHandler<SetRotationRateResponseEventArgs> SetRotationRateResponseHandler;

        /// <summary>
        /// Send a Set Rotation Rate command.
        /// </summary>
        /// <param name="rotationRate">The desired rotation rate.</param>
        public void SetRotationRate(byte rotationRate)
            => this._setRotationRateCommand.SetRotationRate(rotationRate);

        /// <summary>
        /// Send a Set Rotation Rate command asynchronously.
        /// </summary>
        /// <param name="rotationRate">The desired rotation rate.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetRotationRateAsync(byte rotationRate)
            => await this._setRotationRateCommand.SetRotationRateAsync(rotationRate);

        // The rotation rate is a single byte, from 0 to 255.
        void IOnSetRotationRateResponse.OnSetRotationRateResponse(SetRotationRateResponseEventArgs args)
        {
            this.SetRotationRateResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Chassis Id response is received.
        /// </summary>
        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;

        /// <summary>
        /// Send a Get Chassis Id command.
        /// </summary>
        public void GetChassisId()
            => this._getChassisIdCommand.GetChassisId();

        /// <summary>
        /// Send a Get Chassis Id command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetChassisIdAsync()
            => await this._getChassisIdCommand.GetChassisIdAsync();

        // Same forwarding pattern as the other responses.
        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args)
        {
            this.GetChassisIdResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Self Level response is received.
        /// </summary>
        public event EventHandler<SelfLevelResponseEventArgs> SelfLevelResponseHandler;

        /// <summary>
        /// Send a Self Level command.
        /// </summary>
        /// <param name="start">True if starting self level, False otherwise.</param>
        /// <param name="keepHeading">True if heading should be maintained, False otherwise.</param>
        /// <param name="sleepAfter">True if the toy should sleep after leveling, False otherwise.</param>
        /// <param name="turnControlSystemOn">True if motor control should be enabled after leveling, False otherwise.</param>
        /// <param name="angleLimit">The maximum angle the toy can travel to self level.</param>
        /// <param name="timeout">The amount of time to complete the self level.</param>
        /// <param name="accuracy">The accuracy of self level.</param>
        public void SelfLevel(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy)
            => this._selfLevelCommand.SelfLevel(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy);

        /// <summary>
        /// Send a Self Level command asynchronously.
        /// </summary>
        /// <param name="start">True if starting self level, False otherwise.</param>
        /// <param name="keepHeading">True if heading should be maintained, False otherwise.</param>
        /// <param name="sleepAfter">True if the toy should sleep after leveling, False otherwise.</param>
        /// <param name="turnControlSystemOn">True if motor control should be enabled after leveling, False otherwise.</param>
        /// <param name="angleLimit">The maximum angle the toy can travel to self level.</param>
        /// <param name="timeout">The amount of time to complete the self level.</param>
        /// <param name="accuracy">The accuracy of self level.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SelfLevelAsync(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy)
            => await this._selfLevelCommand.SelfLevelAsync(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy);

        // All seven self-level arguments are passed through in declaration order. Swapping the
        // order of the three byte arguments would compile without error yet change their meaning.
        void IOnSelfLevelResponse.OnSelfLevelResponse(SelfLevelResponseEventArgs args)
        {
            this.SelfLevelResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Data Streaming response is received.
        /// </summary>
        public event EventHandler<SetDataStreamingResponseEventArgs> SetDataStreamingResponseHandler;

        /// <summary>
        /// Send a Set Data Streaming command.
        /// </summary>
        /// <param name="divisor">The speed at which the sensors should send data.</param>
        /// <param name="numSamplesPerPacket">The number of sensors samples to include on a streaming packet.</param>
        /// <param name="mask1">An unsigned integer value of the the sensors to stream.</param>
        /// <param name="packetCount">The number of packets to stream.  Zero for infinite.</param>
        /// <param name="mask2">An unsigned integer value of the the sensors to stream.</param>
        public void SetDataStreaming(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2)
            => this._setDataStreamingCommand.SetDataStreaming(divisor, numSamplesPerPacket, mask1, packetCount, mask2);

        /// <summary>
        /// Send a Set Data Streaming command asynchronously.
        /// </summary>
        /// <param name="divisor">The speed at which the sensors should send data.</param>
        /// <param name="numSamplesPerPacket">The number of sensors samples to include on a streaming packet.</param>
        /// <param name="mask1">An unsigned integer value of the the sensors to stream.</param>
        /// <param name="packetCount">The number of packets to stream.  Zero for infinite.</param>
        /// <param name="mask2">An unsigned integer value of the the sensors to stream.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetDataStreamingAsync(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2)
            => await this._setDataStreamingCommand.SetDataStreamingAsync(divisor, numSamplesPerPacket, mask1, packetCount, mask2);

        // Confirms only the streaming configuration. The sampled values arrive through the sensor
        // streaming data notify event. As the existing doc states, a packet count of zero requests
        // unlimited streaming. The two masks are separate uint arguments, which mirrors the group
        // 1 and group 2 split of the sensor layout.
        void IOnSetDataStreamingResponse.OnSetDataStreamingResponse(SetDataStreamingResponseEventArgs args)
        {
            this.SetDataStreamingResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Configure Collision Detection response is received.
        /// </summary>
        public event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;

        /// <summary>
        /// Send a Configure Collision Detection command.
        /// </summary>
        /// <param name="xThreshold">The reference in X at which a collision should be detected.</param>
        /// <param name="xSpeed">The reference speed in X at which a collision should be detected.</param>
        /// <param name="yThreshold">The reference in Y at which a collision should be detected.</param>
        /// <param name="ySpeed">The reference speed in Y at which a collision should be detected.</param>
        /// <param name="deadTime">The amount of time in hundredths of a second, that no collisions should be reported.</param>
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
            => this._configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);

        /// <summary>
        /// Send a Configure Collision Detection command asynchronously.
        /// </summary>
        /// <param name="xThreshold">The reference in X at which a collision should be detected.</param>
        /// <param name="xSpeed">The reference speed in X at which a collision should be detected.</param>
        /// <param name="yThreshold">The reference in Y at which a collision should be detected.</param>
        /// <param name="ySpeed">The reference speed in Y at which a collision should be detected.</param>
        /// <param name="deadTime">The amount of time in hundredths of a second, that no collisions should be reported.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
            => await this._configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);

        // The five collision arguments are all bytes and pass through positionally, so the
        // compiler cannot catch a reordering. Detected collisions arrive through the collision
        // detected notify event.
        void IOnConfigureCollisionDetectionResponse.OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args)
        {
            this.ConfigureCollisionDetectionResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Configure Locator response is received.
        /// </summary>
        public event EventHandler<ConfigureLocatorResponseEventArgs> ConfigureLocatorResponseHandler;

        /// <summary>
        /// Send a Configure Locator command.
        /// </summary>
        /// <param name="flag">A flag value of the desired operation.</param>
        /// <param name="x">If enabling locator, the X position of the center of the locator coordinate system. If reading locator, the current X position.</param>
        /// <param name="y">If enabling locator, the Y position of the center of the locator coordinate system. If reading locator, the current Y position.</param>
        /// <param name="yaw">If enabling locator, the yaw of the locator coordinate system in degrees. If reading locator, this value can be ignored.</param>
        public void ConfigureLocator(byte flag, short x, short y, short yaw)
            => this._configureLocatorCommand.ConfigureLocator(flag, x, y, yaw);

        /// <summary>
        /// Send a Configure Locator command asynchronously.
        /// </summary>
        /// <param name="flag">A flag value of the desired operation.</param>
        /// <param name="x">If enabling locator, the X position of the center of the locator coordinate system. If reading locator, the current X position.</param>
        /// <param name="y">If enabling locator, the Y position of the center of the locator coordinate system. If reading locator, the current Y position.</param>
        /// <param name="yaw">If enabling locator, the yaw of the locator coordinate system in degrees. If reading locator, this value can be ignored.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task ConfigureLocatorAsync(byte flag, short x, short y, short yaw)
            => await this._configureLocatorCommand.ConfigureLocatorAsync(flag, x, y, yaw);

        // The flag value picks the locator operation, and x, y and yaw are signed shorts from
        // -32768 to 32767.
        void IOnConfigureLocatorResponse.OnConfigureLocatorResponse(ConfigureLocatorResponseEventArgs args)
        {
            this.ConfigureLocatorResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Temperature response is received.
        /// </summary>
        public event EventHandler<GetTemperatureResponseEventArgs> GetTemperatureResponseHandler;

        /// <summary>
        /// Send a Get Temperature command.
        /// </summary>
        public void GetTemperature()
            => this._getTemperatureCommand.GetTemperature();

        /// <summary>
        /// Send a Get Temperature command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetTemperatureAsync()
            => await this._getTemperatureCommand.GetTemperatureAsync();

        // Same forwarding pattern as the other responses.
        void IOnGetTemperatureResponse.OnGetTemperatureResponse(GetTemperatureResponseEventArgs args)
        {
            this.GetTemperatureResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Main Led response is received.
        /// </summary>
        public event EventHandler<SetMainLedResponseEventArgs> SetMainLedResponseHandler;

        /// <summary>
        /// Send a Set Main Led command.
        /// </summary>
        /// <param name="red">The mix of red value between 0 and 255.</param>
        /// <param name="green">The mix of green value between 0 and 255.</param>
        /// <param name="blue">The mix of blue value between 0 and 255.</param>
        public void SetMainLed(byte red, byte green, byte blue)
            => this._setMainLedCommand.SetMainLed(red, green, blue);

        /// <summary>
        /// Send a Set Main Led command asynchronously.
        /// </summary>
        /// <param name="red">The mix of red value between 0 and 255.</param>
        /// <param name="green">The mix of green value between 0 and 255.</param>
        /// <param name="blue">The mix of blue value between 0 and 255.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetMainLedAsync(byte red, byte green, byte blue)
            => await this._setMainLedCommand.SetMainLedAsync(red, green, blue);

        // Each colour channel is a byte, so out-of-range values cannot reach the command, and no
        // clamping is done here.
        void IOnSetMainLedResponse.OnSetMainLedResponse(SetMainLedResponseEventArgs args)
        {
            this.SetMainLedResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Back Led Brightness response is received.
        /// </summary>
        public event EventHandler<SetBackLedBrightnessResponseEventArgs> SetBackLedBrightnessResponseHandler;

        /// <summary>
        /// Send a Set Back Led Brightness command.
        /// </summary>
        /// <param name="brightness">The brightness of the led between 0 and 255.</param>
        public void SetBackLedBrightness(byte brightness)
            => this._setBackLedBrightnessCommand.SetBackLedBrightness(brightness);

        /// <summary>
        /// Send a Set Back Led Brightness command asynchronously.
        /// </summary>
        /// <param name="brightness">The brightness of the led between 0 and 255.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetBackLedBrightnessAsync(byte brightness)
            => await this._setBackLedBrightnessCommand.SetBackLedBrightnessAsync(brightness);

        // Brightness is a byte from 0 to 255. No clamping is done here.
        void IOnSetBackLedBrightnessResponse.OnSetBackLedBrightnessResponse(SetBackLedBrightnessResponseEventArgs args)
        {
            this.SetBackLedBrightnessResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Roll response is received.
        /// </summary>
        public event EventHandler<RollResponseEventArgs> RollResponseHandler;

        /// <summary>
        /// Send a Roll command.
        /// </summary>
        /// <param name="velocity">The roll velocity between 0 and 255.</param>
        /// <param name="heading">The heading to roll towards between 0 and 359.</param>
        /// <param name="state">A value of whether to stabilize during the roll.</param>
        /// <param name="reverseFlag">A value of how far forward the toy's positive x-axis points.</param>
        public void Roll(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
            => this._rollCommand.Roll(velocity, heading, state, reverseFlag);

        /// <summary>
        /// Send a Roll command asynchronously.
        /// </summary>
        /// <param name="velocity">The roll velocity between 0 and 255.</param>
        /// <param name="heading">The heading to roll towards between 0 and 359.</param>
        /// <param name="state">A value of whether to stabilize during the roll.</param>
        /// <param name="reverseFlag">A value of how far forward the toy's positive x-axis points.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task RollAsync(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
            => await this._rollCommand.RollAsync(velocity, heading, state, reverseFlag);

        // The velocity is a byte, so it cannot be negative. The heading is a short, so values
        // outside 0 to 359 can still be passed, and none are rejected here.
        void IOnRollResponse.OnRollResponse(RollResponseEventArgs args)
        {
            this.RollResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Boost response is received.
        /// </summary>
        public event EventHandler<BoostResponseEventArgs> BoostResponseHandler;

        /// <summary>
        /// Send a Boost command.
        /// </summary>
        /// <param name="time">The time duration of the boost in 10ths of second.  Max 255.</param>
        /// <param name="heading">The heading to boost towards in degrees.</param>
        public void Boost(byte time, short heading)
            => this._boostCommand.Boost(time, heading);

        /// <summary>
        /// Send a Boost command asynchronously.
        /// </summary>
        /// <param name="time">The time duration of the boost in 10ths of second.  Max 255.</param>
        /// <param name="heading">The heading to boost towards in degrees.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task BoostAsync(byte time, short heading)
            => await this._boostCommand.BoostAsync(time, heading);

        // The time is in tenths of a second, so the byte maximum of 255 means 25.5 seconds.
        void IOnBoostResponse.OnBoostResponse(BoostResponseEventArgs args)
        {
            this.BoostResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Raw Motors response is received.
        /// </summary>
        public event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;

        /// <summary>
        /// Send a Set Raw Motors command.
        /// </summary>
        /// <param name="leftMode">The mode of motor control for the left tread.</param>
        /// <param name="leftSpeed">The speed of the left motor.</param>
        /// <param name="rightMode">The mode of motor control for the right tread.</param>
        /// <param name="rightSpeed">The speed of the right motor.</param>
        public void SetRawMotors(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
            => this._setRawMotorsCommand.SetRawMotors(leftMode, leftSpeed, rightMode, rightSpeed);

        /// <summary>
        /// Send a Set Raw Motors command asynchronously.
        /// </summary>
        /// <param name="leftMode">The mode of motor control for the left tread.</param>
        /// <param name="leftSpeed">The speed of the left motor.</param>
        /// <param name="rightMode">The mode of motor control for the right tread.</param>
        /// <param name="rightSpeed">The speed of the right motor.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
            => await this._setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftSpeed, rightMode, rightSpeed);

        // Each side takes its own mode and a byte speed, passed through in left-then-right order.
        void IOnSetRawMotorsResponse.OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args)
        {
            this.SetRawMotorsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Motion Timeout response is received.
        /// </summary>
        public event EventHandler<SetMotionTimeoutResponseEventArgs> SetMotionTimeoutResponseHandler;

        /// <summary>
        /// Send a Set Motion Timeout command.
        /// </summary>
        /// <param name="timeout">The timeout value in ms.</param>
        public void SetMotionTimeout(ushort timeout)
            => this._setMotionTimeoutCommand.SetMotionTimeout(timeout);

        /// <summary>
        /// Send a Set Motion Timeout command asynchronously.
        /// </summary>
        /// <param name="timeout">The timeout value in ms.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetMotionTimeoutAsync(ushort timeout)
            => await this._setMotionTimeoutCommand.SetMotionTimeoutAsync(timeout);

        // The timeout is in milliseconds with a ushort maximum of 65535, which is about 65.5
        // seconds.
        void IOnSetMotionTimeoutResponse.OnSetMotionTimeoutResponse(SetMotionTimeoutResponseEventArgs args)
        {
            this.SetMotionTimeoutResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Persistent Options response is received.
        /// </summary>
        public event EventHandler<SetPersistentOptionsResponseEventArgs> SetPersistentOptionsResponseHandler;

        /// <summary>
        /// Send a Set Persistent Options command.
        /// </summary>
        /// <param name="disableSleepInCharger">True to disable sleep while on charger, False otherwise.</param>
        /// <param name="enableVectorDrive">True to enable vector drive, False otherwise.</param>
        /// <param name="disableSelfLevelInCharger">True to disable self level while on charger, False otherwise.</param>
        /// <param name="enableTailLightAlwaysOn">True to enable the tail light always on, False otherwise.</param>
        /// <param name="enableMotionTimeout">True to enable the motion timeout, False otherwise.</param>
        /// <param name="enableGyroMaxNotify">True to enable the gyro max notify, False otherwise.</param>
        /// <param name="enableFullSpeed">True to allow faster than comfort speed, False otherwise.</param>
        public void SetPersistentOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
            => this._setPersistentOptionsCommand.SetPersistentOptions(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);

        /// <summary>
        /// Send a Set Persistent Options command asynchronously.
        /// </summary>
        /// <param name="disableSleepInCharger">True to disable sleep while on charger, False otherwise.</param>
        /// <param name="enableVectorDrive">True to enable vector drive, False otherwise.</param>
        /// <param name="disableSelfLevelInCharger">True to disable self level while on charger, False otherwise.</param>
        /// <param name="enableTailLightAlwaysOn">True to enable the tail light always on, False otherwise.</param>
        /// <param name="enableMotionTimeout">True to enable the motion timeout, False otherwise.</param>
        /// <param name="enableGyroMaxNotify">True to enable the gyro max notify, False otherwise.</param>
        /// <param name="enableFullSpeed">True to allow faster than comfort speed, False otherwise.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetPersistentOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
            => await this._setPersistentOptionsCommand.SetPersistentOptionsAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);

        // The persistent and temporary setters take the same seven flags in the same order. A
        // change to the parameter order in one should be matched in the other.
        void IOnSetPersistentOptionsResponse.OnSetPersistentOptionsResponse(SetPersistentOptionsResponseEventArgs args)
        {
            this.SetPersistentOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Persistent Options response is received.
        /// </summary>
        public event EventHandler<GetPersistentOptionsResponseEventArgs> GetPersistentOptionsResponseHandler;

        /// <summary>
        /// Send a Get Persistent Options command.
        /// </summary>
        public void GetPersistentOptions()
            => this._getPersistentOptionsCommand.GetPersistentOptions();

        /// <summary>
        /// Send a Get Persistent Options command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetPersistentOptionsAsync()
            => await this._getPersistentOptionsCommand.GetPersistentOptionsAsync();

        // Same forwarding pattern as the other responses.
        void IOnGetPersistentOptionsResponse.OnGetPersistentOptionsResponse(GetPersistentOptionsResponseEventArgs args)
        {
            this.GetPersistentOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Set Temporary Options response is received.
        /// </summary>
        public event EventHandler<SetTemporaryOptionsResponseEventArgs> SetTemporaryOptionsResponseHandler;

        /// <summary>
        /// Send a Set Temporary Options command.
        /// </summary>
        /// <param name="disableSleepInCharger">True to disable sleep while on charger, False otherwise.</param>
        /// <param name="enableVectorDrive">True to enable vector drive, False otherwise.</param>
        /// <param name="disableSelfLevelInCharger">True to disable self level while on charger, False otherwise.</param>
        /// <param name="enableTailLightAlwaysOn">True to enable the tail light always on, False otherwise.</param>
        /// <param name="enableMotionTimeout">True to enable the motion timeout, False otherwise.</param>
        /// <param name="enableGyroMaxNotify">True to enable the gyro max notify, False otherwise.</param>
        /// <param name="enableFullSpeed">True to allow faster than comfort speed, False otherwise.</param>
        public void SetTemporaryOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
            => this._setTemporaryOptionsCommand.SetTemporaryOptions(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);

        /// <summary>
        /// Send a Set Temporary Options command asynchronously.
        /// </summary>
        /// <param name="disableSleepInCharger">True to disable sleep while on charger, False otherwise.</param>
        /// <param name="enableVectorDrive">True to enable vector drive, False otherwise.</param>
        /// <param name="disableSelfLevelInCharger">True to disable self level while on charger, False otherwise.</param>
        /// <param name="enableTailLightAlwaysOn">True to enable the tail light always on, False otherwise.</param>
        /// <param name="enableMotionTimeout">True to enable the motion timeout, False otherwise.</param>
        /// <param name="enableGyroMaxNotify">True to enable the gyro max notify, False otherwise.</param>
        /// <param name="enableFullSpeed">True to allow faster than comfort speed, False otherwise.</param>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task SetTemporaryOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
            => await this._setTemporaryOptionsCommand.SetTemporaryOptionsAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);

        // Takes the same flag set as the persistent options setter.
        void IOnSetTemporaryOptionsResponse.OnSetTemporaryOptionsResponse(SetTemporaryOptionsResponseEventArgs args)
        {
            this.SetTemporaryOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Temporary Options response is received.
        /// </summary>
        public event EventHandler<GetTemporaryOptionsResponseEventArgs> GetTemporaryOptionsResponseHandler;

        /// <summary>
        /// Send a Get Temporary Options command.
        /// </summary>
        public void GetTemporaryOptions()
            => this._getTemporaryOptionsCommand.GetTemporaryOptions();

        /// <summary>
        /// Send a Get Temporary Options command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetTemporaryOptionsAsync()
            => await this._getTemporaryOptionsCommand.GetTemporaryOptionsAsync();

        // Same forwarding pattern as the other responses.
        void IOnGetTemporaryOptionsResponse.OnGetTemporaryOptionsResponse(GetTemporaryOptionsResponseEventArgs args)
        {
            this.GetTemporaryOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Get Sku response is received.
        /// </summary>
        public event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;

        /// <summary>
        /// Send a Get Sku command.
        /// </summary>
        public void GetSku()
            => this._getSkuCommand.GetSku();

        /// <summary>
        /// Send a Get Sku command asynchronously.
        /// </summary>
        /// <remarks>Throws an exception if a timeout happens.</remarks>
        public async Task GetSkuAsync()
            => await this._getSkuCommand.GetSkuAsync();

        // Same forwarding pattern as the other responses.
        void IOnGetSkuResponse.OnGetSkuResponse(GetSkuResponseEventArgs args)
        {
            this.GetSkuResponseHandler?.Invoke(this, args);
        }
        #endregion
        #region Async
        /// <summary>
        /// Raised when the Battery State Changed Notify response is received.
        /// </summary>
        public event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;

        // Notifications can arrive at any time, not only after a request, so subscribers should
        // expect to be called from whatever thread delivers device messages.
        void IOnBatteryStateChangedNotify.OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args)
        {
            this.BatteryStateChangedNotifyHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Sensor Streaming Data Notify response is received.
        /// </summary>
        public event EventHandler<SensorStreamingDataNotifyEventArgs> SensorStreamingDataNotifyHandler;

        // Carries the streamed samples requested through set data streaming. Nothing here filters
        // them by sensor group or mask.
        void IOnSensorStreamingDataNotify.OnSensorStreamingDataNotify(SensorStreamingDataNotifyEventArgs args)
        {
            this.SensorStreamingDataNotifyHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Will Sleep Notify response is received.
        /// </summary>
        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;

        // Raised before sleep, so it is the last point at which commands can be expected to reach
        // the toy.
        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args)
        {
            this.WillSleepNotifyHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Collision Detected Notify response is received.
        /// </summary>
        public event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;

        // Reports collisions configured through configure collision detection.
        void IOnCollisionDetectedNotify.OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args)
        {
            this.CollisionDetectedNotifyHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Gyro Max Notify response is received.
        /// </summary>
        public event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;

        // Corresponds to the gyro max notify flag in the persistent and temporary options.
        void IOnGyroMaxNotify.OnGyroMaxNotify(GyroMaxNotifyEventArgs args)
        {
            this.GyroMaxNotifyHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Raised when the Did Sleep Notify response is received.
        /// </summary>
        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;

        // Once this is raised, the toy is asleep, and commands sent afterwards may go unanswered.
        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args)
        {
            this.DidSleepNotifyHandler?.Invoke(this, args);
        }
        #endregion
        #endregion
    }
}
