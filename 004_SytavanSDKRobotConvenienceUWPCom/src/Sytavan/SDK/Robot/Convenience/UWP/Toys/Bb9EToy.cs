/*
 * Exposes one connected robot of toy type Bb9E as a typed surface of request methods, reply events
 * and higher-level controls, all built on the shared Toy base that holds the native bridge
 * adapter, native toy handle and discovery string. Each request is sent by a private command
 * object created with this toy, through a void method and an awaitable Async twin that both hand
 * their arguments on unchanged. Replies and unsolicited notifications come back through explicitly
 * implemented IOn… callbacks, each of which raises a matching public event with this toy as
 * sender. The constructor must create every command object before the LED, drive and stats
 * controls and the sensor control receive this toy. It also builds the sensor catalogue, a list of
 * named groups of bit-mask sensors, that the sensor control is given.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Controls.v2;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RawMotorModes = Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive.RawMotorModes;
using ConfigureCollisionDetectionResponseEventArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.ConfigureCollisionDetectionResponseEventArgs;
using SetRawMotorsResponseEventArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.SetRawMotorsResponseEventArgs;
using SetStabilizationResponseEventArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.SetStabilizationResponseEventArgs;
using StatsControl = Sytavan.SDK.Robot.Convenience.UWP.Controls.v2.StatsControl;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// BB-9E toy
    /// </summary>
    internal sealed class Bb9EToy : Toy,
        IBb9EToy, Controls.IToyLedControl, Controls.IToyMultiLedControl, Controls.IToyDriveControl, Controls.IToyStatsControl, Controls.IToySensorControl, IPingCommand, IPingResponse, IGetApiProtocolVersionCommand, IGetApiProtocolVersionResponse, ISendCommandToShellCommand, ISendCommandToShellResponse, ISendStringToConsole, IGetMainAppVersionCommand, IGetMainAppVersionResponse, IGetBootloaderVersionCommand, IGetBootloaderVersionResponse, IGetBoardRevisionCommand, IGetBoardRevisionResponse, IGetMacAddressCommand, IGetMacAddressResponse, IGetStatsIdCommand, IGetStatsIdResponse, IGetSecondaryMainAppVersionCommand, IGetSecondaryMainAppVersionResponse, IGetSecondaryMainAppVersionNotify, IGetProcessorNameCommand, IGetProcessorNameResponse, IGetSecondaryMcuBootloaderVersionCommand, IGetSecondaryMcuBootloaderVersionResponse, IGetSecondaryMcuBootloaderVersionNotify, IGetThreeCharacterSkuCommand, IGetThreeCharacterSkuResponse, ISetPlayModeCommand, ISetPlayModeResponse, IEnterDeepSleepCommand, IEnterDeepSleepResponse, ISleepCommand, ISleepResponse, IGetBatteryVoltageCommand, IGetBatteryVoltageResponse, IGetBatteryStateCommand, IGetBatteryStateResponse, IEnableBatteryStateChangedNotifyCommand, IEnableBatteryStateChangedNotifyResponse, IBatteryStateChangedNotify, IWakeCommand, IWakeResponse, IWillSleepNotify, IDidSleepNotify, IEnableBatteryVoltageStateChangeNotifyCommand, IEnableBatteryVoltageStateChangeNotifyResponse, IBatteryVoltageStateChangeNotify, ISetRawMotorsCommand, ISetRawMotorsResponse, IResetYawCommand, IResetYawResponse, IDriveWithHeadingCommand, IDriveWithHeadingResponse, ISetStabilizationCommand, ISetStabilizationResponse, IPlayAnimationCommand, IPlayAnimationResponse, IPlayAnimationCompleteNotify, IStopAnimationCommand, IStopAnimationResponse, IEnableIdleAnimationsCommand, IEnableIdleAnimationsResponse, IEnableTrophyModeCommand, IEnableTrophyModeResponse, IGetTrophyModeEnabledCommand, IGetTrophyModeEnabledResponse, ISetSensorStreamingMaskCommand, ISetSensorStreamingMaskResponse, IGetSensorStreamingMaskCommand, IGetSensorStreamingMaskResponse, ISensorStreamingDataNotify, ISetExtendedSensorStreamingMaskCommand, ISetExtendedSensorStreamingMaskResponse, IGetExtendedSensorStreamingMaskCommand, IGetExtendedSensorStreamingMaskResponse, IEnableGyroMaxNotifyCommand, IEnableGyroMaxNotifyResponse, IGyroMaxNotify, IConfigureCollisionDetectionCommand, IConfigureCollisionDetectionResponse, ICollisionDetectedNotify, IResetLocatorXAndYCommand, IResetLocatorXAndYResponse, ISetLocatorFlagsCommand, ISetLocatorFlagsResponse, ISetAccelerometerActivityThresholdCommand, ISetAccelerometerActivityThresholdResponse, IEnableAccelerometerActivityNotifyCommand, IEnableAccelerometerActivityNotifyResponse, IAccelerometerActivityNotify, ISetGyroActivityThresholdCommand, ISetGyroActivityThresholdResponse, IEnableGyroActivityNotifyCommand, IEnableGyroActivityNotifyResponse, IGyroActivityNotify, ISetBluetoothNameCommand, ISetBluetoothNameResponse, IGetBluetoothNameCommand, IGetBluetoothNameResponse, IPlayAudioFileCommand, IPlayAudioFileResponse, IPlayAudioFile, ISetAllLedsWith16BitMaskCommand, ISetAllLedsWith16BitMaskResponse, IStartIdleLedAnimationCommand, IStartIdleLedAnimationResponse, IGetPendingUpdateFlagsCommand, IGetPendingUpdateFlagsResponse, IGetFactoryModeChallengeCommand, IGetFactoryModeChallengeResponse, IEnterFactoryModeCommand, IEnterFactoryModeResponse, IGetChassisIdCommand, IGetChassisIdResponse,
        IOnAccelerometerActivityNotify, IOnBatteryStateChangedNotify, IOnBatteryVoltageStateChangeNotify, IOnCollisionDetectedNotify, IOnConfigureCollisionDetectionResponse, IOnDidSleepNotify, IOnDriveWithHeadingResponse, IOnEnableAccelerometerActivityNotifyResponse, IOnEnableBatteryStateChangedNotifyResponse, IOnEnableBatteryVoltageStateChangeNotifyResponse, IOnEnableGyroActivityNotifyResponse, IOnEnableGyroMaxNotifyResponse, IOnEnableIdleAnimationsResponse, IOnEnableTrophyModeResponse, IOnEnterDeepSleepResponse, IOnEnterFactoryModeResponse, IOnGetApiProtocolVersionResponse, IOnGetBatteryStateResponse, IOnGetBatteryVoltageResponse, IOnGetBluetoothNameResponse, IOnGetBoardRevisionResponse, IOnGetBootloaderVersionResponse, IOnGetChassisIdResponse, IOnGetExtendedSensorStreamingMaskResponse, IOnGetFactoryModeChallengeResponse, IOnGetMacAddressResponse, IOnGetMainAppVersionResponse, IOnGetPendingUpdateFlagsResponse, IOnGetProcessorNameResponse, IOnGetSecondaryMainAppVersionNotify, IOnGetSecondaryMainAppVersionResponse, IOnGetSecondaryMcuBootloaderVersionNotify, IOnGetSecondaryMcuBootloaderVersionResponse, IOnGetSensorStreamingMaskResponse, IOnGetStatsIdResponse, IOnGetThreeCharacterSkuResponse, IOnGetTrophyModeEnabledResponse, IOnGyroActivityNotify, IOnGyroMaxNotify, IOnPingResponse, IOnPlayAnimationCompleteNotify, IOnPlayAnimationResponse, IOnPlayAudioFile, IOnPlayAudioFileResponse, IOnResetLocatorXAndYResponse, IOnResetYawResponse, IOnSendCommandToShellResponse, IOnSendStringToConsole, IOnSensorStreamingDataNotify, IOnSetAccelerometerActivityThresholdResponse, IOnSetAllLedsWith16BitMaskResponse, IOnSetBluetoothNameResponse, IOnSetExtendedSensorStreamingMaskResponse, IOnSetGyroActivityThresholdResponse, IOnSetLocatorFlagsResponse, IOnSetPlayModeResponse, IOnSetRawMotorsResponse, IOnSetSensorStreamingMaskResponse, IOnSetStabilizationResponse, IOnSleepResponse, IOnStartIdleLedAnimationResponse, IOnStopAnimationResponse, IOnWakeResponse, IOnWillSleepNotify
    {
        // One readonly command object per robot request or notification, each assigned exactly
        // once in the constructor and never replaced, so every wrapper below always forwards to
        // the same instance for the lifetime of the toy.
        private readonly PingCommand _pingCommand;
        private readonly GetApiProtocolVersionCommand _getApiProtocolVersionCommand;
        private readonly SendCommandToShellCommand _sendCommandToShellCommand;
        private readonly SendStringToConsoleCommand _sendStringToConsoleCommand;
        private readonly GetMainAppVersionCommand _getMainAppVersionCommand;
        private readonly GetBootloaderVersionCommand _getBootloaderVersionCommand;
        private readonly GetBoardRevisionCommand _getBoardRevisionCommand;
        private readonly GetMacAddressCommand _getMacAddressCommand;
        private readonly GetStatsIdCommand _getStatsIdCommand;
        private readonly GetSecondaryMainAppVersionCommand _getSecondaryMainAppVersionCommand;
        // The notify-style commands such as this one have no request wrapper in this class; their
        // data reaches callers only through the matching IOn…Notify method and its public event.
        private readonly GetSecondaryMainAppVersionNotifyCommand _getSecondaryMainAppVersionNotifyCommand;
        private readonly GetProcessorNameCommand _getProcessorNameCommand;
        private readonly GetSecondaryMcuBootloaderVersionCommand _getSecondaryMcuBootloaderVersionCommand;
        private readonly GetSecondaryMcuBootloaderVersionNotifyCommand _getSecondaryMcuBootloaderVersionNotifyCommand;
        private readonly GetThreeCharacterSkuCommand _getThreeCharacterSkuCommand;
        private readonly SetPlayModeCommand _setPlayModeCommand;
        private readonly EnterDeepSleepCommand _enterDeepSleepCommand;
        private readonly SleepCommand _sleepCommand;
        private readonly GetBatteryVoltageCommand _getBatteryVoltageCommand;
        private readonly GetBatteryStateCommand _getBatteryStateCommand;
        private readonly EnableBatteryStateChangedNotifyCommand _enableBatteryStateChangedNotifyCommand;
        // Like the other notify commands, this object is constructed with this toy but is not
        // called from any member here; battery state changes surface through
        // OnBatteryStateChangedNotify.
        private readonly BatteryStateChangedNotifyCommand _batteryStateChangedNotifyCommand;
        private readonly WakeCommand _wakeCommand;
        private readonly WillSleepNotifyCommand _willSleepNotifyCommand;
        private readonly DidSleepNotifyCommand _didSleepNotifyCommand;
        private readonly EnableBatteryVoltageStateChangeNotifyCommand _enableBatteryVoltageStateChangeNotifyCommand;
        private readonly BatteryVoltageStateChangeNotifyCommand _batteryVoltageStateChangeNotifyCommand;
        // SetRawMotorsCommand and its response type resolve through the using aliases at the top,
        // which pick the Drive namespace for RawMotorModes and the Commands.Sytavan namespace for
        // the response event args, so both names are unambiguous despite the broad namespace
        // imports.
        private readonly SetRawMotorsCommand _setRawMotorsCommand;
        private readonly ResetYawCommand _resetYawCommand;
        private readonly DriveWithHeadingCommand _driveWithHeadingCommand;
        private readonly SetStabilizationCommand _setStabilizationCommand;
        private readonly PlayAnimationCommand _playAnimationCommand;
        private readonly PlayAnimationCompleteNotifyCommand _playAnimationCompleteNotifyCommand;
        private readonly StopAnimationCommand _stopAnimationCommand;
        private readonly EnableIdleAnimationsCommand _enableIdleAnimationsCommand;
        private readonly EnableTrophyModeCommand _enableTrophyModeCommand;
        private readonly GetTrophyModeEnabledCommand _getTrophyModeEnabledCommand;
        private readonly SetSensorStreamingMaskCommand _setSensorStreamingMaskCommand;
        private readonly GetSensorStreamingMaskCommand _getSensorStreamingMaskCommand;
        private readonly SensorStreamingDataNotifyCommand _sensorStreamingDataNotifyCommand;
        private readonly SetExtendedSensorStreamingMaskCommand _setExtendedSensorStreamingMaskCommand;
        private readonly GetExtendedSensorStreamingMaskCommand _getExtendedSensorStreamingMaskCommand;
        private readonly EnableGyroMaxNotifyCommand _enableGyroMaxNotifyCommand;
        private readonly GyroMaxNotifyCommand _gyroMaxNotifyCommand;
        private readonly ConfigureCollisionDetectionCommand _configureCollisionDetectionCommand;
        private readonly CollisionDetectedNotifyCommand _collisionDetectedNotifyCommand;
        private readonly ResetLocatorXAndYCommand _resetLocatorXAndYCommand;
        private readonly SetLocatorFlagsCommand _setLocatorFlagsCommand;
        private readonly SetAccelerometerActivityThresholdCommand _setAccelerometerActivityThresholdCommand;
        private readonly EnableAccelerometerActivityNotifyCommand _enableAccelerometerActivityNotifyCommand;
        private readonly AccelerometerActivityNotifyCommand _accelerometerActivityNotifyCommand;
        private readonly SetGyroActivityThresholdCommand _setGyroActivityThresholdCommand;
        private readonly EnableGyroActivityNotifyCommand _enableGyroActivityNotifyCommand;
        private readonly GyroActivityNotifyCommand _gyroActivityNotifyCommand;
        private readonly SetBluetoothNameCommand _setBluetoothNameCommand;
        private readonly GetBluetoothNameCommand _getBluetoothNameCommand;
        private readonly PlayAudioFileCommand _playAudioFileCommand;
        private readonly SetAllLedsWith16BitMaskCommand _setAllLedsWith16BitMaskCommand;
        private readonly StartIdleLedAnimationCommand _startIdleLedAnimationCommand;
        private readonly GetPendingUpdateFlagsCommand _getPendingUpdateFlagsCommand;
        private readonly GetFactoryModeChallengeCommand _getFactoryModeChallengeCommand;
        private readonly EnterFactoryModeCommand _enterFactoryModeCommand;
        private readonly GetChassisIdCommand _getChassisIdCommand;

        // LedControl and MultiLedControl both return the same _ledControl instance, so state set
        // through one interface is visible through the other; the properties only widen the
        // concrete controls to their public interfaces and never return null once construction
        // finishes.
        public Controls.ILedControl LedControl => _ledControl;
        public Controls.IMultiLedControl MultiLedControl => _ledControl;
        public Controls.IDriveControl DriveControl => _driveControl;
        // StatsControl here is the v2 type, chosen by the using alias, while the property exposes
        // it only through the Controls.IStatsControl interface.
        public Controls.IStatsControl StatsControl => _statsControl;
        public Controls.ISensorControl SensorControl => _sensorControl;

        // Concrete control instances owned by this toy; they are readonly and created after all
        // command fields, with _sensorControl created last because it needs the finished sensor
        // list.
        private readonly LedControl _ledControl;
        private readonly DriveControl _driveControl;
        private readonly StatsControl _statsControl;
        private readonly SensorControl _sensorControl;

        // Fixed identity reported to code that only holds the Toy base type; it does not depend on
        // the discovery string or native handle.
        public override ToyTypes ToyType => ToyTypes.Bb9E;

        // Passes the bridge adapter, native toy handle and discovery string to the Toy base first,
        // then wires commands, controls and sensors in that order; nothing here validates the
        // arguments, so any checks live in the base constructor.
        public Bb9EToy(INativeBridgeAdapter nativeBridgeAdapter,
            int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Every command is handed this toy, which implements the matching IOn… callback
            // interfaces; all command fields are assigned before any control sees this, so no
            // wrapper method reachable through a control can find a null command.
            _pingCommand = new PingCommand(this);
            _getApiProtocolVersionCommand = new GetApiProtocolVersionCommand(this);
            _sendCommandToShellCommand = new SendCommandToShellCommand(this);
            _sendStringToConsoleCommand = new SendStringToConsoleCommand(this);
            _getMainAppVersionCommand = new GetMainAppVersionCommand(this);
            _getBootloaderVersionCommand = new GetBootloaderVersionCommand(this);
            _getBoardRevisionCommand = new GetBoardRevisionCommand(this);
            _getMacAddressCommand = new GetMacAddressCommand(this);
            _getStatsIdCommand = new GetStatsIdCommand(this);
            _getSecondaryMainAppVersionCommand = new GetSecondaryMainAppVersionCommand(this);
            _getSecondaryMainAppVersionNotifyCommand = new GetSecondaryMainAppVersionNotifyCommand(this);
            _getProcessorNameCommand = new GetProcessorNameCommand(this);
            _getSecondaryMcuBootloaderVersionCommand = new GetSecondaryMcuBootloaderVersionCommand(this);
            _getSecondaryMcuBootloaderVersionNotifyCommand = new GetSecondaryMcuBootloaderVersionNotifyCommand(this);
            _getThreeCharacterSkuCommand = new GetThreeCharacterSkuCommand(this);
            _setPlayModeCommand = new SetPlayModeCommand(this);
            _enterDeepSleepCommand = new EnterDeepSleepCommand(this);
            _sleepCommand = new SleepCommand(this);
            _getBatteryVoltageCommand = new GetBatteryVoltageCommand(this);
            _getBatteryStateCommand = new GetBatteryStateCommand(this);
            _enableBatteryStateChangedNotifyCommand = new EnableBatteryStateChangedNotifyCommand(this);
            _batteryStateChangedNotifyCommand = new BatteryStateChangedNotifyCommand(this);
            _wakeCommand = new WakeCommand(this);
            _willSleepNotifyCommand = new WillSleepNotifyCommand(this);
            _didSleepNotifyCommand = new DidSleepNotifyCommand(this);
            _enableBatteryVoltageStateChangeNotifyCommand = new EnableBatteryVoltageStateChangeNotifyCommand(this);
            _batteryVoltageStateChangeNotifyCommand = new BatteryVoltageStateChangeNotifyCommand(this);
            _setRawMotorsCommand = new SetRawMotorsCommand(this);
            _resetYawCommand = new ResetYawCommand(this);
            _driveWithHeadingCommand = new DriveWithHeadingCommand(this);
            _setStabilizationCommand = new SetStabilizationCommand(this);
            _playAnimationCommand = new PlayAnimationCommand(this);
            _playAnimationCompleteNotifyCommand = new PlayAnimationCompleteNotifyCommand(this);
            _stopAnimationCommand = new StopAnimationCommand(this);
            _enableIdleAnimationsCommand = new EnableIdleAnimationsCommand(this);
            _enableTrophyModeCommand = new EnableTrophyModeCommand(this);
            _getTrophyModeEnabledCommand = new GetTrophyModeEnabledCommand(this);
            _setSensorStreamingMaskCommand = new SetSensorStreamingMaskCommand(this);
            _getSensorStreamingMaskCommand = new GetSensorStreamingMaskCommand(this);
            _sensorStreamingDataNotifyCommand = new SensorStreamingDataNotifyCommand(this);
            _setExtendedSensorStreamingMaskCommand = new SetExtendedSensorStreamingMaskCommand(this);
            _getExtendedSensorStreamingMaskCommand = new GetExtendedSensorStreamingMaskCommand(this);
            _enableGyroMaxNotifyCommand = new EnableGyroMaxNotifyCommand(this);
            _gyroMaxNotifyCommand = new GyroMaxNotifyCommand(this);
            _configureCollisionDetectionCommand = new ConfigureCollisionDetectionCommand(this);
            _collisionDetectedNotifyCommand = new CollisionDetectedNotifyCommand(this);
            _resetLocatorXAndYCommand = new ResetLocatorXAndYCommand(this);
            _setLocatorFlagsCommand = new SetLocatorFlagsCommand(this);
            _setAccelerometerActivityThresholdCommand = new SetAccelerometerActivityThresholdCommand(this);
            _enableAccelerometerActivityNotifyCommand = new EnableAccelerometerActivityNotifyCommand(this);
            _accelerometerActivityNotifyCommand = new AccelerometerActivityNotifyCommand(this);
            _setGyroActivityThresholdCommand = new SetGyroActivityThresholdCommand(this);
            _enableGyroActivityNotifyCommand = new EnableGyroActivityNotifyCommand(this);
            _gyroActivityNotifyCommand = new GyroActivityNotifyCommand(this);
            _setBluetoothNameCommand = new SetBluetoothNameCommand(this);
            _getBluetoothNameCommand = new GetBluetoothNameCommand(this);
            _playAudioFileCommand = new PlayAudioFileCommand(this);
            _setAllLedsWith16BitMaskCommand = new SetAllLedsWith16BitMaskCommand(this);
            _startIdleLedAnimationCommand = new StartIdleLedAnimationCommand(this);
            _getPendingUpdateFlagsCommand = new GetPendingUpdateFlagsCommand(this);
            _getFactoryModeChallengeCommand = new GetFactoryModeChallengeCommand(this);
            _enterFactoryModeCommand = new EnterFactoryModeCommand(this);
            _getChassisIdCommand = new GetChassisIdCommand(this);

            // Controls are built only after the command block above, so a control that calls back
            // into the toy during or after its own construction finds every command field already
            // set.
            _ledControl = new LedControl(this);
            _driveControl = new DriveControl(this);
            _statsControl = new StatsControl(this);


            // Builds the sensor catalogue as an ordered list of SensorGroup entries, each holding
            // a name, a group number and a list of Sensor objects with a uint mask, a name and an
            // optional expression string.
            var sensors = new List<SensorGroup>();

            // Group 1 masks are single distinct bits across all eight group-1 groups, so any set
            // of them can be ORed without overlap; the quaternion bits are 0x0200_0000,
            // 0x0100_0000, 0x0080_0000 and 0x0040_0000, which together give 0x03C0_0000.
            var quaternionSensorValues = new List<Sensor>();
            // The group receives the list object before any sensor is added to it; sensors are
            // appended afterwards in x, y, z, w order, which is the order they appear in the
            // group's list.
            var quaternionSensor = new SensorGroup("quaternion", 1, quaternionSensorValues);
            sensors.Add(quaternionSensor);
            var quaternionX = new Sensor(0x0200_0000, "x", null);
            quaternionSensorValues.Add(quaternionX);
            var quaternionY = new Sensor(0x0100_0000, "y", null);
            quaternionSensorValues.Add(quaternionY);
            var quaternionZ = new Sensor(0x0080_0000, "z", null);
            quaternionSensorValues.Add(quaternionZ);
            var quaternionW = new Sensor(0x0040_0000, "w", null);
            quaternionSensorValues.Add(quaternionW);

            // Attitude uses the three bits 0x0004_0000, 0x0002_0000 and 0x0001_0000; ORed together
            // they give 0x0007_0000, which does not overlap the quaternion bits above.
            var attitudeSensorValues = new List<Sensor>();
            var attitudeSensor = new SensorGroup("attitude", 1, attitudeSensorValues);
            sensors.Add(attitudeSensor);
            var attitudePitchSensor = new Sensor(0x0004_0000, "pitch", null);
            attitudeSensorValues.Add(attitudePitchSensor);
            var attitudeRollSensor = new Sensor(0x0002_0000, "roll", null);
            attitudeSensorValues.Add(attitudeRollSensor);
            var attitudeYawSensor = new Sensor(0x0001_0000, "yaw", null);
            attitudeSensorValues.Add(attitudeYawSensor);

            // Accelerometer x, y and z take 0x8000, 0x4000 and 0x2000 in the lower half of the
            // mask; the combined value is 0x0000_E000.
            var accelerometerSensorValues = new List<Sensor>();
            var accelerometerSensor = new SensorGroup("accelerometer", 1, accelerometerSensorValues);
            sensors.Add(accelerometerSensor);
            var accelerometerX = new Sensor(0x0000_8000, "x", null);
            accelerometerSensorValues.Add(accelerometerX);
            var accelerometerY = new Sensor(0x0000_4000, "y", null);
            accelerometerSensorValues.Add(accelerometerY);
            var accelerometerZ = new Sensor(0x0000_2000, "z", null);
            accelerometerSensorValues.Add(accelerometerZ);

            // A group with a single sensor of the same name, on bit 0x0000_0200.
            var accelOneSensorValues = new List<Sensor>();
            var accelOneSensor = new SensorGroup("accelOne", 1, accelOneSensorValues);
            sensors.Add(accelOneSensor);
            var accelOneSensorOne = new Sensor(0x0000_0200, "accelOne", null);
            accelOneSensorValues.Add(accelOneSensorOne);

            // Locator x and y are the first sensors with a non-null expression, "@var * 100.0";
            // their bits 0x0000_0040 and 0x0000_0020 OR to 0x0000_0060.
            var locatorSensorValues = new List<Sensor>();
            var locatorSensor = new SensorGroup("locator", 1, locatorSensorValues);
            sensors.Add(locatorSensor);
            var locatorSensorX = new Sensor(0x0000_0040, "x", "@var * 100.0");
            locatorSensorValues.Add(locatorSensorX);
            var locatorSensorY = new Sensor(0x0000_0020, "y", "@var * 100.0");
            locatorSensorValues.Add(locatorSensorY);

            // Velocity x and y carry the same "@var * 100.0" expression as the locator and use
            // bits 0x0000_0010 and 0x0000_0008, which OR to 0x0000_0018.
            var velocitySensorValues = new List<Sensor>();
            var velocitySensor = new SensorGroup("velocity", 1, velocitySensorValues);
            sensors.Add(velocitySensor);
            var velocitySensorX = new Sensor(0x0000_0010, "x", "@var * 100.0");
            velocitySensorValues.Add(velocitySensorX);
            var velocitySensorY = new Sensor(0x0000_0008, "y", "@var * 100.0");
            velocitySensorValues.Add(velocitySensorY);

            // Speed and core time are single-sensor groups on bits 0x0000_0004 and 0x0000_0002;
            // ORing every group-1 mask in this constructor gives 0x03C7_E27E, with no bit used
            // twice.
            var speedSensorValues = new List<Sensor>();
            var speedSensor = new SensorGroup("speed", 1, speedSensorValues);
            sensors.Add(speedSensor);
            var speedSensorSpeed = new Sensor(0x0000_0004, "speed", null);
            speedSensorValues.Add(speedSensorSpeed);

            var coreTimeSensorValues = new List<Sensor>();
            var coreTimeSensor = new SensorGroup("coreTime", 1, coreTimeSensorValues);
            sensors.Add(coreTimeSensor);
            var coreTimeSensorCoreTime = new Sensor(0x0000_0002, "coreTime", null);
            coreTimeSensorValues.Add(coreTimeSensorCoreTime);

            // The gyroscope is the only group numbered 2, and its x, y, z masks repeat the
            // quaternion bits 0x0200_0000, 0x0100_0000 and 0x0080_0000, so a mask identifies a
            // sensor only together with its group number; each carries the expression "@var + 0".
            var gyroSensorValues = new List<Sensor>();
            var gyroSensor = new SensorGroup("gyroscope", 2, gyroSensorValues);
            sensors.Add(gyroSensor);
            var gyroX = new Sensor(0x0200_0000, "x", "@var + 0");
            gyroSensorValues.Add(gyroX);
            var gyroY = new Sensor(0x0100_0000, "y", "@var + 0");
            gyroSensorValues.Add(gyroY);
            var gyroZ = new Sensor(0x0080_0000, "z", "@var + 0");
            gyroSensorValues.Add(gyroZ);

            // Created last so it receives the complete list of nine groups; the list is not read
            // or changed again in this class after this call.
            _sensorControl = new SensorControl(this, sensors);
        }

        /// <inheritdoc />
        public event EventHandler<PingResponseEventArgs> PingResponseHandler;

        // Forwards the payload array as given, with no null or length check here; the void call
        // returns no reply data, which callers obtain only by subscribing to PingResponseHandler.
        public void Ping(byte[] data)
        {
            _pingCommand.
                Ping(data);
        }

        // Awaits the command's task, so a faulted or cancelled task is rethrown from this method
        // to the caller; the sync and async forms share the same command instance.
        public async Task PingAsync(byte[] data)
        {
            await _pingCommand.PingAsync(data);
        }

        // Explicit implementation, reachable only through an IOnPingResponse reference; the
        // null-conditional reads the delegate once, so with no subscribers the args are dropped
        // and an unsubscribe racing this call cannot cause a NullReferenceException.
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args)
        {
            PingResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetApiProtocolVersionResponseEventArgs> GetApiProtocolVersionResponseHandler;

        // Same forwarding pattern as Ping but with no arguments; the protocol version arrives only
        // as GetApiProtocolVersionResponseHandler event args.
        public void GetApiProtocolVersion()
        {
            _getApiProtocolVersionCommand.
                GetApiProtocolVersion();
        }

        public async Task GetApiProtocolVersionAsync()
        {
            await _getApiProtocolVersionCommand.GetApiProtocolVersionAsync();
        }

        // Handlers run synchronously on whichever thread calls this method, in subscription order;
        // an exception thrown by one handler propagates back to that caller and skips the handlers
        // after it.
        void IOnGetApiProtocolVersionResponse.OnGetApiProtocolVersionResponse(GetApiProtocolVersionResponseEventArgs args)
        {
            GetApiProtocolVersionResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SendCommandToShellResponseEventArgs> SendCommandToShellResponseHandler;

        // The shell command string is passed through unchanged; null or empty input is not checked
        // here and is left to SendCommandToShellCommand.
        public void SendCommandToShell(string shellCommandString)
        {
            _sendCommandToShellCommand.
                SendCommandToShell(shellCommandString);
        }

        // Awaitable form of SendCommandToShell with the same string passed unchanged to the
        // command.
        public async Task SendCommandToShellAsync(string shellCommandString)
        {
            await _sendCommandToShellCommand.SendCommandToShellAsync(shellCommandString);
        }

        // Raises SendCommandToShellResponseHandler with this toy as sender so one subscriber can
        // tell apart replies from several toys.
        void IOnSendCommandToShellResponse.OnSendCommandToShellResponse(SendCommandToShellResponseEventArgs args)
        {
            SendCommandToShellResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SendStringToConsoleEventArgs> SendStringToConsoleHandler;

        // Console strings have no request method in this class; _sendStringToConsoleCommand is
        // only constructed, and output reaches callers solely through this callback and
        // SendStringToConsoleHandler.
        void IOnSendStringToConsole.OnSendStringToConsole(SendStringToConsoleEventArgs args)
        {
            SendStringToConsoleHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetMainAppVersionResponseEventArgs> GetMainAppVersionResponseHandler;

        // No-argument request; the main application version arrives only through
        // GetMainAppVersionResponseHandler.
        public void GetMainAppVersion()
        {
            _getMainAppVersionCommand.
                GetMainAppVersion();
        }

        public async Task GetMainAppVersionAsync()
        {
            await _getMainAppVersionCommand.GetMainAppVersionAsync();
        }

        // Forwards the main application version reply to subscribers; with none attached the reply
        // is discarded.
        void IOnGetMainAppVersionResponse.OnGetMainAppVersionResponse(GetMainAppVersionResponseEventArgs args)
        {
            GetMainAppVersionResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetBootloaderVersionResponseEventArgs> GetBootloaderVersionResponseHandler;

        // Requests the bootloader version through the dedicated command; the sync form returns
        // nothing.
        public void GetBootloaderVersion()
        {
            _getBootloaderVersionCommand.
                GetBootloaderVersion();
        }

        public async Task GetBootloaderVersionAsync()
        {
            await _getBootloaderVersionCommand.GetBootloaderVersionAsync();
        }

        // Relays the bootloader version reply as GetBootloaderVersionResponseHandler with this toy
        // as sender.
        void IOnGetBootloaderVersionResponse.OnGetBootloaderVersionResponse(GetBootloaderVersionResponseEventArgs args)
        {
            GetBootloaderVersionResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetBoardRevisionResponseEventArgs> GetBoardRevisionResponseHandler;

        // Requests the board revision; the result is delivered only as event args, not as a return
        // value.
        public void GetBoardRevision()
        {
            _getBoardRevisionCommand.
                GetBoardRevision();
        }

        public async Task GetBoardRevisionAsync()
        {
            await _getBoardRevisionCommand.GetBoardRevisionAsync();
        }

        // Relays the board revision reply to GetBoardRevisionResponseHandler.
        void IOnGetBoardRevisionResponse.OnGetBoardRevisionResponse(GetBoardRevisionResponseEventArgs args)
        {
            GetBoardRevisionResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetMacAddressResponseEventArgs> GetMacAddressResponseHandler;

        // Requests the MAC address; as with the other getters, the sync form only forwards and the
        // value comes back through the event.
        public void GetMacAddress()
        {
            _getMacAddressCommand.
                GetMacAddress();
        }

        public async Task GetMacAddressAsync()
        {
            await _getMacAddressCommand.GetMacAddressAsync();
        }

        // Relays the MAC address reply to GetMacAddressResponseHandler.
        void IOnGetMacAddressResponse.OnGetMacAddressResponse(GetMacAddressResponseEventArgs args)
        {
            GetMacAddressResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetStatsIdResponseEventArgs> GetStatsIdResponseHandler;

        // Requests the stats identifier through _getStatsIdCommand.
        public void GetStatsId()
        {
            _getStatsIdCommand.
                GetStatsId();
        }

        public async Task GetStatsIdAsync()
        {
            await _getStatsIdCommand.GetStatsIdAsync();
        }

        // Relays the stats identifier reply to GetStatsIdResponseHandler.
        void IOnGetStatsIdResponse.OnGetStatsIdResponse(GetStatsIdResponseEventArgs args)
        {
            GetStatsIdResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetSecondaryMainAppVersionResponseEventArgs> GetSecondaryMainAppVersionResponseHandler;

        // Requests the secondary main app version; two separate callbacks exist for this subject,
        // a response and a notify, each raising its own event.
        public void GetSecondaryMainAppVersion()
        {
            _getSecondaryMainAppVersionCommand.
                GetSecondaryMainAppVersion();
        }

        public async Task GetSecondaryMainAppVersionAsync()
        {
            await _getSecondaryMainAppVersionCommand.GetSecondaryMainAppVersionAsync();
        }

        // Handles the response form of the secondary main app version; it does not raise
        // GetSecondaryMainAppVersionNotifyHandler, so subscribers wanting both kinds must attach
        // to both events.
        void IOnGetSecondaryMainAppVersionResponse.OnGetSecondaryMainAppVersionResponse(GetSecondaryMainAppVersionResponseEventArgs args)
        {
            GetSecondaryMainAppVersionResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetSecondaryMainAppVersionNotifyEventArgs> GetSecondaryMainAppVersionNotifyHandler;

        // Handles the notify form, which has no request method of its own; it raises only
        // GetSecondaryMainAppVersionNotifyHandler.
        void IOnGetSecondaryMainAppVersionNotify.OnGetSecondaryMainAppVersionNotify(GetSecondaryMainAppVersionNotifyEventArgs args)
        {
            GetSecondaryMainAppVersionNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetProcessorNameResponseEventArgs> GetProcessorNameResponseHandler;

        // Requests the processor name; the reply arrives as GetProcessorNameResponseHandler event
        // args.
        public void GetProcessorName()
        {
            _getProcessorNameCommand.
                GetProcessorName();
        }

        public async Task GetProcessorNameAsync()
        {
            await _getProcessorNameCommand.GetProcessorNameAsync();
        }

        // Relays the processor name reply with this toy as sender.
        void IOnGetProcessorNameResponse.OnGetProcessorNameResponse(GetProcessorNameResponseEventArgs args)
        {
            GetProcessorNameResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetSecondaryMcuBootloaderVersionResponseEventArgs> GetSecondaryMcuBootloaderVersionResponseHandler;

        // Requests the secondary MCU bootloader version; like the secondary main app version it
        // has both a response and a notify callback.
        public void GetSecondaryMcuBootloaderVersion()
        {
            _getSecondaryMcuBootloaderVersionCommand.
                GetSecondaryMcuBootloaderVersion();
        }

        public async Task GetSecondaryMcuBootloaderVersionAsync()
        {
            await _getSecondaryMcuBootloaderVersionCommand.GetSecondaryMcuBootloaderVersionAsync();
        }

        // Raises only the response event for the secondary MCU bootloader version, independent of
        // the notify event below.
        void IOnGetSecondaryMcuBootloaderVersionResponse.OnGetSecondaryMcuBootloaderVersionResponse(GetSecondaryMcuBootloaderVersionResponseEventArgs args)
        {
            GetSecondaryMcuBootloaderVersionResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetSecondaryMcuBootloaderVersionNotifyEventArgs> GetSecondaryMcuBootloaderVersionNotifyHandler;

        // Notify-only path with no request wrapper; it raises
        // GetSecondaryMcuBootloaderVersionNotifyHandler.
        void IOnGetSecondaryMcuBootloaderVersionNotify.OnGetSecondaryMcuBootloaderVersionNotify(GetSecondaryMcuBootloaderVersionNotifyEventArgs args)
        {
            GetSecondaryMcuBootloaderVersionNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetThreeCharacterSkuResponseEventArgs> GetThreeCharacterSkuResponseHandler;

        // Requests the three-character SKU value; the sync form returns nothing.
        public void GetThreeCharacterSku()
        {
            _getThreeCharacterSkuCommand.
                GetThreeCharacterSku();
        }

        public async Task GetThreeCharacterSkuAsync()
        {
            await _getThreeCharacterSkuCommand.GetThreeCharacterSkuAsync();
        }

        // Relays the SKU reply to GetThreeCharacterSkuResponseHandler.
        void IOnGetThreeCharacterSkuResponse.OnGetThreeCharacterSkuResponse(GetThreeCharacterSkuResponseEventArgs args)
        {
            GetThreeCharacterSkuResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetPlayModeResponseEventArgs> SetPlayModeResponseHandler;

        // The ushort identifier, 0 to 65535, is forwarded unchanged with no range check in this
        // class.
        public void SetPlayMode(ushort identifier)
        {
            _setPlayModeCommand.
                SetPlayMode(identifier);
        }

        // Awaitable form of SetPlayMode; the same identifier reaches the same command instance.
        public async Task SetPlayModeAsync(ushort identifier)
        {
            await _setPlayModeCommand.SetPlayModeAsync(identifier);
        }

        // Relays the play mode reply to SetPlayModeResponseHandler.
        void IOnSetPlayModeResponse.OnSetPlayModeResponse(SetPlayModeResponseEventArgs args)
        {
            SetPlayModeResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnterDeepSleepResponseEventArgs> EnterDeepSleepResponseHandler;

        // secondsUntilDeepSleep is a byte, so the caller can only express 0 to 255; values are
        // forwarded without any check or clamping here.
        public void EnterDeepSleep(byte secondsUntilDeepSleep)
        {
            _enterDeepSleepCommand.
                EnterDeepSleep(secondsUntilDeepSleep);
        }

        // Awaitable form of EnterDeepSleep; the task completing and the response event firing are
        // separate signals, and this method does not wait for the event.
        public async Task EnterDeepSleepAsync(byte secondsUntilDeepSleep)
        {
            await _enterDeepSleepCommand.EnterDeepSleepAsync(secondsUntilDeepSleep);
        }

        // Relays the deep sleep reply to EnterDeepSleepResponseHandler.
        void IOnEnterDeepSleepResponse.OnEnterDeepSleepResponse(EnterDeepSleepResponseEventArgs args)
        {
            EnterDeepSleepResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;

        // No-argument sleep request; sleep-related notifications arrive separately through
        // WillSleepNotifyHandler and DidSleepNotifyHandler, not through this method.
        public void Sleep()
        {
            _sleepCommand.
                Sleep();
        }

        // Awaitable form of Sleep, forwarding to the same SleepCommand.
        public async Task SleepAsync()
        {
            await _sleepCommand.SleepAsync();
        }

        // Raises SleepResponseHandler only; it does not raise the will-sleep or did-sleep events.
        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args)
        {
            SleepResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetBatteryVoltageResponseEventArgs> GetBatteryVoltageResponseHandler;

        // Requests the battery voltage; the value is delivered only through
        // GetBatteryVoltageResponseHandler.
        public void GetBatteryVoltage()
        {
            _getBatteryVoltageCommand.
                GetBatteryVoltage();
        }

        public async Task GetBatteryVoltageAsync()
        {
            await _getBatteryVoltageCommand.GetBatteryVoltageAsync();
        }

        // Relays the battery voltage reply to subscribers.
        void IOnGetBatteryVoltageResponse.OnGetBatteryVoltageResponse(GetBatteryVoltageResponseEventArgs args)
        {
            GetBatteryVoltageResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetBatteryStateResponseEventArgs> GetBatteryStateResponseHandler;

        // Requests the battery state; ongoing state changes use a separate enable call and notify
        // event.
        public void GetBatteryState()
        {
            _getBatteryStateCommand.
                GetBatteryState();
        }

        public async Task GetBatteryStateAsync()
        {
            await _getBatteryStateCommand.GetBatteryStateAsync();
        }

        // Relays the battery state reply to GetBatteryStateResponseHandler.
        void IOnGetBatteryStateResponse.OnGetBatteryStateResponse(GetBatteryStateResponseEventArgs args)
        {
            GetBatteryStateResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;

        // isEnabled is forwarded unchanged; calling with true or false repeatedly is not tracked
        // or deduplicated by this class.
        public void EnableBatteryStateChangedNotify(bool isEnabled)
        {
            _enableBatteryStateChangedNotifyCommand.
                EnableBatteryStateChangedNotify(isEnabled);
        }

        // Awaitable form of EnableBatteryStateChangedNotify.
        public async Task EnableBatteryStateChangedNotifyAsync(bool isEnabled)
        {
            await _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled);
        }

        // Relays the reply to the enable request itself, not a battery state change; state changes
        // arrive through OnBatteryStateChangedNotify.
        void IOnEnableBatteryStateChangedNotifyResponse.OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args)
        {
            EnableBatteryStateChangedNotifyResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;

        // Raises BatteryStateChangedNotifyHandler for each notification passed in; this class
        // keeps no record of previous state.
        void IOnBatteryStateChangedNotify.OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args)
        {
            BatteryStateChangedNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<WakeResponseEventArgs> WakeResponseHandler;

        // No-argument wake request, forwarded to _wakeCommand.
        public void Wake()
        {
            _wakeCommand.
                Wake();
        }

        // Awaitable form of Wake.
        public async Task WakeAsync()
        {
            await _wakeCommand.WakeAsync();
        }

        // Relays the wake reply to WakeResponseHandler.
        void IOnWakeResponse.OnWakeResponse(WakeResponseEventArgs args)
        {
            WakeResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;

        // Notify-only callback with no request method; it raises WillSleepNotifyHandler.
        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args)
        {
            WillSleepNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;

        // Notify-only callback with no request method; it raises DidSleepNotifyHandler, separate
        // from WillSleepNotifyHandler, so subscribers attach to each independently.
        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args)
        {
            DidSleepNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnableBatteryVoltageStateChangeNotifyResponseEventArgs> EnableBatteryVoltageStateChangeNotifyResponseHandler;

        // Enables or disables battery voltage state notifications; the flag is forwarded without
        // local state.
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled)
        {
            _enableBatteryVoltageStateChangeNotifyCommand.
                EnableBatteryVoltageStateChangeNotify(isEnabled);
        }

        // Awaitable form of EnableBatteryVoltageStateChangeNotify.
        public async Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled)
        {
            await _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotifyAsync(isEnabled);
        }

        // Relays the reply to the enable request, distinct from the voltage state notifications
        // themselves.
        void IOnEnableBatteryVoltageStateChangeNotifyResponse.OnEnableBatteryVoltageStateChangeNotifyResponse(EnableBatteryVoltageStateChangeNotifyResponseEventArgs args)
        {
            EnableBatteryVoltageStateChangeNotifyResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<BatteryVoltageStateChangeNotifyEventArgs> BatteryVoltageStateChangeNotifyHandler;

        // Raises BatteryVoltageStateChangeNotifyHandler for each voltage state notification
        // received.
        void IOnBatteryVoltageStateChangeNotify.OnBatteryVoltageStateChangeNotify(BatteryVoltageStateChangeNotifyEventArgs args)
        {
            BatteryVoltageStateChangeNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;

        // Arguments go to the command in the order left mode, left duty cycle, right mode, right
        // duty cycle; each duty cycle is a byte, 0 to 255, and nothing here checks or clamps them.
        public void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle,
            RawMotorModes rightMode, byte rightDutyCycle)
        {
            _setRawMotorsCommand.
                SetRawMotors(leftMode, leftDutyCycle, rightMode, rightDutyCycle);
        }

        // Awaitable form with the same argument order; swapping left and right arguments here
        // would swap the motors.
        public async Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle,
            RawMotorModes rightMode, byte rightDutyCycle)
        {
            await _setRawMotorsCommand.
                SetRawMotorsAsync(leftMode, leftDutyCycle, rightMode, rightDutyCycle);
        }

        // Relays the raw motor reply, typed by the Commands.Sytavan alias, to
        // SetRawMotorsResponseHandler.
        void IOnSetRawMotorsResponse.OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args)
        {
            SetRawMotorsResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<ResetYawResponseEventArgs> ResetYawResponseHandler;

        // No-argument yaw reset, forwarded to _resetYawCommand.
        public void ResetYaw()
        {
            _resetYawCommand.
                ResetYaw();
        }

        // Awaitable form of ResetYaw.
        public async Task ResetYawAsync()
        {
            await _resetYawCommand.ResetYawAsync();
        }

        // Relays the yaw reset reply to ResetYawResponseHandler.
        void IOnResetYawResponse.OnResetYawResponse(ResetYawResponseEventArgs args)
        {
            ResetYawResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<DriveWithHeadingResponseEventArgs> DriveWithHeadingResponseHandler;

        // speed is a byte, heading a ushort and flags a byte; all three pass through unchanged, so
        // a heading such as 400 is not wrapped or clamped here.
        public void DriveWithHeading(byte speed, ushort heading, byte flags)
        {
            _driveWithHeadingCommand.
                DriveWithHeading(speed, heading, flags);
        }

        // Awaitable form of DriveWithHeading with the same three arguments in the same order.
        public async Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags)
        {
            await _driveWithHeadingCommand.
                DriveWithHeadingAsync(speed, heading, flags);
        }

        // Relays the drive reply to DriveWithHeadingResponseHandler.
        void IOnDriveWithHeadingResponse.OnDriveWithHeadingResponse(DriveWithHeadingResponseEventArgs args)
        {
            DriveWithHeadingResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;

        // The StabilizationIndexes value is passed unchanged; an undefined enum value cast from an
        // integer is not rejected here.
        public void SetStabilization(StabilizationIndexes index)
        {
            _setStabilizationCommand.
                SetStabilization(index);
        }

        // Awaitable form of SetStabilization.
        public async Task SetStabilizationAsync(StabilizationIndexes index)
        {
            await _setStabilizationCommand.SetStabilizationAsync(index);
        }

        // Relays the stabilization reply, typed by the Commands.Sytavan alias, to
        // SetStabilizationResponseHandler.
        void IOnSetStabilizationResponse.OnSetStabilizationResponse(SetStabilizationResponseEventArgs args)
        {
            SetStabilizationResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<PlayAnimationResponseEventArgs> PlayAnimationResponseHandler;

        // The ushort animation index is forwarded unchanged; completion is reported separately
        // through PlayAnimationCompleteNotifyHandler.
        public void PlayAnimation(ushort animationIndex)
        {
            _playAnimationCommand.
                PlayAnimation(animationIndex);
        }

        // Awaitable form of PlayAnimation; awaiting it does not wait for the completion notify.
        public async Task PlayAnimationAsync(ushort animationIndex)
        {
            await _playAnimationCommand.PlayAnimationAsync(animationIndex);
        }

        // Relays the reply to the play request, which is a different event from the completion
        // notify.
        void IOnPlayAnimationResponse.OnPlayAnimationResponse(PlayAnimationResponseEventArgs args)
        {
            PlayAnimationResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<PlayAnimationCompleteNotifyEventArgs> PlayAnimationCompleteNotifyHandler;

        // Notify-only callback raising PlayAnimationCompleteNotifyHandler; it has no request
        // method of its own.
        void IOnPlayAnimationCompleteNotify.OnPlayAnimationCompleteNotify(PlayAnimationCompleteNotifyEventArgs args)
        {
            PlayAnimationCompleteNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<StopAnimationResponseEventArgs> StopAnimationResponseHandler;

        // No-argument request to stop an animation, forwarded to _stopAnimationCommand.
        public void StopAnimation()
        {
            _stopAnimationCommand.
                StopAnimation();
        }

        // Awaitable form of StopAnimation.
        public async Task StopAnimationAsync()
        {
            await _stopAnimationCommand.StopAnimationAsync();
        }

        // Relays the stop reply to StopAnimationResponseHandler.
        void IOnStopAnimationResponse.OnStopAnimationResponse(StopAnimationResponseEventArgs args)
        {
            StopAnimationResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnableIdleAnimationsResponseEventArgs> EnableIdleAnimationsResponseHandler;

        // Forwards the idle animation flag unchanged.
        public void EnableIdleAnimations(bool isEnabled)
        {
            _enableIdleAnimationsCommand.
                EnableIdleAnimations(isEnabled);
        }

        // Awaitable form of EnableIdleAnimations.
        public async Task EnableIdleAnimationsAsync(bool isEnabled)
        {
            await _enableIdleAnimationsCommand.EnableIdleAnimationsAsync(isEnabled);
        }

        // Relays the idle animation reply to EnableIdleAnimationsResponseHandler.
        void IOnEnableIdleAnimationsResponse.OnEnableIdleAnimationsResponse(EnableIdleAnimationsResponseEventArgs args)
        {
            EnableIdleAnimationsResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnableTrophyModeResponseEventArgs> EnableTrophyModeResponseHandler;

        // Forwards the trophy mode flag; the current setting can be read back with
        // GetTrophyModeEnabled.
        public void EnableTrophyMode(bool isEnabled)
        {
            _enableTrophyModeCommand.
                EnableTrophyMode(isEnabled);
        }

        // Awaitable form of EnableTrophyMode.
        public async Task EnableTrophyModeAsync(bool isEnabled)
        {
            await _enableTrophyModeCommand.EnableTrophyModeAsync(isEnabled);
        }

        // Relays the trophy mode set reply to EnableTrophyModeResponseHandler.
        void IOnEnableTrophyModeResponse.OnEnableTrophyModeResponse(EnableTrophyModeResponseEventArgs args)
        {
            EnableTrophyModeResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetTrophyModeEnabledResponseEventArgs> GetTrophyModeEnabledResponseHandler;

        // Requests the current trophy mode setting; the value arrives through
        // GetTrophyModeEnabledResponseHandler.
        public void GetTrophyModeEnabled()
        {
            _getTrophyModeEnabledCommand.
                GetTrophyModeEnabled();
        }

        public async Task GetTrophyModeEnabledAsync()
        {
            await _getTrophyModeEnabledCommand.GetTrophyModeEnabledAsync();
        }

        // Relays the trophy mode query reply to subscribers.
        void IOnGetTrophyModeEnabledResponse.OnGetTrophyModeEnabledResponse(GetTrophyModeEnabledResponseEventArgs args)
        {
            GetTrophyModeEnabledResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetSensorStreamingMaskResponseEventArgs> SetSensorStreamingMaskResponseHandler;

        // interval is a ushort, packetCount a byte and dataMask a uint; the group-1 masks from the
        // constructor fit this uint, so ORing locator x 0x0000_0040 and y 0x0000_0020 gives
        // 0x0000_0060.
        public void SetSensorStreamingMask(ushort interval, byte packetCount, uint dataMask)
        {
            _setSensorStreamingMaskCommand.
                SetSensorStreamingMask(interval, packetCount, dataMask);
        }

        // Awaitable form of SetSensorStreamingMask with the same three arguments in order.
        public async Task SetSensorStreamingMaskAsync(ushort interval, byte packetCount, uint dataMask)
        {
            await _setSensorStreamingMaskCommand.SetSensorStreamingMaskAsync(interval, packetCount, dataMask);
        }

        // Relays the set-mask reply; streamed samples arrive separately through
        // SensorStreamingDataNotifyHandler.
        void IOnSetSensorStreamingMaskResponse.OnSetSensorStreamingMaskResponse(SetSensorStreamingMaskResponseEventArgs args)
        {
            SetSensorStreamingMaskResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetSensorStreamingMaskResponseEventArgs> GetSensorStreamingMaskResponseHandler;

        // Requests the current streaming mask; the value arrives as event args.
        public void GetSensorStreamingMask()
        {
            _getSensorStreamingMaskCommand.
                GetSensorStreamingMask();
        }

        public async Task GetSensorStreamingMaskAsync()
        {
            await _getSensorStreamingMaskCommand.GetSensorStreamingMaskAsync();
        }

        // Relays the get-mask reply to GetSensorStreamingMaskResponseHandler.
        void IOnGetSensorStreamingMaskResponse.OnGetSensorStreamingMaskResponse(GetSensorStreamingMaskResponseEventArgs args)
        {
            GetSensorStreamingMaskResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SensorStreamingDataNotifyEventArgs> SensorStreamingDataNotifyHandler;

        // Raises SensorStreamingDataNotifyHandler for each data notification; this class does not
        // decode or buffer the samples.
        void IOnSensorStreamingDataNotify.OnSensorStreamingDataNotify(SensorStreamingDataNotifyEventArgs args)
        {
            SensorStreamingDataNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetExtendedSensorStreamingMaskResponseEventArgs> SetExtendedSensorStreamingMaskResponseHandler;

        // Sets only the extended mask, a single uint with no interval or packet count, forwarded
        // unchanged.
        public void SetExtendedSensorStreamingMask(uint dataMask)
        {
            _setExtendedSensorStreamingMaskCommand.
                SetExtendedSensorStreamingMask(dataMask);
        }

        // Awaitable form of SetExtendedSensorStreamingMask.
        public async Task SetExtendedSensorStreamingMaskAsync(uint dataMask)
        {
            await _setExtendedSensorStreamingMaskCommand.SetExtendedSensorStreamingMaskAsync(dataMask);
        }

        // Relays the extended set-mask reply to its own event, separate from the standard mask
        // reply.
        void IOnSetExtendedSensorStreamingMaskResponse.OnSetExtendedSensorStreamingMaskResponse(SetExtendedSensorStreamingMaskResponseEventArgs args)
        {
            SetExtendedSensorStreamingMaskResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetExtendedSensorStreamingMaskResponseEventArgs> GetExtendedSensorStreamingMaskResponseHandler;

        // Requests the current extended streaming mask.
        public void GetExtendedSensorStreamingMask()
        {
            _getExtendedSensorStreamingMaskCommand.
                GetExtendedSensorStreamingMask();
        }

        public async Task GetExtendedSensorStreamingMaskAsync()
        {
            await _getExtendedSensorStreamingMaskCommand.GetExtendedSensorStreamingMaskAsync();
        }

        // Relays the extended get-mask reply to GetExtendedSensorStreamingMaskResponseHandler.
        void IOnGetExtendedSensorStreamingMaskResponse.OnGetExtendedSensorStreamingMaskResponse(GetExtendedSensorStreamingMaskResponseEventArgs args)
        {
            GetExtendedSensorStreamingMaskResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnableGyroMaxNotifyResponseEventArgs> EnableGyroMaxNotifyResponseHandler;

        // Forwards the gyro max notify flag; notifications themselves come through
        // OnGyroMaxNotify.
        public void EnableGyroMaxNotify(bool isEnabled)
        {
            _enableGyroMaxNotifyCommand.
                EnableGyroMaxNotify(isEnabled);
        }

        // Awaitable form of EnableGyroMaxNotify.
        public async Task EnableGyroMaxNotifyAsync(bool isEnabled)
        {
            await _enableGyroMaxNotifyCommand.EnableGyroMaxNotifyAsync(isEnabled);
        }

        // Relays the reply to the enable request itself.
        void IOnEnableGyroMaxNotifyResponse.OnEnableGyroMaxNotifyResponse(EnableGyroMaxNotifyResponseEventArgs args)
        {
            EnableGyroMaxNotifyResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;

        // Raises GyroMaxNotifyHandler for each notification received.
        void IOnGyroMaxNotify.OnGyroMaxNotify(GyroMaxNotifyEventArgs args)
        {
            GyroMaxNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;

        // Five bytes are forwarded in the order x threshold, x speed, y threshold, y speed, dead
        // time; each is 0 to 255 by type and unchecked here.
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed,
            byte yThreshold, byte ySpeed, byte deadTime)
        {
            _configureCollisionDetectionCommand.
                ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        }

        // Awaitable form with the same five arguments in the same order; reordering them here
        // would silently change the configuration sent.
        public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed,
          byte yThreshold, byte ySpeed, byte deadTime)
        {
            await _configureCollisionDetectionCommand.
                ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        }

        // Relays the configuration reply, typed by the Commands.Sytavan alias; actual collisions
        // arrive through CollisionDetectedNotifyHandler.
        void IOnConfigureCollisionDetectionResponse.OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args)
        {
            ConfigureCollisionDetectionResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;

        // Raises CollisionDetectedNotifyHandler for each collision notification, with this toy as
        // sender.
        void IOnCollisionDetectedNotify.OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args)
        {
            CollisionDetectedNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<ResetLocatorXAndYResponseEventArgs> ResetLocatorXAndYResponseHandler;

        // No-argument reset of locator x and y, forwarded to _resetLocatorXAndYCommand.
        public void ResetLocatorXAndY()
        {
            _resetLocatorXAndYCommand.
                ResetLocatorXAndY();
        }

        // Awaitable form of ResetLocatorXAndY.
        public async Task ResetLocatorXAndYAsync()
        {
            await _resetLocatorXAndYCommand.ResetLocatorXAndYAsync();
        }

        // Relays the locator reset reply to ResetLocatorXAndYResponseHandler.
        void IOnResetLocatorXAndYResponse.OnResetLocatorXAndYResponse(ResetLocatorXAndYResponseEventArgs args)
        {
            ResetLocatorXAndYResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetLocatorFlagsResponseEventArgs> SetLocatorFlagsResponseHandler;

        // The flags byte is forwarded as given, with no interpretation in this class.
        public void SetLocatorFlags(byte flags)
        {
            _setLocatorFlagsCommand.
                SetLocatorFlags(flags);
        }

        // Awaitable form of SetLocatorFlags.
        public async Task SetLocatorFlagsAsync(byte flags)
        {
            await _setLocatorFlagsCommand.SetLocatorFlagsAsync(flags);
        }

        // Relays the locator flags reply to SetLocatorFlagsResponseHandler.
        void IOnSetLocatorFlagsResponse.OnSetLocatorFlagsResponse(SetLocatorFlagsResponseEventArgs args)
        {
            SetLocatorFlagsResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetAccelerometerActivityThresholdResponseEventArgs> SetAccelerometerActivityThresholdResponseHandler;

        // The float threshold is forwarded unchanged, including negative, NaN or infinite values,
        // which are not checked here.
        public void SetAccelerometerActivityThreshold(float threshold)
        {
            _setAccelerometerActivityThresholdCommand.
                SetAccelerometerActivityThreshold(threshold);
        }

        // Awaitable form of SetAccelerometerActivityThreshold.
        public async Task SetAccelerometerActivityThresholdAsync(float threshold)
        {
            await _setAccelerometerActivityThresholdCommand.SetAccelerometerActivityThresholdAsync(threshold);
        }

        // Relays the threshold reply to SetAccelerometerActivityThresholdResponseHandler.
        void IOnSetAccelerometerActivityThresholdResponse.OnSetAccelerometerActivityThresholdResponse(SetAccelerometerActivityThresholdResponseEventArgs args)
        {
            SetAccelerometerActivityThresholdResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnableAccelerometerActivityNotifyResponseEventArgs> EnableAccelerometerActivityNotifyResponseHandler;

        // Forwards the accelerometer activity notify flag unchanged.
        public void EnableAccelerometerActivityNotify(bool isEnabled)
        {
            _enableAccelerometerActivityNotifyCommand.
                EnableAccelerometerActivityNotify(isEnabled);
        }

        // Awaitable form of EnableAccelerometerActivityNotify.
        public async Task EnableAccelerometerActivityNotifyAsync(bool isEnabled)
        {
            await _enableAccelerometerActivityNotifyCommand.EnableAccelerometerActivityNotifyAsync(isEnabled);
        }

        // Relays the reply to the enable request, separate from the activity notifications.
        void IOnEnableAccelerometerActivityNotifyResponse.OnEnableAccelerometerActivityNotifyResponse(EnableAccelerometerActivityNotifyResponseEventArgs args)
        {
            EnableAccelerometerActivityNotifyResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<AccelerometerActivityNotifyEventArgs> AccelerometerActivityNotifyHandler;

        // Raises AccelerometerActivityNotifyHandler for each activity notification.
        void IOnAccelerometerActivityNotify.OnAccelerometerActivityNotify(AccelerometerActivityNotifyEventArgs args)
        {
            AccelerometerActivityNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetGyroActivityThresholdResponseEventArgs> SetGyroActivityThresholdResponseHandler;

        // Same float pass-through as the accelerometer threshold, with no local validation.
        public void SetGyroActivityThreshold(float threshold)
        {
            _setGyroActivityThresholdCommand.
                SetGyroActivityThreshold(threshold);
        }

        // Awaitable form of SetGyroActivityThreshold.
        public async Task SetGyroActivityThresholdAsync(float threshold)
        {
            await _setGyroActivityThresholdCommand.SetGyroActivityThresholdAsync(threshold);
        }

        // Relays the gyro threshold reply to SetGyroActivityThresholdResponseHandler.
        void IOnSetGyroActivityThresholdResponse.OnSetGyroActivityThresholdResponse(SetGyroActivityThresholdResponseEventArgs args)
        {
            SetGyroActivityThresholdResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnableGyroActivityNotifyResponseEventArgs> EnableGyroActivityNotifyResponseHandler;

        // Forwards the gyro activity notify flag unchanged.
        public void EnableGyroActivityNotify(bool isEnabled)
        {
            _enableGyroActivityNotifyCommand.
                EnableGyroActivityNotify(isEnabled);
        }

        // Awaitable form of EnableGyroActivityNotify.
        public async Task EnableGyroActivityNotifyAsync(bool isEnabled)
        {
            await _enableGyroActivityNotifyCommand.EnableGyroActivityNotifyAsync(isEnabled);
        }

        // Relays the reply to the gyro activity enable request.
        void IOnEnableGyroActivityNotifyResponse.OnEnableGyroActivityNotifyResponse(EnableGyroActivityNotifyResponseEventArgs args)
        {
            EnableGyroActivityNotifyResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GyroActivityNotifyEventArgs> GyroActivityNotifyHandler;

        // Raises GyroActivityNotifyHandler for each gyro activity notification.
        void IOnGyroActivityNotify.OnGyroActivityNotify(GyroActivityNotifyEventArgs args)
        {
            GyroActivityNotifyHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;

        // The name string is passed through as given; null, empty or overlong names are not
        // checked in this class.
        public void SetBluetoothName(string name)
        {
            _setBluetoothNameCommand.
                SetBluetoothName(name);
        }

        // Awaitable form of SetBluetoothName.
        public async Task SetBluetoothNameAsync(string name)
        {
            await _setBluetoothNameCommand.SetBluetoothNameAsync(name);
        }

        // Relays the set-name reply; the stored name can be read back with GetBluetoothName.
        void IOnSetBluetoothNameResponse.OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args)
        {
            SetBluetoothNameResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetBluetoothNameResponseEventArgs> GetBluetoothNameResponseHandler;

        // Requests the current Bluetooth name; it arrives through GetBluetoothNameResponseHandler.
        public void GetBluetoothName()
        {
            _getBluetoothNameCommand.
                GetBluetoothName();
        }

        public async Task GetBluetoothNameAsync()
        {
            await _getBluetoothNameCommand.GetBluetoothNameAsync();
        }

        // Relays the name reply to subscribers.
        void IOnGetBluetoothNameResponse.OnGetBluetoothNameResponse(GetBluetoothNameResponseEventArgs args)
        {
            GetBluetoothNameResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<PlayAudioFileResponseEventArgs> PlayAudioFileResponseHandler;

        // startingSector is a ushort and audioPlaybackMode an enum, both forwarded unchanged; two
        // events relate to audio, the response below and the separate OnPlayAudioFile callback.
        public void PlayAudioFile(ushort startingSector, AudioPlaybackModes audioPlaybackMode)
        {
            _playAudioFileCommand.
                PlayAudioFile(startingSector, audioPlaybackMode);
        }

        // Awaitable form of PlayAudioFile.
        public async Task PlayAudioFileAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode)
        {
            await _playAudioFileCommand.PlayAudioFileAsync(startingSector, audioPlaybackMode);
        }

        // Relays the reply to the play audio request to PlayAudioFileResponseHandler.
        void IOnPlayAudioFileResponse.OnPlayAudioFileResponse(PlayAudioFileResponseEventArgs args)
        {
            PlayAudioFileResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<PlayAudioFileEventArgs> PlayAudioFileHandler;

        // A second audio callback with different event args, raising PlayAudioFileHandler rather
        // than the response event.
        void IOnPlayAudioFile.OnPlayAudioFile(PlayAudioFileEventArgs args)
        {
            PlayAudioFileHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<SetAllLedsWith16BitMaskResponseEventArgs> SetAllLedsWith16BitMaskResponseHandler;

        // The brightness array is handed on by reference without copying or length check, so
        // changing it before the command reads it changes what is sent.
        public void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues)
        {
            _setAllLedsWith16BitMaskCommand.
                SetAllLedsWith16BitMask(ledGroup, ledBrightnessValues);
        }

        // Awaitable form of SetAllLedsWith16BitMask; the caller should not reuse the array until
        // the task completes.
        public async Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues)
        {
            await _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMaskAsync(ledGroup, ledBrightnessValues);
        }

        // Relays the LED reply to SetAllLedsWith16BitMaskResponseHandler.
        void IOnSetAllLedsWith16BitMaskResponse.OnSetAllLedsWith16BitMaskResponse(SetAllLedsWith16BitMaskResponseEventArgs args)
        {
            SetAllLedsWith16BitMaskResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<StartIdleLedAnimationResponseEventArgs> StartIdleLedAnimationResponseHandler;

        // No-argument request forwarded to _startIdleLedAnimationCommand.
        public void StartIdleLedAnimation()
        {
            _startIdleLedAnimationCommand.
                StartIdleLedAnimation();
        }

        // Awaitable form of StartIdleLedAnimation.
        public async Task StartIdleLedAnimationAsync()
        {
            await _startIdleLedAnimationCommand.StartIdleLedAnimationAsync();
        }

        // Relays the idle LED animation reply to its event.
        void IOnStartIdleLedAnimationResponse.OnStartIdleLedAnimationResponse(StartIdleLedAnimationResponseEventArgs args)
        {
            StartIdleLedAnimationResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetPendingUpdateFlagsResponseEventArgs> GetPendingUpdateFlagsResponseHandler;

        // Requests the pending update flags; the value arrives as event args.
        public void GetPendingUpdateFlags()
        {
            _getPendingUpdateFlagsCommand.
                GetPendingUpdateFlags();
        }

        public async Task GetPendingUpdateFlagsAsync()
        {
            await _getPendingUpdateFlagsCommand.GetPendingUpdateFlagsAsync();
        }

        // Relays the pending update flags reply to GetPendingUpdateFlagsResponseHandler.
        void IOnGetPendingUpdateFlagsResponse.OnGetPendingUpdateFlagsResponse(GetPendingUpdateFlagsResponseEventArgs args)
        {
            GetPendingUpdateFlagsResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetFactoryModeChallengeResponseEventArgs> GetFactoryModeChallengeResponseHandler;

        // Requests a factory mode challenge; this class does not store the challenge or link it to
        // EnterFactoryMode.
        public void GetFactoryModeChallenge()
        {
            _getFactoryModeChallengeCommand.
                GetFactoryModeChallenge();
        }

        public async Task GetFactoryModeChallengeAsync()
        {
            await _getFactoryModeChallengeCommand.GetFactoryModeChallengeAsync();
        }

        // Relays the challenge reply; callers must take any value they need from the event args
        // themselves.
        void IOnGetFactoryModeChallengeResponse.OnGetFactoryModeChallengeResponse(GetFactoryModeChallengeResponseEventArgs args)
        {
            GetFactoryModeChallengeResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<EnterFactoryModeResponseEventArgs> EnterFactoryModeResponseHandler;

        // securityResponse is a uint forwarded unchanged; no check ties it to an earlier challenge
        // here.
        public void EnterFactoryMode(uint securityResponse)
        {
            _enterFactoryModeCommand.
                EnterFactoryMode(securityResponse);
        }

        // Awaitable form of EnterFactoryMode.
        public async Task EnterFactoryModeAsync(uint securityResponse)
        {
            await _enterFactoryModeCommand.EnterFactoryModeAsync(securityResponse);
        }

        // Relays the factory mode reply to EnterFactoryModeResponseHandler.
        void IOnEnterFactoryModeResponse.OnEnterFactoryModeResponse(EnterFactoryModeResponseEventArgs args)
        {
            EnterFactoryModeResponseHandler?.Invoke(this, args);
        }

        /// <inheritdoc />
        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;

        // Requests the chassis identifier through _getChassisIdCommand.
        public void GetChassisId()
        {
            _getChassisIdCommand.
                GetChassisId();
        }

        // Awaitable form of GetChassisId.
        public async Task GetChassisIdAsync()
        {
            await _getChassisIdCommand.GetChassisIdAsync();
        }

        // Relays the chassis identifier reply to GetChassisIdResponseHandler, the last of the
        // request and reply pairs on this toy.
        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args)
        {
            GetChassisIdResponseHandler?.Invoke(this, args);
        }
    }
}
