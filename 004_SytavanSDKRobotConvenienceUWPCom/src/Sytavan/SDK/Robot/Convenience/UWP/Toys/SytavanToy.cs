/*
 * Wraps one native robot handle and exposes each robot request as a pair of methods: a blocking
 * call and an awaitable Task call. The bridge adapter, handle and discovery string go straight to
 * the Toy base. Both forms pass their arguments unchanged to a command object that the constructor
 * builds once, with this toy as its argument. For every request and every unsolicited
 * notification, the class explicitly implements a matching IOn... callback whose only job is to
 * re-raise its arguments on a public event, with the toy as sender. The constructor builds all
 * command objects first, then the LED, drive and stats controls. Last, it describes the streamable
 * sensors as named groups of bit-mask channels and gives that list to the sensor control.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Async;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Bootloader;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using RawMotorModes = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.RawMotorModes;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Every IOn... interface in this list is implemented explicitly further down. Its callback can
    /// therefore be called only through a reference typed as that interface. On the class itself,
    /// only the matching public event and the request methods are visible.
    /// </summary>
    internal sealed class SytavanToy : Toy, ISytavanToy,
        IOnBatteryStateChangedNotify, IOnBeginReflashResponse, IOnBoostResponse, IOnCollisionDetectedNotify, IOnConfigureCollisionDetectionResponse, IOnConfigureLocatorResponse, IOnDidSleepNotify, IOnEnableBatteryStateChangedNotifyResponse, IOnGetBluetoothInfoResponse, IOnGetChargerStateResponse, IOnGetChassisIdResponse, IOnGetPersistentOptionsResponse, IOnGetPowerStateResponse, IOnGetTemperatureResponse, IOnGetTemporaryOptionsResponse, IOnGetVersionsResponse, IOnGyroMaxNotify, IOnHereIsPageResponse, IOnJumpToBootloaderResponse, IOnJumpToMainResponse, IOnPingResponse, IOnRollResponse, IOnSelfLevelResponse, IOnSensorStreamingDataNotify, IOnSetBackLedBrightnessResponse, IOnSetBluetoothNameResponse, IOnSetDataStreamingResponse, IOnSetHeadingResponse, IOnSetInactivityTimeoutResponse, IOnSetMainLedResponse, IOnSetMotionTimeoutResponse, IOnSetPersistentOptionsResponse, IOnSetRawMotorsResponse, IOnSetRotationRateResponse, IOnSetStabilizationResponse, IOnSetTemporaryOptionsResponse, IOnSleepResponse, IOnWillSleepNotify
    {
        #region Backing Fields

        // Command Fields
        private readonly PingCommand _pingCommand;
        /// <summary>
        /// There is one command object per request type, each created once in the constructor and
        /// reused for every call. Two successive Ping calls, for example, go through the same
        /// PingCommand instance.
        /// </summary>
        private readonly GetVersionsCommand _getVersionsCommand;
        private readonly SetBluetoothNameCommand _setBluetoothNameCommand;
        private readonly GetBluetoothInfoCommand _getBluetoothInfoCommand;
        private readonly GetPowerStateCommand _getPowerStateCommand;
        private readonly EnableBatteryStateChangedNotifyCommand _enableBatteryStateChangedNotifyCommand;
        private readonly SleepCommand _sleepCommand;
        private readonly SetInactivityTimeoutCommand _setInactivityTimeoutCommand;
        private readonly GetChargerStateCommand _getChargerStateCommand;
        private readonly JumpToBootloaderCommand _jumpToBootloaderCommand;
        private readonly BeginReflashCommand _beginReflashCommand;
        private readonly HereIsPageCommand _hereIsPageCommand;
        private readonly JumpToMainCommand _jumpToMainCommand;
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

        // Async Command Fields
        private readonly BatteryStateChangedNotifyCommand _batteryStateChangedNotifyCommand;
        /// <summary>
        /// These six notification commands pair with the IOn...Notify callbacks further down. The
        /// class has no method that sends them; for each one it only offers an event to receive it.
        /// </summary>
        private readonly SensorStreamingDataNotifyCommand _sensorStreamingDataNotifyCommand;
        private readonly WillSleepNotifyCommand _willSleepNotifyCommand;
        private readonly CollisionDetectedNotifyCommand _collisionDetectedNotifyCommand;
        private readonly GyroMaxNotifyCommand _gyroMaxNotifyCommand;
        private readonly DidSleepNotifyCommand _didSleepNotifyCommand;

        // Control Fields
        private readonly Controls.v1.LedControl _ledControl;
        /// <summary>
        /// The fields are typed as the concrete v1 controls. Outside code sees them only through
        /// the interface-typed accessors below.
        /// </summary>
        private readonly Controls.v1.DriveControl _driveControl;
        private readonly Controls.v1.StatsControl _statsControl;
        private readonly Controls.v1.SensorControl _sensorControl;

        // Accessors
        public ILedControl LedControl => _ledControl;
        /// <summary>
        /// The expression-bodied accessors return the same instances every time, because the fields
        /// are readonly and set once in the constructor.
        /// </summary>
        public IDriveControl DriveControl => _driveControl;
        public IStatsControl StatsControl => _statsControl;
        public ISensorControl SensorControl => _sensorControl;

        #endregion

        #region Public Members

        /// <summary>
        /// This fixed type identifies the toy as a Sytavan regardless of its discovery string.
        /// </summary>
        public override ToyTypes ToyType => ToyTypes.Sytavan;

        #endregion

        #region Constructor

        /// <summary>
        /// The arguments go to the Toy base before any field is set. The body then builds, in this
        /// order: request commands, notification commands, the LED, drive and stats controls, and
        /// finally the sensor control. As a result, every command field is assigned before any
        /// control receives this toy.
        /// </summary>
        public SytavanToy(
            INativeBridgeAdapter nativeBridgeAdapter,
            int nativeToy,
            string discoveryString
        ) : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Command Instances
            _pingCommand = new PingCommand(this);
            // Each command receives a toy that is still being constructed. The controls and later
            // command fields are still null at this point.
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

            // Async Command Instances
            _batteryStateChangedNotifyCommand = new BatteryStateChangedNotifyCommand(this);
            // Notification commands are built the same way, but only after all request commands
            // exist.
            _sensorStreamingDataNotifyCommand = new SensorStreamingDataNotifyCommand(this);
            _willSleepNotifyCommand = new WillSleepNotifyCommand(this);
            _collisionDetectedNotifyCommand = new CollisionDetectedNotifyCommand(this);
            _gyroMaxNotifyCommand = new GyroMaxNotifyCommand(this);
            _didSleepNotifyCommand = new DidSleepNotifyCommand(this);

            // Control Instances
            _ledControl = new Controls.v1.LedControl(this);
            // The sensor control is not built alongside these controls because it needs the sensor
            // group list assembled below.
            _driveControl = new Controls.v1.DriveControl(this);
            _statsControl = new Controls.v1.StatsControl(this);

            // Sensors
            var sensorGroups = new List<SensorGroup>();

            {
                // Sensor Group 1 - Attitude
                var sensors = new List<Sensor>();
                // Each braced block scopes its own sensors and group locals, so the next block can
                // reuse those names. The same List object is passed to SensorGroup first and
                // filled with sensors afterwards.
                var group = new SensorGroup(
                    "attitude",
                    1,
                    sensors
                );
                // Groups are appended in declaration order, so attitude is first in the list and
                // speed is last.
                sensorGroups.Add(group);

                // Each mask is a single bit: 262144 is 1<<18, 131072 is 1<<17 and 65536 is 1<<16.
                // Pitch, roll and yaw therefore occupy adjacent bits, listed from high to low. The
                // null third argument means these channels have no expression string.
                var pitch = new Sensor(262144u, "pitch", null);
                sensors.Add(pitch);

                var roll = new Sensor(131072u, "roll", null);
                sensors.Add(roll);

                var yaw = new Sensor(65536u, "yaw", null);
                sensors.Add(yaw);
            }

            {
                // Sensor Group 1 - Accelerometer
                var sensors = new List<Sensor>();
                var group = new SensorGroup(
                    "accelerometer",
                    1,
                    sensors
                );
                sensorGroups.Add(group);

                // The first argument, 4096u, is the mask bit 1<<14 as written here for y? No: for
                // x it is 32768u, 1<<15, and the 4096.0 inside the expression is a separate scale.
                // Read as written, a raw @var of 8192 gives 2.0 and -2048 gives -0.5.
                var accelerometerX = new Sensor(32768u, "x", "@var / 4096.0");
                sensors.Add(accelerometerX);

                var accelerometerY = new Sensor(16384u, "y", "@var / 4096.0");
                sensors.Add(accelerometerY);

                var accelerometerZ = new Sensor(8192u, "z", "@var / 4096.0");
                sensors.Add(accelerometerZ);
            }

            {
                // Sensor Group 1 - Gyroscope
                var sensors = new List<Sensor>();
                var group = new SensorGroup(
                    "gyroscope",
                    1,
                    sensors
                );
                sensorGroups.Add(group);

                // Masks 1<<12, 1<<11 and 1<<10 continue the descending run of group 1. The
                // expression multiplies by one tenth, so a raw 1234 becomes 123.4.
                var gyroscopeX = new Sensor(4096u, "x", "@var * 0.1");
                sensors.Add(gyroscopeX);

                var gyroscopeY = new Sensor(2048u, "y", "@var * 0.1");
                sensors.Add(gyroscopeY);

                var gyroscopeZ = new Sensor(1024u, "z", "@var * 0.1");
                sensors.Add(gyroscopeZ);
            }

            {
                // Sensor Group 1 - Back EMF
                var sensors = new List<Sensor>();
                var group = new SensorGroup(
                    "backEmf",
                    1,
                    sensors
                );
                sensorGroups.Add(group);

                // Back EMF uses bits 1<<6 and 1<<5. No group-1 sensor declared here uses bits 7 to
                // 9 or 0 to 4.
                var backEmfLeft = new Sensor(64u, "left", null);
                sensors.Add(backEmfLeft);

                var backEmfRight = new Sensor(32u, "right", null);
                sensors.Add(backEmfRight);
            }

            {
                // Sensor Group 2 - Quaternion
                var sensors = new List<Sensor>();
                // Group 2 masks use bits 31 down to 22, none of which any group-1 sensor uses.
                // Within each group, every mask is a distinct single bit.
                var group = new SensorGroup(
                    "quaternion",
                    2,
                    sensors
                );
                sensorGroups.Add(group);

                // 2147483648u is 1<<31. It needs the uint suffix because it exceeds int.MaxValue.
                // Dividing by 10000.0 maps a raw 10000 to 1.0 and a raw -7071 to -0.7071.
                var quaternionX = new Sensor(2147483648u, "x", "@var / 10000.0");
                sensors.Add(quaternionX);

                var quaternionY = new Sensor(1073741824u, "y", "@var / 10000.0");
                sensors.Add(quaternionY);

                var quaternionZ = new Sensor(536870912u, "z", "@var / 10000.0");
                sensors.Add(quaternionZ);

                var quaternionW = new Sensor(268435456u, "w", "@var / 10000.0");
                sensors.Add(quaternionW);
            }

            {
                // Sensor Group 2 - Locator
                var sensors = new List<Sensor>();
                var group = new SensorGroup(
                    "locator",
                    2,
                    sensors
                );
                sensorGroups.Add(group);

                // Locator x and y take masks 1<<27 and 1<<26 and carry no expression.
                var locatorX = new Sensor(134217728u, "x", null);
                sensors.Add(locatorX);

                var locatorY = new Sensor(67108864u, "y", null);
                sensors.Add(locatorY);
            }

            {
                // Sensor Group 2 - Acceleration One
                var sensors = new List<Sensor>();
                var group = new SensorGroup(
                    "accelOne",
                    2,
                    sensors
                );
                sensorGroups.Add(group);

                // This is a single-sensor group with mask 1<<25, and its sensor has the same name
                // as the group.
                var accelOne = new Sensor(33554432u, "accelOne", null);
                sensors.Add(accelOne);
            }

            {
                // Sensor Group 2 - Velocity
                var sensors = new List<Sensor>();
                var group = new SensorGroup(
                    "velocity",
                    2,
                    sensors
                );
                sensorGroups.Add(group);

                // Masks are 1<<24 and 1<<23. The one-tenth scale turns a raw 57 into 5.7.
                var velocityX = new Sensor(16777216u, "x", "@var * 0.1");
                sensors.Add(velocityX);

                var velocityY = new Sensor(8388608u, "y", "@var * 0.1");
                sensors.Add(velocityY);
            }

            {
                // Sensor Group 2 - Speed
                var sensors = new List<Sensor>();
                var group = new SensorGroup(
                    "speed",
                    2,
                    sensors
                );
                sensorGroups.Add(group);

                // Speed takes 1<<22, the lowest group-2 bit here. The list now holds nine groups:
                // four numbered 1 and five numbered 2.
                var speed = new Sensor(4194304u, "speed", null);
                sensors.Add(speed);
            }

            // This control is built last because it takes the complete group list, in addition to
            // this toy like the other controls.
            _sensorControl = new Controls.v1.SensorControl(this, sensorGroups);
        }
        #endregion

        #region Methods

        #region Command Members


        #region PingCommand

        /// <summary>
        /// This event is raised only from the explicit IOnPingResponse callback below, with this
        /// toy as sender. With no subscribers, the response is dropped.
        /// </summary>
        public event EventHandler<PingResponseEventArgs> PingResponseHandler;

        /// <summary>
        /// All subscribers run synchronously on whatever thread invokes this callback. If one of
        /// them throws, later subscribers do not run and the exception returns to the invoker.
        /// </summary>
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args)
        {
            // The ?. operator reads the delegate once. A handler removed on another thread between
            // the check and the call therefore cannot cause a NullReferenceException.
            PingResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// This form returns nothing. The only channel in this class for the reply is
        /// PingResponseHandler.
        /// </summary>
        public void Ping()
        {
            _pingCommand.Ping();
        }

        /// <summary>
        /// This form awaits the command's task, so an exception from PingAsync is rethrown to this
        /// method's caller rather than lost.
        /// </summary>
        public async Task PingAsync()
        {
            await _pingCommand.PingAsync();
        }

        #endregion

        #region GetVersionsCommand

        public event EventHandler<GetVersionsResponseEventArgs> GetVersionsResponseHandler;

        void IOnGetVersionsResponse.OnGetVersionsResponse(GetVersionsResponseEventArgs args)
        {
            GetVersionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Same shape as Ping: the blocking call forwards, and the result arrives only through
        /// GetVersionsResponseHandler.
        /// </summary>
        public void GetVersions()
        {
            _getVersionsCommand.GetVersions();
        }

        public async Task GetVersionsAsync()
        {
            await _getVersionsCommand.GetVersionsAsync();
        }

        #endregion

        #region SetBluetoothNameCommand

        public event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;

        void IOnSetBluetoothNameResponse.OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args)
        {
            SetBluetoothNameResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The name is passed straight through. This class does no null or length handling; that is
        /// left to the command.
        /// </summary>
        public void SetBluetoothName(string name)
        {
            _setBluetoothNameCommand.SetBluetoothName(name);
        }

        public async Task SetBluetoothNameAsync(string name)
        {
            await _setBluetoothNameCommand.SetBluetoothNameAsync(name);
        }

        #endregion

        #region GetBluetoothInfoCommand

        public event EventHandler<GetBluetoothInfoResponseEventArgs> GetBluetoothInfoResponseHandler;

        void IOnGetBluetoothInfoResponse.OnGetBluetoothInfoResponse(GetBluetoothInfoResponseEventArgs args)
        {
            GetBluetoothInfoResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Bluetooth info is requested here. The reply reaches subscribers of
        /// GetBluetoothInfoResponseHandler.
        /// </summary>
        public void GetBluetoothInfo()
        {
            _getBluetoothInfoCommand.GetBluetoothInfo();
        }

        public async Task GetBluetoothInfoAsync()
        {
            await _getBluetoothInfoCommand.GetBluetoothInfoAsync();
        }

        #endregion

        #region GetPowerStateCommand

        public event EventHandler<GetPowerStateResponseEventArgs> GetPowerStateResponseHandler;

        void IOnGetPowerStateResponse.OnGetPowerStateResponse(GetPowerStateResponseEventArgs args)
        {
            GetPowerStateResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Power state replies arrive on GetPowerStateResponseHandler. That event is separate from
        /// the battery notification event further down.
        /// </summary>
        public void GetPowerState()
        {
            _getPowerStateCommand.GetPowerState();
        }

        public async Task GetPowerStateAsync()
        {
            await _getPowerStateCommand.GetPowerStateAsync();
        }

        #endregion

        #region EnableBatteryStateChangedNotifyCommand

        /// <summary>
        /// This response event is distinct from BatteryStateChangedNotifyHandler further down.
        /// Subscribing to one does not subscribe to the other.
        /// </summary>
        public event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs>
            EnableBatteryStateChangedNotifyResponseHandler;

        void IOnEnableBatteryStateChangedNotifyResponse.OnEnableBatteryStateChangedNotifyResponse(
            EnableBatteryStateChangedNotifyResponseEventArgs args)
        {
            EnableBatteryStateChangedNotifyResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The isEnabled flag is forwarded as is, and both true and false reach the command.
        /// </summary>
        public void EnableBatteryStateChangedNotify(bool isEnabled)
        {
            _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled);
        }

        public async Task EnableBatteryStateChangedNotifyAsync(bool isEnabled)
        {
            await _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled);
        }

        #endregion

        #region SleepCommand

        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;

        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args)
        {
            SleepResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Sleep's reply comes through SleepResponseHandler. WillSleepNotifyHandler and
        /// DidSleepNotifyHandler are separate events.
        /// </summary>
        public void Sleep(IntervalOptions interval)
        {
            _sleepCommand.Sleep(interval);
        }

        public async Task SleepAsync(IntervalOptions interval)
        {
            await _sleepCommand.SleepAsync(interval);
        }

        #endregion

        #region SetInactivityTimeoutCommand

        public event EventHandler<SetInactivityTimeoutResponseEventArgs> SetInactivityTimeoutResponseHandler;

        void IOnSetInactivityTimeoutResponse.OnSetInactivityTimeoutResponse(SetInactivityTimeoutResponseEventArgs args)
        {
            SetInactivityTimeoutResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Because the parameter is a ushort, the timeout can range from 0 to 65535. No clamping
        /// happens in this class.
        /// </summary>
        public void SetInactivityTimeout(ushort timeout)
        {
            _setInactivityTimeoutCommand.SetInactivityTimeout(timeout);
        }

        public async Task SetInactivityTimeoutAsync(ushort timeout)
        {
            await _setInactivityTimeoutCommand.SetInactivityTimeoutAsync(timeout);
        }

        #endregion

        #region GetChargerStateCommand

        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;

        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args)
        {
            GetChargerStateResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The charger state reply reaches subscribers through GetChargerStateResponseHandler.
        /// </summary>
        public void GetChargerState()
        {
            _getChargerStateCommand.GetChargerState();
        }

        public async Task GetChargerStateAsync()
        {
            await _getChargerStateCommand.GetChargerStateAsync();
        }

        #endregion

        #region JumpToBootloaderCommand

        public event EventHandler<JumpToBootloaderResponseEventArgs> JumpToBootloaderResponseHandler;

        void IOnJumpToBootloaderResponse.OnJumpToBootloaderResponse(JumpToBootloaderResponseEventArgs args)
        {
            JumpToBootloaderResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// JumpToBootloader, BeginReflash, HereIsPage and JumpToMain come from the bootloader
        /// command namespace. This class enforces no order among them, so callers choose the
        /// sequence.
        /// </summary>
        public void JumpToBootloader()
        {
            _jumpToBootloaderCommand.JumpToBootloader();
        }

        public async Task JumpToBootloaderAsync()
        {
            await _jumpToBootloaderCommand.JumpToBootloaderAsync();
        }

        #endregion


        #region BeginReflashCommand

        public event EventHandler<BeginReflashResponseEventArgs> BeginReflashResponseHandler;

        void IOnBeginReflashResponse.OnBeginReflashResponse(BeginReflashResponseEventArgs args)
        {
            BeginReflashResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// BeginReflash takes no arguments here. Its outcome is reported only through
        /// BeginReflashResponseHandler.
        /// </summary>
        public void BeginReflash()
        {
            _beginReflashCommand.BeginReflash();
        }

        public async Task BeginReflashAsync()
        {
            await _beginReflashCommand.BeginReflashAsync();
        }

        #endregion

        #region HereIsPageCommand

        public event EventHandler<HereIsPageResponseEventArgs> HereIsPageResponseHandler;

        void IOnHereIsPageResponse.OnHereIsPageResponse(HereIsPageResponseEventArgs args)
        {
            HereIsPageResponseHandler?.Invoke(this, args);
        }


        /// <summary>
        /// The array reference is passed on without being copied by this method. Null handling is
        /// left to the command.
        /// </summary>
        public void HereIsPage(byte[] data)
        {
            _hereIsPageCommand.HereIsPage(data);
        }

        public async Task HereIsPageAsync(byte[] data)
        {
            await _hereIsPageCommand.HereIsPageAsync(data);
        }

        #endregion

        #region JumpToMainCommand

        public event EventHandler<JumpToMainResponseEventArgs> JumpToMainResponseHandler;

        void IOnJumpToMainResponse.OnJumpToMainResponse(JumpToMainResponseEventArgs args)
        {
            JumpToMainResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// JumpToMain's reply, if one reaches the toy, is raised on JumpToMainResponseHandler.
        /// </summary>
        public void JumpToMain()
        {
            _jumpToMainCommand.JumpToMain();
        }

        public async Task JumpToMainAsync()
        {
            await _jumpToMainCommand.JumpToMainAsync();
        }

        #endregion

        #region SetHeadingCommand

        public event EventHandler<SetHeadingResponseEventArgs> SetHeadingResponseHandler;

        void IOnSetHeadingResponse.OnSetHeadingResponse(SetHeadingResponseEventArgs args)
        {
            SetHeadingResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// SetHeading takes an unsigned ushort, whereas Roll and Boost take a signed short heading.
        /// Values are not converted between the two here.
        /// </summary>
        public void SetHeading(ushort heading)
        {
            _setHeadingCommand.SetHeading(heading);
        }

        public async Task SetHeadingAsync(ushort heading)
        {
            await _setHeadingCommand.SetHeadingAsync(heading);
        }

        #endregion

        #region SetStabilizationCommand

        public event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;

        void IOnSetStabilizationResponse.OnSetStabilizationResponse(SetStabilizationResponseEventArgs args)
        {
            SetStabilizationResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Both true and false are forwarded, so this one method covers switching stabilization on
        /// and off.
        /// </summary>
        public void SetStabilization(bool isEnabled)
        {
            _setStabilizationCommand.SetStabilization(isEnabled);
        }

        public async Task SetStabilizationAsync(bool isEnabled)
        {
            await _setStabilizationCommand.SetStabilizationAsync(isEnabled);
        }

        #endregion

        #region SetRotationRateCommand

        public event EventHandler<SetRotationRateResponseEventArgs> SetRotationRateResponseHandler;

        void IOnSetRotationRateResponse.OnSetRotationRateResponse(SetRotationRateResponseEventArgs args)
        {
            SetRotationRateResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The rate is a byte, so 0 to 255, forwarded unchanged.
        /// </summary>
        public void SetRotationRate(byte rotationRate)
        {
            _setRotationRateCommand.SetRotationRate(rotationRate);
        }

        public async Task SetRotationRateAsync(byte rotationRate)
        {
            await _setRotationRateCommand.SetRotationRateAsync(rotationRate);
        }

        #endregion

        #region GetChassisIdCommand

        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;

        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args)
        {
            GetChassisIdResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The chassis ID reply arrives on GetChassisIdResponseHandler.
        /// </summary>
        public void GetChassisId()
        {
            _getChassisIdCommand.GetChassisId();
        }

        public async Task GetChassisIdAsync()
        {
            await _getChassisIdCommand.GetChassisIdAsync();
        }

        #endregion

        #region SelfLevelCommand

        public event EventHandler<SelfLevelResponseEventArgs> SelfLevelResponseHandler;

        void IOnSelfLevelResponse.OnSelfLevelResponse(SelfLevelResponseEventArgs args)
        {
            SelfLevelResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Seven arguments are forwarded in the same order: four flags, then three bytes. Swapping
        /// two arguments of the same type compiles silently, so keep this order when editing.
        /// </summary>
        public void SelfLevel(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit,
            byte timeout, byte accuracy)
        {
            _selfLevelCommand.SelfLevel(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout,
                accuracy);
        }

        public async Task SelfLevelAsync(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn,
            byte angleLimit, byte timeout, byte accuracy)
        {
            await _selfLevelCommand.SelfLevelAsync(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit,
                timeout, accuracy);
        }

        #endregion

        #region SetDataStreamingCommand

        public event EventHandler<SetDataStreamingResponseEventArgs> SetDataStreamingResponseHandler;

        void IOnSetDataStreamingResponse.OnSetDataStreamingResponse(SetDataStreamingResponseEventArgs args)
        {
            SetDataStreamingResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The arguments reach the command in exactly the order divisor, numSamplesPerPacket,
        /// mask1, packetCount, mask2. OR-ing constructor masks gives combined words; for example,
        /// pitch|roll|yaw is 262144+131072+65536 = 458752.
        /// </summary>
        public void SetDataStreaming(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount,
            uint mask2)
        {
            _setDataStreamingCommand.SetDataStreaming(divisor, numSamplesPerPacket, mask1, packetCount, mask2);
        }

        public async Task SetDataStreamingAsync(ushort divisor, ushort numSamplesPerPacket, uint mask1,
            byte packetCount, uint mask2)
        {
            await _setDataStreamingCommand.SetDataStreamingAsync(divisor, numSamplesPerPacket, mask1, packetCount,
                mask2);
        }

        #endregion

        #region ConfigureCollisionDetectionCommand

        public event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;

        void IOnConfigureCollisionDetectionResponse.OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args)
        {
            ConfigureCollisionDetectionResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The five bytes go in the order xThreshold, xSpeed, yThreshold, ySpeed, deadTime. All
        /// five share one type, so a reordering mistake would not be caught by the compiler.
        /// </summary>
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed,
            byte deadTime)
        {
            _configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed,
                deadTime);
        }

        public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed,
            byte deadTime)
        {
            await _configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold,
                ySpeed, deadTime);
        }

        #endregion

        #region ConfigureLocatorCommand

        public event EventHandler<ConfigureLocatorResponseEventArgs> ConfigureLocatorResponseHandler;

        void IOnConfigureLocatorResponse.OnConfigureLocatorResponse(ConfigureLocatorResponseEventArgs args)
        {
            ConfigureLocatorResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The flag byte comes first, followed by three signed shorts. Each short ranges from
        /// -32768 to 32767.
        /// </summary>
        public void ConfigureLocator(byte flag, short x, short y, short yaw)
        {
            _configureLocatorCommand.ConfigureLocator(flag, x, y, yaw);
        }

        public async Task ConfigureLocatorAsync(byte flag, short x, short y, short yaw)
        {
            await _configureLocatorCommand.ConfigureLocatorAsync(flag, x, y, yaw);
        }

        #endregion

        #region GetTemperatureCommand

        public event EventHandler<GetTemperatureResponseEventArgs> GetTemperatureResponseHandler;

        void IOnGetTemperatureResponse.OnGetTemperatureResponse(GetTemperatureResponseEventArgs args)
        {
            GetTemperatureResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The temperature reply arrives only through GetTemperatureResponseHandler.
        /// </summary>
        public void GetTemperature()
        {
            _getTemperatureCommand.GetTemperature();
        }

        public async Task GetTemperatureAsync()
        {
            await _getTemperatureCommand.GetTemperatureAsync();
        }

        #endregion

        #region SetMainLedCommand

        public event EventHandler<SetMainLedResponseEventArgs> SetMainLedResponseHandler;

        void IOnSetMainLedResponse.OnSetMainLedResponse(SetMainLedResponseEventArgs args)
        {
            SetMainLedResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// There are three byte channels, each 0 to 255, passed in red, green, blue order. For
        /// example, (255, 0, 0) sends exactly those values.
        /// </summary>
        public void SetMainLed(byte red, byte green, byte blue)
        {
            _setMainLedCommand.SetMainLed(red, green, blue);
        }

        public async Task SetMainLedAsync(byte red, byte green, byte blue)
        {
            await _setMainLedCommand.SetMainLedAsync(red, green, blue);
        }

        #endregion

        #region SetBackLedBrightnessCommand

        public event EventHandler<SetBackLedBrightnessResponseEventArgs> SetBackLedBrightnessResponseHandler;

        void IOnSetBackLedBrightnessResponse.OnSetBackLedBrightnessResponse(SetBackLedBrightnessResponseEventArgs args)
        {
            SetBackLedBrightnessResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Brightness is a single byte from 0 to 255, forwarded without scaling.
        /// </summary>
        public void SetBackLedBrightness(byte brightness)
        {
            _setBackLedBrightnessCommand.SetBackLedBrightness(brightness);
        }

        public async Task SetBackLedBrightnessAsync(byte brightness)
        {
            await _setBackLedBrightnessCommand.SetBackLedBrightnessAsync(brightness);
        }

        #endregion

        #region RollCommand

        public event EventHandler<RollResponseEventArgs> RollResponseHandler;

        void IOnRollResponse.OnRollResponse(RollResponseEventArgs args)
        {
            RollResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// velocity is a byte and heading a signed short. state and reverseFlag are enums forwarded
        /// without checks, so an integer cast outside their declared members also passes through.
        /// </summary>
        public void Roll(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
        {
            _rollCommand.Roll(velocity, heading, state, reverseFlag);
        }

        public async Task RollAsync(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
        {
            await _rollCommand.RollAsync(velocity, heading, state, reverseFlag);
        }

        #endregion

        #region BoostCommand

        public event EventHandler<BoostResponseEventArgs> BoostResponseHandler;

        void IOnBoostResponse.OnBoostResponse(BoostResponseEventArgs args)
        {
            BoostResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// time is a byte, and heading is a signed short as in Roll.
        /// </summary>
        public void Boost(byte time, short heading)
        {
            _boostCommand.Boost(time, heading);
        }

        public async Task BoostAsync(byte time, short heading)
        {
            await _boostCommand.BoostAsync(time, heading);
        }

        #endregion

        #region SetRawMotorsCommand

        public event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;

        void IOnSetRawMotorsResponse.OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args)
        {
            SetRawMotorsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// RawMotorModes resolves through the alias at the top to the Commands.Sytavan type. Each
        /// side's mode and speed are forwarded as a pair.
        /// </summary>
        public void SetRawMotors(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
        {
            _setRawMotorsCommand.SetRawMotors(leftMode, leftSpeed, rightMode, rightSpeed);
        }

        public async Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode,
            byte rightSpeed)
        {
            await _setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftSpeed, rightMode, rightSpeed);
        }

        #endregion

        #region SetMotionTimeoutCommand

        public event EventHandler<SetMotionTimeoutResponseEventArgs> SetMotionTimeoutResponseHandler;

        void IOnSetMotionTimeoutResponse.OnSetMotionTimeoutResponse(SetMotionTimeoutResponseEventArgs args)
        {
            SetMotionTimeoutResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// This has the same ushort range as SetInactivityTimeout, but the two are independent
        /// commands with separate events.
        /// </summary>
        public void SetMotionTimeout(ushort timeout)
        {
            _setMotionTimeoutCommand.SetMotionTimeout(timeout);
        }

        public async Task SetMotionTimeoutAsync(ushort timeout)
        {
            await _setMotionTimeoutCommand.SetMotionTimeoutAsync(timeout);
        }

        #endregion

        #region SetPersistentOptionsCommand

        public event EventHandler<SetPersistentOptionsResponseEventArgs> SetPersistentOptionsResponseHandler;

        void IOnSetPersistentOptionsResponse.OnSetPersistentOptionsResponse(SetPersistentOptionsResponseEventArgs args)
        {
            SetPersistentOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// Seven bools are forwarded in a fixed order. Because they share one type, swapped
        /// arguments still compile, so named arguments at call sites keep them straight.
        /// </summary>
        public void SetPersistentOptions(bool disableSleepInCharger, bool enableVectorDrive,
            bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout,
            bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            _setPersistentOptionsCommand.SetPersistentOptions(disableSleepInCharger, enableVectorDrive,
                disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify,
                enableFullSpeed);
        }

        public async Task SetPersistentOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive,
            bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout,
            bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            await _setPersistentOptionsCommand.SetPersistentOptionsAsync(disableSleepInCharger, enableVectorDrive,
                disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify,
                enableFullSpeed);
        }

        #endregion

        #region GetPersistentOptionsCommand

        public event EventHandler<GetPersistentOptionsResponseEventArgs> GetPersistentOptionsResponseHandler;

        void IOnGetPersistentOptionsResponse.OnGetPersistentOptionsResponse(GetPersistentOptionsResponseEventArgs args)
        {
            GetPersistentOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The persistent options reply arrives on its own event, separate from the temporary
        /// options reply.
        /// </summary>
        public void GetPersistentOptions()
        {
            _getPersistentOptionsCommand.GetPersistentOptions();
        }

        public async Task GetPersistentOptionsAsync()
        {
            await _getPersistentOptionsCommand.GetPersistentOptionsAsync();
        }

        #endregion

        #region SetTemporaryOptionsCommand

        public event EventHandler<SetTemporaryOptionsResponseEventArgs> SetTemporaryOptionsResponseHandler;

        void IOnSetTemporaryOptionsResponse.OnSetTemporaryOptionsResponse(SetTemporaryOptionsResponseEventArgs args)
        {
            SetTemporaryOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// This takes the same seven flags in the same order as SetPersistentOptions, but goes
        /// through the temporary-options command with its own response event.
        /// </summary>
        public void SetTemporaryOptions(bool disableSleepInCharger, bool enableVectorDrive,
            bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout,
            bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            _setTemporaryOptionsCommand.SetTemporaryOptions(disableSleepInCharger, enableVectorDrive,
                disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify,
                enableFullSpeed);
        }

        public async Task SetTemporaryOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive,
            bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout,
            bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            await _setTemporaryOptionsCommand.SetTemporaryOptionsAsync(disableSleepInCharger, enableVectorDrive,
                disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify,
                enableFullSpeed);
        }

        #endregion

        #region GetTemporaryOptionsCommand

        public event EventHandler<GetTemporaryOptionsResponseEventArgs> GetTemporaryOptionsResponseHandler;

        void IOnGetTemporaryOptionsResponse.OnGetTemporaryOptionsResponse(GetTemporaryOptionsResponseEventArgs args)
        {
            GetTemporaryOptionsResponseHandler?.Invoke(this, args);
        }

        /// <summary>
        /// The temporary options reply is raised on GetTemporaryOptionsResponseHandler.
        /// </summary>
        public void GetTemporaryOptions()
        {
            _getTemporaryOptionsCommand.GetTemporaryOptions();
        }

        public async Task GetTemporaryOptionsAsync()
        {
            await _getTemporaryOptionsCommand.GetTemporaryOptionsAsync();
        }

        #endregion

        #endregion

        #region Async Command Members


        #region BatteryStateChangedNotifyCommand

        /// <summary>
        /// Notification events have no sending method in this class. They fire only when the
        /// matching IOn...Notify callback is invoked.
        /// </summary>
        public event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;

        void IOnBatteryStateChangedNotify.OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args)
        {
            BatteryStateChangedNotifyHandler?.Invoke(this, args);
        }

        #endregion

        #region SensorStreamingDataNotifyCommand

        public event EventHandler<SensorStreamingDataNotifyEventArgs> SensorStreamingDataNotifyHandler;

        /// <summary>
        /// Invocation is synchronous, so a slow streaming-data handler delays whoever calls this
        /// callback until it returns.
        /// </summary>
        void IOnSensorStreamingDataNotify.OnSensorStreamingDataNotify(SensorStreamingDataNotifyEventArgs args)
        {
            SensorStreamingDataNotifyHandler?.Invoke(this, args);
        }

        #endregion

        #region WillSleepNotifyCommand

        /// <summary>
        /// This event is separate from SleepResponseHandler and from DidSleepNotifyHandler.
        /// </summary>
        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;

        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args)
        {
            WillSleepNotifyHandler?.Invoke(this, args);
        }

        #endregion

        #region CollisionDetectedNotifyCommand

        public event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;

        /// <summary>
        /// Collision notifications use a different event from the ConfigureCollisionDetection
        /// response.
        /// </summary>
        void IOnCollisionDetectedNotify.OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args)
        {
            CollisionDetectedNotifyHandler?.Invoke(this, args);
        }

        #endregion

        #region GyroMaxNotifyCommand

        /// <summary>
        /// This event is separate from the enableGyroMaxNotify flag taken by the options setters.
        /// Subscribing here does not set that flag.
        /// </summary>
        public event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;

        void IOnGyroMaxNotify.OnGyroMaxNotify(GyroMaxNotifyEventArgs args)
        {
            GyroMaxNotifyHandler?.Invoke(this, args);
        }

        #endregion

        #region DidSleepNotifyCommand

        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;

        /// <summary>
        /// Like every other callback in this class, this one only re-raises its arguments, with the
        /// toy as sender.
        /// </summary>
        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args)
        {
            DidSleepNotifyHandler?.Invoke(this, args);
        }

        #endregion 

        #endregion

        #endregion
    }
}
