/*
 * Wraps one connected toy: each public call goes to a dedicated command object, and each result or
 * notification the toy receives is raised again as a .NET event with the toy as sender. The
 * constructor hands the bridge adapter, native handle and discovery string to the Toy base class.
 * It then builds every command object and four controls, each given this same instance. Outgoing
 * traffic runs from a public method to its readonly command field. Incoming traffic runs through
 * an explicit IOn… interface method to the event with the same stem, and is dropped when nobody
 * has subscribed. The only data defined here is the sensor catalogue given to SensorControl: named
 * groups of single-bit sensors, some with a text formula that scales the raw reading.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP;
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
    /// Code outside this assembly cannot name this type, and nothing can derive from it. Because
    /// the class itself implements every IOn… callback interface, the one instance can be given to
    /// each command in the constructor.
    /// </summary>
    internal sealed class SprkPlusToy : Toy, ISprkPlusToy,
        IOnPingResponse, IOnGetVersionsResponse, IOnSetBluetoothNameResponse, IOnGetBluetoothInfoResponse,
        IOnGetPowerStateResponse, IOnEnableBatteryStateChangedNotifyResponse, IOnSleepResponse, IOnSetInactivityTimeoutResponse,
        IOnGetChargerStateResponse, IOnGetFactoryConfigBlockCrcResponse, IOnJumpToBootloaderResponse,
        IOnBeginReflashResponse, IOnHereIsPageResponse, IOnJumpToMainResponse,
        IOnSetHeadingResponse, IOnSetStabilizationResponse, IOnSetRotationRateResponse, IOnGetChassisIdResponse,
        IOnSelfLevelResponse, IOnSetDataStreamingResponse, IOnConfigureCollisionDetectionResponse, IOnConfigureLocatorResponse,
        IOnGetTemperatureResponse, IOnSetMainLedResponse, IOnSetBackLedBrightnessResponse, IOnRollResponse,
        IOnBoostResponse, IOnSetRawMotorsResponse, IOnSetMotionTimeoutResponse, IOnSetPersistentOptionsResponse,
        IOnGetPersistentOptionsResponse, IOnSetTemporaryOptionsResponse, IOnGetTemporaryOptionsResponse, IOnGetSkuResponse,
        IOnBatteryStateChangedNotify, IOnSensorStreamingDataNotify, IOnWillSleepNotify, IOnCollisionDetectedNotify,
        IOnGyroMaxNotify, IOnDidSleepNotify
    {
        #region Property Declarations

        #region Command Declarations

        /// <summary>
        /// One readonly command object per device operation. Each is created once in the
        /// constructor and lives as long as the toy, so repeated calls reuse the same object
        /// instead of building a new one each time.
        /// </summary>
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

        /// <summary>
        /// These request/response commands continue the list above. Every field here has a
        /// synchronous dispatcher, an async dispatcher and an explicit IOn…Response callback
        /// further down.
        /// </summary>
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
        private readonly GetSkuCommand _getSkuCommand;

        /// <summary>
        /// No public method in this class sends these notification commands. Their results surface
        /// only through the IOn…Notify implementations in the Async Dispatchers region.
        /// </summary>
        private readonly BatteryStateChangedNotifyCommand _batteryStateChangedNotifyCommand;
        private readonly SensorStreamingDataNotifyCommand _sensorStreamingDataNotifyCommand;
        private readonly WillSleepNotifyCommand _willSleepNotifyCommand;
        private readonly CollisionDetectedNotifyCommand _collisionDetectedNotifyCommand;
        private readonly GyroMaxNotifyCommand _gyroMaxNotifyCommand;
        private readonly DidSleepNotifyCommand _didSleepNotifyCommand;

        #endregion

        #region Command Event Declarations

        /// <summary>
        /// Each response event is raised only from the explicit interface method with the same
        /// stem, for example PingResponseHandler from IOnPingResponse.OnPingResponse. The sender is
        /// always this toy, never the command object.
        /// </summary>
        public event EventHandler<PingResponseEventArgs> PingResponseHandler;
        public event EventHandler<GetVersionsResponseEventArgs> GetVersionsResponseHandler;
        public event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;
        public event EventHandler<GetBluetoothInfoResponseEventArgs> GetBluetoothInfoResponseHandler;
        public event EventHandler<GetPowerStateResponseEventArgs> GetPowerStateResponseHandler;
        public event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;
        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;
        public event EventHandler<SetInactivityTimeoutResponseEventArgs> SetInactivityTimeoutResponseHandler;
        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;
        public event EventHandler<GetFactoryConfigBlockCrcResponseEventArgs> GetFactoryConfigBlockCrcResponseHandler;
        public event EventHandler<JumpToBootloaderResponseEventArgs> JumpToBootloaderResponseHandler;

        public event EventHandler<BeginReflashResponseEventArgs> BeginReflashResponseHandler;
        public event EventHandler<HereIsPageResponseEventArgs> HereIsPageResponseHandler;
        public event EventHandler<JumpToMainResponseEventArgs> JumpToMainResponseHandler;
        public event EventHandler<SetHeadingResponseEventArgs> SetHeadingResponseHandler;
        public event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;
        public event EventHandler<SetRotationRateResponseEventArgs> SetRotationRateResponseHandler;
        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;
        public event EventHandler<SelfLevelResponseEventArgs> SelfLevelResponseHandler;
        public event EventHandler<SetDataStreamingResponseEventArgs> SetDataStreamingResponseHandler;
        public event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;
        public event EventHandler<ConfigureLocatorResponseEventArgs> ConfigureLocatorResponseHandler;
        public event EventHandler<GetTemperatureResponseEventArgs> GetTemperatureResponseHandler;
        public event EventHandler<SetMainLedResponseEventArgs> SetMainLedResponseHandler;
        public event EventHandler<SetBackLedBrightnessResponseEventArgs> SetBackLedBrightnessResponseHandler;
        public event EventHandler<RollResponseEventArgs> RollResponseHandler;
        public event EventHandler<BoostResponseEventArgs> BoostResponseHandler;
        public event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;
        public event EventHandler<SetMotionTimeoutResponseEventArgs> SetMotionTimeoutResponseHandler;
        public event EventHandler<SetPersistentOptionsResponseEventArgs> SetPersistentOptionsResponseHandler;
        public event EventHandler<GetPersistentOptionsResponseEventArgs> GetPersistentOptionsResponseHandler;
        public event EventHandler<SetTemporaryOptionsResponseEventArgs> SetTemporaryOptionsResponseHandler;
        public event EventHandler<GetTemporaryOptionsResponseEventArgs> GetTemporaryOptionsResponseHandler;
        public event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;

        /// <summary>
        /// Notification events have no request method. They fire whenever the matching IOn…Notify
        /// callback runs on this toy. Arguments that arrive while nobody is subscribed are not
        /// stored, so subscribe before the notifications you need can arrive.
        /// </summary>
        public event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;
        public event EventHandler<SensorStreamingDataNotifyEventArgs> SensorStreamingDataNotifyHandler;
        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;
        public event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;
        public event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;
        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;

        #endregion

        #region Control Declarations

        /// <summary>
        /// Each control is exposed through a read-only, interface-typed property. Callers see only
        /// the interface, and the readonly field cannot be replaced after construction.
        /// </summary>
        private readonly LedControl _ledControl;
        public ILedControl LedControl => _ledControl;

        private readonly DriveControl _driveControl;
        public IDriveControl DriveControl => _driveControl;

        /// <summary>
        /// The concrete type here is the v1 StatsControl chosen by the alias at the top, exposed as
        /// IStatsControl.
        /// </summary>
        private readonly StatsControl _statsControl;
        public IStatsControl StatsControl => _statsControl;

        /// <summary>
        /// Assigned last in the constructor because it needs the complete sensor catalogue.
        /// </summary>
        private readonly SensorControl _sensorControl;
        public ISensorControl SensorControl => _sensorControl;

        #endregion

        /// <summary>
        /// A constant type tag. It does not depend on the discovery string or on the native handle
        /// given to the constructor.
        /// </summary>
        public override ToyTypes ToyType => ToyTypes.SprkPlus;

        #endregion

        #region Constructors

        /// <summary>
        /// The base constructor runs first. Only after it returns are the commands and controls
        /// created. All those fields are readonly, so this is the only place they can be assigned.
        /// Every command and control receives this instance before the constructor has finished.
        /// </summary>
        public SprkPlusToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString) :
            base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            #region Command Definitions

            // Each command is given this toy. Since the class implements the matching IOn…
            // interface, that one reference can serve the command as its owner and as the target
            // of the callback below.
            _pingCommand = new PingCommand(this);
            _getVersionsCommand = new GetVersionsCommand(this);
            _setBluetoothNameCommand = new SetBluetoothNameCommand(this);
            _getBluetoothInfoCommand = new GetBluetoothInfoCommand(this);
            _getPowerStateCommand = new GetPowerStateCommand(this);
            _enableBatteryStateChangedNotifyCommand = new EnableBatteryStateChangedNotifyCommand(this);
            _sleepCommand = new SleepCommand(this);
            _setInactivityTimeoutCommand = new SetInactivityTimeoutCommand(this);
            _getChargerStateCommand = new GetChargerStateCommand(this);
            _getFactoryConfigBlockCrcCommand = new GetFactoryConfigBlockCrcCommand(this);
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

            // Notification commands are built alongside the request commands and get the same toy
            // reference.
            _batteryStateChangedNotifyCommand = new BatteryStateChangedNotifyCommand(this);
            _sensorStreamingDataNotifyCommand = new SensorStreamingDataNotifyCommand(this);
            _willSleepNotifyCommand = new WillSleepNotifyCommand(this);
            _collisionDetectedNotifyCommand = new CollisionDetectedNotifyCommand(this);
            _gyroMaxNotifyCommand = new GyroMaxNotifyCommand(this);
            _didSleepNotifyCommand = new DidSleepNotifyCommand(this);

            #endregion

            #region Control Definitions

            // Three controls need only the toy. SensorControl also takes the sensor catalogue
            // built in the block below.
            _ledControl = new LedControl(this);
            _driveControl = new DriveControl(this);
            _statsControl = new StatsControl(this);
            {
                // The braces keep the catalogue list local so that only SensorControl receives it.
                // Groups are added in this order: attitude, accelerometer, gyroscope, backEmf,
                // quaternion, locator, accelOne, velocity, speed. That is nine groups with 21
                // sensors in total.
                var sensors = new List<SensorGroup>();

                {
                    // Each inner block reuses the names children and group. The list is passed to
                    // SensorGroup before any sensor is added, so the sensors added afterwards go
                    // into that same list object.
                    var children = new List<Sensor>();
                    // The second argument is 1 for the first four groups and 2 for the last five.
                    // Every bit tagged 1 lies below 0x80000 and every bit tagged 2 is 0x400000 or
                    // higher. No two sensors in the whole catalogue share a bit, so any selection
                    // can be OR-ed into one uint per tag.
                    var group = new SensorGroup("attitude", 1, children);
                    sensors.Add(group);

                    // Each value is a single bit: pitch 262144 is 1<<18, roll 131072 is 1<<17, yaw
                    // 65536 is 1<<16. A null third argument means the sensor carries no formula
                    // string.
                    children.Add(new Sensor(262144, "pitch", null));
                    children.Add(new Sensor(131072, "roll", null));
                    children.Add(new Sensor(65536, "yaw", null));
                }

                {
                    var children = new List<Sensor>();
                    var group = new SensorGroup("accelerometer", 1, children);
                    sensors.Add(group);

                    // Accelerometer bits are 1<<15, 1<<14 and 1<<13. In the formula, @var is the
                    // raw reading: raw 2048 gives 2048 / 4096.0 = 0.5, and raw -4096 gives -1.0.
                    // The .0 keeps the division fractional rather than integer.
                    children.Add(new Sensor(32768, "x", "@var / 4096.0"));
                    children.Add(new Sensor(16384, "y", "@var / 4096.0"));
                    children.Add(new Sensor(8192, "z", "@var / 4096.0"));
                }

                {
                    var children = new List<Sensor>();
                    var group = new SensorGroup("gyroscope", 1, children);
                    sensors.Add(group);

                    // Gyroscope bits are 1<<12, 1<<11 and 1<<10. The formula scales by a tenth, so
                    // raw 1234 becomes 123.4 and raw -5 becomes -0.5.
                    children.Add(new Sensor(4096, "x", "@var * 0.1"));
                    children.Add(new Sensor(2048, "y", "@var * 0.1"));
                    children.Add(new Sensor(1024, "z", "@var * 0.1"));
                }

                {
                    var children = new List<Sensor>();
                    var group = new SensorGroup("backEmf", 1, children);
                    sensors.Add(group);

                    // Only two bits here, 1<<6 and 1<<5, leaving a gap below the gyroscope's
                    // lowest bit 1<<10. Neither sensor has a formula.
                    children.Add(new Sensor(64, "left", null));
                    children.Add(new Sensor(32, "right", null));
                }

                {
                    var children = new List<Sensor>();
                    // First group tagged 2. The quaternion components take the four highest bits
                    // of a 32-bit mask: x is 2147483648 = 1<<31, y 1<<30, z 1<<29 and w 1<<28.
                    var group = new SensorGroup("quaternion", 2, children);
                    sensors.Add(group);

                    // Dividing by 10000.0 maps raw 7071 to 0.7071 and raw -10000 to -1.0.
                    children.Add(new Sensor(2147483648, "x", "@var / 10000.0"));
                    children.Add(new Sensor(1073741824, "y", "@var / 10000.0"));
                    children.Add(new Sensor(536870912, "z", "@var / 10000.0"));
                    children.Add(new Sensor(268435456, "w", "@var / 10000.0"));
                }

                {
                    var children = new List<Sensor>();
                    var group = new SensorGroup("locator", 2, children);
                    sensors.Add(group);

                    // Locator bits are 1<<27 and 1<<26, both without a formula.
                    children.Add(new Sensor(134217728, "x", null));
                    children.Add(new Sensor(67108864, "y", null));
                }

                {
                    var children = new List<Sensor>();
                    var group = new SensorGroup("accelOne", 2, children);
                    sensors.Add(group);

                    // A group with one sensor, bit 1<<25, named the same as its group.
                    children.Add(new Sensor(33554432, "accelOne", null));
                }

                {
                    var children = new List<Sensor>();
                    var group = new SensorGroup("velocity", 2, children);
                    sensors.Add(group);

                    // Velocity bits are 1<<24 and 1<<23, scaled by a tenth: raw 35 becomes 3.5.
                    children.Add(new Sensor(16777216, "x", "@var * 0.1"));
                    children.Add(new Sensor(8388608, "y", "@var * 0.1"));
                }

                {
                    var children = new List<Sensor>();
                    var group = new SensorGroup("speed", 2, children);
                    sensors.Add(group);

                    // The lowest bit tagged 2, 1<<22, is a single sensor named like its group.
                    children.Add(new Sensor(4194304, "speed", null));
                }

                // The catalogue is complete here; no sensor is added to any group after this call
                // in the constructor.
                _sensorControl = new SensorControl(this, sensors);
            }

            #endregion
        }

        #endregion

        #region Public Command Dispatchers

        /// <summary>
        /// Returns once the command's synchronous method returns. Nothing comes back from this
        /// method; this class surfaces the result only through PingResponseHandler.
        /// </summary>
        public void Ping()
        {
            _pingCommand.Ping();
        }

        /// <summary>
        /// Awaits the command's task, so a faulted task rethrows to the caller at the await. The
        /// task carries no value, and the result still reaches callers only through the event.
        /// </summary>
        public async Task PingAsync()
        {
            await _pingCommand.PingAsync();
        }

        /// <summary>
        /// An explicit interface implementation can be reached only through an IOnPingResponse
        /// reference, so it stays off the toy's public surface. With no subscribers the arguments
        /// are discarded.
        /// </summary>
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args)
        {
            if (PingResponseHandler == null)
            {
                return;
            }

            PingResponseHandler(this, args);
        }

        /// <summary>
        /// The version data is not returned here; subscribe to GetVersionsResponseHandler to
        /// receive it.
        /// </summary>
        public void GetVersions()
        {
            _getVersionsCommand.GetVersions();
        }

        public async Task GetVersionsAsync()
        {
            await _getVersionsCommand.GetVersionsAsync();
        }

        /// <summary>
        /// Like every response callback in this class, the handler runs synchronously on whichever
        /// thread invokes this method, so a slow subscriber delays that caller.
        /// </summary>
        void IOnGetVersionsResponse.OnGetVersionsResponse(GetVersionsResponseEventArgs args)
        {
            if (GetVersionsResponseHandler == null)
            {
                return;
            }

            GetVersionsResponseHandler(this, args);
        }

        /// <summary>
        /// The name string is passed through unchanged; this method does no null or length check of
        /// its own.
        /// </summary>
        public void SetBluetoothName(string name)
        {
            _setBluetoothNameCommand.SetBluetoothName(name);
        }

        public async Task SetBluetoothNameAsync(string name)
        {
            await _setBluetoothNameCommand.SetBluetoothNameAsync(name);
        }

        void IOnSetBluetoothNameResponse.OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args)
        {
            if (SetBluetoothNameResponseHandler == null)
            {
                return;
            }

            SetBluetoothNameResponseHandler(this, args);
        }

        /// <summary>
        /// Same sync/async/callback trio as the others. Only the command type and the event differ.
        /// </summary>
        public void GetBluetoothInfo()
        {
            _getBluetoothInfoCommand.GetBluetoothInfo();
        }

        public async Task GetBluetoothInfoAsync()
        {
            await _getBluetoothInfoCommand.GetBluetoothInfoAsync();
        }

        void IOnGetBluetoothInfoResponse.OnGetBluetoothInfoResponse(GetBluetoothInfoResponseEventArgs args)
        {
            if (GetBluetoothInfoResponseHandler == null)
            {
                return;
            }

            GetBluetoothInfoResponseHandler(this, args);
        }

        /// <summary>
        /// Power state arrives through GetPowerStateResponseHandler, not through a return value.
        /// </summary>
        public void GetPowerState()
        {
            _getPowerStateCommand.GetPowerState();
        }

        public async Task GetPowerStateAsync()
        {
            await _getPowerStateCommand.GetPowerStateAsync();
        }

        void IOnGetPowerStateResponse.OnGetPowerStateResponse(GetPowerStateResponseEventArgs args)
        {
            if (GetPowerStateResponseHandler == null)
            {
                return;
            }

            GetPowerStateResponseHandler(this, args);
        }

        /// <summary>
        /// The flag is forwarded as given. The acknowledgement of this call comes through
        /// EnableBatteryStateChangedNotifyResponseHandler, a different event from
        /// BatteryStateChangedNotifyHandler, which the notification callback raises.
        /// </summary>
        public void EnableBatteryStateChangedNotify(bool isEnabled)
        {
            _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled);
        }

        public async Task EnableBatteryStateChangedNotifyAsync(bool isEnabled)
        {
            await _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled);
        }

        void IOnEnableBatteryStateChangedNotifyResponse.OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args)
        {
            if (EnableBatteryStateChangedNotifyResponseHandler == null)
            {
                return;
            }

            EnableBatteryStateChangedNotifyResponseHandler(this, args);
        }

        /// <summary>
        /// The interval is forwarded as given. The response to this call arrives on
        /// SleepResponseHandler; WillSleepNotifyHandler and DidSleepNotifyHandler are separate
        /// events raised by notification callbacks.
        /// </summary>
        public void Sleep(IntervalOptions interval)
        {
            _sleepCommand.Sleep(interval);
        }

        public async Task SleepAsync(IntervalOptions interval)
        {
            await _sleepCommand.SleepAsync(interval);
        }

        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args)
        {
            if (SleepResponseHandler == null)
            {
                return;
            }

            SleepResponseHandler(this, args);
        }

        /// <summary>
        /// The ushort allows 0 to 65535. This method passes any value in that range through without
        /// checking it.
        /// </summary>
        public void SetInactivityTimeout(ushort timeout)
        {
            _setInactivityTimeoutCommand.SetInactivityTimeout(timeout);
        }

        public async Task SetInactivityTimeoutAsync(ushort timeout)
        {
            await _setInactivityTimeoutCommand.SetInactivityTimeoutAsync(timeout);
        }

        void IOnSetInactivityTimeoutResponse.OnSetInactivityTimeoutResponse(SetInactivityTimeoutResponseEventArgs args)
        {
            if (SetInactivityTimeoutResponseHandler == null)
            {
                return;
            }

            SetInactivityTimeoutResponseHandler(this, args);
        }

        /// <summary>
        /// Charger state is not returned here; subscribe to GetChargerStateResponseHandler.
        /// </summary>
        public void GetChargerState()
        {
            _getChargerStateCommand.GetChargerState();
        }

        public async Task GetChargerStateAsync()
        {
            await _getChargerStateCommand.GetChargerStateAsync();
        }

        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args)
        {
            if (GetChargerStateResponseHandler == null)
            {
                return;
            }

            GetChargerStateResponseHandler(this, args);
        }

        /// <summary>
        /// The checksum result is reported only through GetFactoryConfigBlockCrcResponseHandler.
        /// </summary>
        public void GetFactoryConfigBlockCrc()
        {
            _getFactoryConfigBlockCrcCommand.GetFactoryConfigBlockCrc();
        }

        public async Task GetFactoryConfigBlockCrcAsync()
        {
            await _getFactoryConfigBlockCrcCommand.GetFactoryConfigBlockCrcAsync();
        }

        void IOnGetFactoryConfigBlockCrcResponse.OnGetFactoryConfigBlockCrcResponse(GetFactoryConfigBlockCrcResponseEventArgs args)
        {
            if (GetFactoryConfigBlockCrcResponseHandler == null)
            {
                return;
            }

            GetFactoryConfigBlockCrcResponseHandler(this, args);
        }

        /// <summary>
        /// JumpToBootloader, BeginReflash, HereIsPage and JumpToMain enforce no order among
        /// themselves in this class. Any sequencing is left to the caller or to the command
        /// objects.
        /// </summary>
        public void JumpToBootloader()
        {
            _jumpToBootloaderCommand.JumpToBootloader();
        }

        public async Task JumpToBootloaderAsync()
        {
            await _jumpToBootloaderCommand.JumpToBootloaderAsync();
        }

        void IOnJumpToBootloaderResponse.OnJumpToBootloaderResponse(JumpToBootloaderResponseEventArgs args)
        {
            if (JumpToBootloaderResponseHandler == null)
            {
                return;
            }

            JumpToBootloaderResponseHandler(this, args);
        }

        public void BeginReflash()
        {
            _beginReflashCommand.BeginReflash();
        }

        public async Task BeginReflashAsync()
        {
            await _beginReflashCommand.BeginReflashAsync();
        }

        void IOnBeginReflashResponse.OnBeginReflashResponse(BeginReflashResponseEventArgs args)
        {
            if (BeginReflashResponseHandler == null)
            {
                return;
            }

            BeginReflashResponseHandler(this, args);
        }

        /// <summary>
        /// The array reference is handed to the command as is; this method neither copies nor
        /// checks it.
        /// </summary>
        public void HereIsPage(byte[] data)
        {
            _hereIsPageCommand.HereIsPage(data);
        }

        public async Task HereIsPageAsync(byte[] data)
        {
            await _hereIsPageCommand.HereIsPageAsync(data);
        }

        void IOnHereIsPageResponse.OnHereIsPageResponse(HereIsPageResponseEventArgs args)
        {
            if (HereIsPageResponseHandler == null)
            {
                return;
            }

            HereIsPageResponseHandler(this, args);
        }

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
            if (JumpToMainResponseHandler == null)
            {
                return;
            }

            JumpToMainResponseHandler(this, args);
        }

        /// <summary>
        /// Heading here is an unsigned 16-bit value, unlike the signed short heading that Roll and
        /// Boost take. A value above 32767 fits here but would not fit those parameters.
        /// </summary>
        public void SetHeading(ushort heading)
        {
            _setHeadingCommand.SetHeading(heading);
        }

        public async Task SetHeadingAsync(ushort heading)
        {
            await _setHeadingCommand.SetHeadingAsync(heading);
        }

        void IOnSetHeadingResponse.OnSetHeadingResponse(SetHeadingResponseEventArgs args)
        {
            if (SetHeadingResponseHandler == null)
            {
                return;
            }

            SetHeadingResponseHandler(this, args);
        }

        /// <summary>
        /// The bool is forwarded directly; there is no separate enable and disable method.
        /// </summary>
        public void SetStabilization(bool isEnabled)
        {
            _setStabilizationCommand.SetStabilization(isEnabled);
        }

        public async Task SetStabilizationAsync(bool isEnabled)
        {
            await _setStabilizationCommand.SetStabilizationAsync(isEnabled);
        }

        void IOnSetStabilizationResponse.OnSetStabilizationResponse(SetStabilizationResponseEventArgs args)
        {
            if (SetStabilizationResponseHandler == null)
            {
                return;
            }

            SetStabilizationResponseHandler(this, args);
        }

        /// <summary>
        /// The byte limits the rate to 0 to 255 before the command sees it.
        /// </summary>
        public void SetRotationRate(byte rotationRate)
        {
            _setRotationRateCommand.SetRotationRate(rotationRate);
        }

        public async Task SetRotationRateAsync(byte rotationRate)
        {
            await _setRotationRateCommand.SetRotationRateAsync(rotationRate);
        }

        void IOnSetRotationRateResponse.OnSetRotationRateResponse(SetRotationRateResponseEventArgs args)
        {
            if (SetRotationRateResponseHandler == null)
            {
                return;
            }

            SetRotationRateResponseHandler(this, args);
        }

        public void GetChassisId()
        {
            _getChassisIdCommand.GetChassisId();
        }

        public async Task GetChassisIdAsync()
        {
            await _getChassisIdCommand.GetChassisIdAsync();
        }

        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args)
        {
            if (GetChassisIdResponseHandler == null)
            {
                return;
            }

            GetChassisIdResponseHandler(this, args);
        }

        /// <summary>
        /// All seven arguments are forwarded positionally in the same order: four flags, then
        /// angleLimit, timeout and accuracy as bytes. Reordering the bool parameters compiles
        /// silently because they share one type.
        /// </summary>
        public void SelfLevel(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy)
        {
            _selfLevelCommand.SelfLevel(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy);
        }

        public async Task SelfLevelAsync(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy)
        {
            await _selfLevelCommand.SelfLevelAsync(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy);
        }

        void IOnSelfLevelResponse.OnSelfLevelResponse(SelfLevelResponseEventArgs args)
        {
            if (SelfLevelResponseHandler == null)
            {
                return;
            }

            SelfLevelResponseHandler(this, args);
        }

        /// <summary>
        /// Arguments are forwarded in the same order, with mask2 last after packetCount. A mask
        /// built from the catalogue's bit values, such as pitch, roll and yaw OR-ed together, is
        /// 262144 + 131072 + 65536 = 458752.
        /// </summary>
        public void SetDataStreaming(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2)
        {
            _setDataStreamingCommand.SetDataStreaming(divisor, numSamplesPerPacket, mask1, packetCount, mask2);
        }

        public async Task SetDataStreamingAsync(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2)
        {
            await _setDataStreamingCommand.SetDataStreamingAsync(divisor, numSamplesPerPacket, mask1, packetCount, mask2);
        }

        void IOnSetDataStreamingResponse.OnSetDataStreamingResponse(SetDataStreamingResponseEventArgs args)
        {
            if (SetDataStreamingResponseHandler == null)
            {
                return;
            }

            SetDataStreamingResponseHandler(this, args);
        }

        /// <summary>
        /// Five bytes are forwarded in order: x threshold and speed, y threshold and speed, then
        /// deadTime. Collision notifications use the separate CollisionDetectedNotifyHandler event.
        /// </summary>
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
        {
            _configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        }

        public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
        {
            await _configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        }

        void IOnConfigureCollisionDetectionResponse.OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args)
        {
            if (ConfigureCollisionDetectionResponseHandler == null)
            {
                return;
            }

            ConfigureCollisionDetectionResponseHandler(this, args);
        }

        /// <summary>
        /// The x, y and yaw values are signed shorts, so each ranges from -32768 to 32767; the flag
        /// byte is passed alongside them unchanged.
        /// </summary>
        public void ConfigureLocator(byte flag, short x, short y, short yaw)
        {
            _configureLocatorCommand.ConfigureLocator(flag, x, y, yaw);
        }

        public async Task ConfigureLocatorAsync(byte flag, short x, short y, short yaw)
        {
            await _configureLocatorCommand.ConfigureLocatorAsync(flag, x, y, yaw);
        }

        void IOnConfigureLocatorResponse.OnConfigureLocatorResponse(ConfigureLocatorResponseEventArgs args)
        {
            if (ConfigureLocatorResponseHandler == null)
            {
                return;
            }

            ConfigureLocatorResponseHandler(this, args);
        }

        /// <summary>
        /// The temperature reading arrives through GetTemperatureResponseHandler.
        /// </summary>
        public void GetTemperature()
        {
            _getTemperatureCommand.GetTemperature();
        }

        public async Task GetTemperatureAsync()
        {
            await _getTemperatureCommand.GetTemperatureAsync();
        }

        void IOnGetTemperatureResponse.OnGetTemperatureResponse(GetTemperatureResponseEventArgs args)
        {
            if (GetTemperatureResponseHandler == null)
            {
                return;
            }

            GetTemperatureResponseHandler(this, args);
        }

        /// <summary>
        /// One byte per channel, 0 to 255; for example, (255, 0, 0) asks for full red with green
        /// and blue off.
        /// </summary>
        public void SetMainLed(byte red, byte green, byte blue)
        {
            _setMainLedCommand.SetMainLed(red, green, blue);
        }

        public async Task SetMainLedAsync(byte red, byte green, byte blue)
        {
            await _setMainLedCommand.SetMainLedAsync(red, green, blue);
        }

        void IOnSetMainLedResponse.OnSetMainLedResponse(SetMainLedResponseEventArgs args)
        {
            if (SetMainLedResponseHandler == null)
            {
                return;
            }

            SetMainLedResponseHandler(this, args);
        }

        /// <summary>
        /// The brightness byte is forwarded directly, so values are limited to 0 to 255 by the
        /// parameter type alone.
        /// </summary>
        public void SetBackLedBrightness(byte brightness)
        {
            _setBackLedBrightnessCommand.SetBackLedBrightness(brightness);
        }

        public async Task SetBackLedBrightnessAsync(byte brightness)
        {
            await _setBackLedBrightnessCommand.SetBackLedBrightnessAsync(brightness);
        }

        void IOnSetBackLedBrightnessResponse.OnSetBackLedBrightnessResponse(SetBackLedBrightnessResponseEventArgs args)
        {
            if (SetBackLedBrightnessResponseHandler == null)
            {
                return;
            }

            SetBackLedBrightnessResponseHandler(this, args);
        }

        /// <summary>
        /// Velocity is an unsigned byte and heading a signed short. The mode and the reverse flag
        /// are enum values forwarded positionally to the command.
        /// </summary>
        public void Roll(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
        {
            _rollCommand.Roll(velocity, heading, state, reverseFlag);
        }

        public async Task RollAsync(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
        {
            await _rollCommand.RollAsync(velocity, heading, state, reverseFlag);
        }

        void IOnRollResponse.OnRollResponse(RollResponseEventArgs args)
        {
            if (RollResponseHandler == null)
            {
                return;
            }

            RollResponseHandler(this, args);
        }

        /// <summary>
        /// Same parameter types for heading as Roll: a signed short, preceded by a byte time value.
        /// </summary>
        public void Boost(byte time, short heading)
        {
            _boostCommand.Boost(time, heading);
        }

        public async Task BoostAsync(byte time, short heading)
        {
            await _boostCommand.BoostAsync(time, heading);
        }

        void IOnBoostResponse.OnBoostResponse(BoostResponseEventArgs args)
        {
            if (BoostResponseHandler == null)
            {
                return;
            }

            BoostResponseHandler(this, args);
        }

        /// <summary>
        /// Each motor side gets its own mode and speed, left pair first. Swapping the speed
        /// arguments compiles, since both are bytes.
        /// </summary>
        public void SetRawMotors(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
        {
            _setRawMotorsCommand.SetRawMotors(leftMode, leftSpeed, rightMode, rightSpeed);
        }

        public async Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
        {
            await _setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftSpeed, rightMode, rightSpeed);
        }

        void IOnSetRawMotorsResponse.OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args)
        {
            if (SetRawMotorsResponseHandler == null)
            {
                return;
            }

            SetRawMotorsResponseHandler(this, args);
        }

        /// <summary>
        /// Same ushort range and pass-through behaviour as SetInactivityTimeout, but sent through a
        /// different command object.
        /// </summary>
        public void SetMotionTimeout(ushort timeout)
        {
            _setMotionTimeoutCommand.SetMotionTimeout(timeout);
        }

        public async Task SetMotionTimeoutAsync(ushort timeout)
        {
            await _setMotionTimeoutCommand.SetMotionTimeoutAsync(timeout);
        }

        void IOnSetMotionTimeoutResponse.OnSetMotionTimeoutResponse(SetMotionTimeoutResponseEventArgs args)
        {
            if (SetMotionTimeoutResponseHandler == null)
            {
                return;
            }

            SetMotionTimeoutResponseHandler(this, args);
        }

        /// <summary>
        /// Takes the same seven bool parameters, in the same order, as SetTemporaryOptions but goes
        /// to a different command. All seven share one type, so a transposed pair is not caught by
        /// the compiler.
        /// </summary>
        public void SetPersistentOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            _setPersistentOptionsCommand.SetPersistentOptions(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        public async Task SetPersistentOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            await _setPersistentOptionsCommand.SetPersistentOptionsAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        void IOnSetPersistentOptionsResponse.OnSetPersistentOptionsResponse(SetPersistentOptionsResponseEventArgs args)
        {
            if (SetPersistentOptionsResponseHandler == null)
            {
                return;
            }

            SetPersistentOptionsResponseHandler(this, args);
        }

        /// <summary>
        /// Read-back of the options is delivered through GetPersistentOptionsResponseHandler.
        /// </summary>
        public void GetPersistentOptions()
        {
            _getPersistentOptionsCommand.GetPersistentOptions();
        }

        public async Task GetPersistentOptionsAsync()
        {
            await _getPersistentOptionsCommand.GetPersistentOptionsAsync();
        }

        void IOnGetPersistentOptionsResponse.OnGetPersistentOptionsResponse(GetPersistentOptionsResponseEventArgs args)
        {
            if (GetPersistentOptionsResponseHandler == null)
            {
                return;
            }

            GetPersistentOptionsResponseHandler(this, args);
        }

        /// <summary>
        /// Same seven-flag list as SetPersistentOptions, sent through _setTemporaryOptionsCommand
        /// instead.
        /// </summary>
        public void SetTemporaryOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            _setTemporaryOptionsCommand.SetTemporaryOptions(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        public async Task SetTemporaryOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            await _setTemporaryOptionsCommand.SetTemporaryOptionsAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed);
        }

        void IOnSetTemporaryOptionsResponse.OnSetTemporaryOptionsResponse(SetTemporaryOptionsResponseEventArgs args)
        {
            if (SetTemporaryOptionsResponseHandler == null)
            {
                return;
            }

            SetTemporaryOptionsResponseHandler(this, args);
        }

        /// <summary>
        /// The current temporary options arrive only through GetTemporaryOptionsResponseHandler.
        /// </summary>
        public void GetTemporaryOptions()
        {
            _getTemporaryOptionsCommand.GetTemporaryOptions();
        }

        public async Task GetTemporaryOptionsAsync()
        {
            await _getTemporaryOptionsCommand.GetTemporaryOptionsAsync();
        }

        void IOnGetTemporaryOptionsResponse.OnGetTemporaryOptionsResponse(GetTemporaryOptionsResponseEventArgs args)
        {
            if (GetTemporaryOptionsResponseHandler == null)
            {
                return;
            }

            GetTemporaryOptionsResponseHandler(this, args);
        }

        /// <summary>
        /// The SKU value is reported only through GetSkuResponseHandler.
        /// </summary>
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
            if (GetSkuResponseHandler == null)
            {
                return;
            }

            GetSkuResponseHandler(this, args);
        }

        #endregion

        #region Async Dispatchers

        /// <summary>
        /// Unlike the response callbacks above, these notification callbacks have no request method
        /// in this class. With no subscriber the notification is discarded.
        /// </summary>
        void IOnBatteryStateChangedNotify.OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args)
        {
            if (BatteryStateChangedNotifyHandler == null)
            {
                return;
            }

            BatteryStateChangedNotifyHandler(this, args);
        }

        /// <summary>
        /// Raised once per callback invocation. Subscribers run synchronously on the calling
        /// thread, so heavy per-sample work in a handler delays the next callback.
        /// </summary>
        void IOnSensorStreamingDataNotify.OnSensorStreamingDataNotify(SensorStreamingDataNotifyEventArgs args)
        {
            if (SensorStreamingDataNotifyHandler == null)
            {
                return;
            }

            SensorStreamingDataNotifyHandler(this, args);
        }

        /// <summary>
        /// WillSleepNotifyHandler and DidSleepNotifyHandler are distinct events raised from
        /// distinct callbacks. Subscribing to one does not deliver the other.
        /// </summary>
        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args)
        {
            if (WillSleepNotifyHandler == null)
            {
                return;
            }

            WillSleepNotifyHandler(this, args);
        }

        /// <summary>
        /// The event arguments pass through unchanged. The sender is the toy, as for every event
        /// here.
        /// </summary>
        void IOnCollisionDetectedNotify.OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args)
        {
            if (CollisionDetectedNotifyHandler == null)
            {
                return;
            }

            CollisionDetectedNotifyHandler(this, args);
        }

        /// <summary>
        /// Follows the same pattern: if the handler is null the call returns, otherwise the handler
        /// is invoked with this toy as sender.
        /// </summary>
        void IOnGyroMaxNotify.OnGyroMaxNotify(GyroMaxNotifyEventArgs args)
        {
            if (GyroMaxNotifyHandler == null)
            {
                return;
            }

            GyroMaxNotifyHandler(this, args);
        }

        /// <summary>
        /// The last notification callback. Like the others, it keeps nothing when no handler is
        /// attached.
        /// </summary>
        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args)
        {
            if (DidSleepNotifyHandler == null)
            {
                return;
            }

            DidSleepNotifyHandler(this, args);
        }

        #endregion
    }
}
