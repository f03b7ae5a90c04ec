/*
 * Wraps one robot toy in a single abstract object that owns a fixed set of command objects,
 * notification listeners and higher-level controls. The constructor hands this toy to each command
 * and then to the LED, drive, stats and streaming sensor controls, so they all share one instance.
 * Callers send requests through public methods that pass their arguments unchanged to the matching
 * command, in void and Task-returning forms, each with an overload that adds a target byte.
 * Replies and notifications come back through explicit interface callbacks, which republish them
 * as public events with the toy as sender.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using ConfigureCollisionDetectionResponseEventArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.ConfigureCollisionDetectionResponseEventArgs;
using SetRawMotorsResponseEventArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.SetRawMotorsResponseEventArgs;
using SetStabilizationResponseEventArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.SetStabilizationResponseEventArgs;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Base of the v2 toys (BOLT, BOLT+, RVR, R2-D2, R2-Q5, Mini, Hugo): the commands, responses,
    /// notifications and controls they all share. Each command registers its own response handler
    /// with this toy, as in every toy.
    /// </summary>
    internal abstract class SytavanV2Toy : Toy, ISytavanV2Toy, IOnPingResponse, IOnGetApiProtocolVersionResponse, IOnGetMainAppVersionResponse, IOnGetBootloaderVersionResponse, IOnGetBoardRevisionResponse, IOnGetMacAddressResponse, IOnGetStatsIdResponse, IOnGetSkuResponse, IOnGetManufacturingDateResponse, IOnGetUidResponse, IOnGetThreeCharacterSkuResponse, IOnSleepResponse, IOnWakeResponse, IOnEnterDeepSleepResponse, IOnWillSleepNotify, IOnDidSleepNotify, IOnGetBatteryVoltageResponse, IOnGetBatteryPercentageResponse, IOnGetBatteryStateResponse, IOnGetBatteryVoltageStateResponse, IOnEnableBatteryVoltageStateChangeNotifyResponse, IOnBatteryVoltageStateChangeNotify, IOnDriveWithHeadingResponse, IOnResetYawResponse, IOnSetRawMotorsResponse, IOnSetStabilizationResponse, IOnStopWithCustomDecelerationResponse, IOnEnableGyroMaxNotifyResponse, IOnGyroMaxNotify, IOnConfigureCollisionDetectionResponse, IOnCollisionDetectedNotify, IOnConfigureStreamingServiceResponse, IOnStartStreamingServiceResponse, IOnStopStreamingServiceResponse, IOnClearStreamingServiceResponse, IOnStreamingServiceDataNotify, IOnGetPendingUpdateFlagsResponse, IOnSetBluetoothNameResponse, IOnGetBluetoothNameResponse, IOnGetActiveControlSystemIdResponse
    {
        /// <summary>
        /// One command object per request or notification kind, each created once in the
        /// constructor and held in a readonly field, so it stays reachable as long as the toy is;
        /// every public method in a group below goes through the field that matches its name.
        /// </summary>
        private readonly PingCommand _pingCommand;
        private readonly GetApiProtocolVersionCommand _getApiProtocolVersionCommand;
        private readonly GetMainAppVersionCommand _getMainAppVersionCommand;
        private readonly GetBootloaderVersionCommand _getBootloaderVersionCommand;
        private readonly GetBoardRevisionCommand _getBoardRevisionCommand;
        private readonly GetMacAddressCommand _getMacAddressCommand;
        private readonly GetStatsIdCommand _getStatsIdCommand;
        private readonly GetSkuCommand _getSkuCommand;
        private readonly GetManufacturingDateCommand _getManufacturingDateCommand;
        private readonly GetUidCommand _getUidCommand;
        private readonly GetThreeCharacterSkuCommand _getThreeCharacterSkuCommand;
        private readonly SleepCommand _sleepCommand;
        private readonly WakeCommand _wakeCommand;
        private readonly EnterDeepSleepCommand _enterDeepSleepCommand;
        /// <summary>
        /// This field and its DidSleep neighbour, plus the battery voltage state change, gyro max,
        /// collision detected and streaming data notify fields, have no send methods in this class;
        /// it only republishes their callbacks as events.
        /// </summary>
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
        private readonly GetActiveControlSystemIdCommand _getActiveControlSystemIdCommand;
        /// <summary>
        /// The four control fields are also readonly and set once, after all command fields. The v2
        /// LED control is a single object that backs both LedControl and MultiLedControl.
        /// </summary>
        private readonly Controls.v2.LedControl _ledControl;
        private readonly Controls.v2.DriveControl _driveControl;
        private readonly Controls.v2.StatsControl _statsControl;
        /// <summary>
        /// Built with the hasColorSensor flag from the constructor, so derived toys choose the
        /// sensor setup at creation and cannot change it afterwards.
        /// </summary>
        private readonly Controls.v2.StreamingSensorControl _sensorControl;

        /// <summary>
        /// These properties hand out the concrete v2 controls typed as interfaces, so callers see
        /// only interface members without a cast. LedControl and MultiLedControl return the same
        /// object, and anything it keeps is shared between both views.
        /// </summary>
        public Controls.ILedControl LedControl => _ledControl;
        public Controls.IMultiLedControl MultiLedControl => _ledControl;
        public Controls.IDriveControl DriveControl => _driveControl;
        public Controls.IStatsControl StatsControl => _statsControl;
        public Controls.ISensorControl SensorControl => _sensorControl;

        /// <summary>
        /// Protected because the class is abstract: each derived toy supplies its own bridge
        /// adapter, native toy handle, discovery string and colour sensor flag. The base
        /// constructor runs first and receives the first three unchanged. hasColorSensor is read
        /// only when the sensor control is built.
        /// </summary>
        protected SytavanV2Toy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString, bool hasColorSensor)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Each command receives this toy while the constructor is still running. A command
            // constructor that read fields of the toy back at this point would find the fields
            // assigned after it still null, because assignment goes strictly top to bottom.
            _pingCommand = new PingCommand(this);
            _getApiProtocolVersionCommand = new GetApiProtocolVersionCommand(this);
            _getMainAppVersionCommand = new GetMainAppVersionCommand(this);
            _getBootloaderVersionCommand = new GetBootloaderVersionCommand(this);
            _getBoardRevisionCommand = new GetBoardRevisionCommand(this);
            _getMacAddressCommand = new GetMacAddressCommand(this);
            _getStatsIdCommand = new GetStatsIdCommand(this);
            _getSkuCommand = new GetSkuCommand(this);
            _getManufacturingDateCommand = new GetManufacturingDateCommand(this);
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
            _getActiveControlSystemIdCommand = new GetActiveControlSystemIdCommand(this);
            // Controls are created only after every command field is set. Anything a control
            // reaches through this toy during its own construction therefore already has all
            // commands in place, and moving these lines above the commands would change that.
            _ledControl = new Controls.v2.LedControl(this);
            _driveControl = new Controls.v2.DriveControl(this);
            _statsControl = new Controls.v2.StatsControl(this);
            // The only place hasColorSensor is used; the flag goes straight into the streaming
            // sensor control.
            _sensorControl = new Controls.v2.StreamingSensorControl(this, hasColorSensor);
        }

        /// <summary>
        /// Each group has the same shape: a public event, send methods that forward to one command
        /// field, and an explicit callback that raises the event. By default an event has no
        /// subscribers, and a reply that arrives while nobody listens is dropped.
        /// </summary>
        public event EventHandler<PingResponseEventArgs> PingResponseHandler;
        /// <summary>
        /// The data array is passed through as given. This class checks neither null nor length and
        /// does not copy the array; any handling of those cases happens in the command.
        /// </summary>
        public void Ping(Byte[] data) => _pingCommand.Ping(data);
        /// <summary>
        /// Same as the overload above, but the caller's targetId byte goes to the command as well.
        /// What the overload without it sends in its place is decided by the command, not here.
        /// </summary>
        public void Ping(Byte[] data, byte targetId) => _pingCommand.Ping(data, targetId);
        /// <summary>
        /// Non-async expression body: the command's Task is returned as is. An exception thrown
        /// synchronously by the command, before it returns a Task, reaches the caller at the call
        /// rather than through the Task.
        /// </summary>
        public Task PingAsync(Byte[] data) => _pingCommand.PingAsync(data);
        public Task PingAsync(Byte[] data, byte targetId) => _pingCommand.PingAsync(data, targetId);
        /// <summary>
        /// Explicit implementation keeps the callback off the class's public surface; it can be
        /// reached only through an interface-typed reference. The sender passed to subscribers is
        /// this toy, not the command. The null-conditional call reads the delegate once, so a
        /// handler removed between the check and the call cannot cause a null reference.
        /// </summary>
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args) => PingResponseHandler?.Invoke(this, args);

        public event EventHandler<GetApiProtocolVersionResponseEventArgs> GetApiProtocolVersionResponseHandler;
        /// <summary>
        /// No payload beyond the optional target byte; the reply arrives later through the event
        /// above, not as a return value.
        /// </summary>
        public void GetApiProtocolVersion() => _getApiProtocolVersionCommand.GetApiProtocolVersion();
        public void GetApiProtocolVersion(byte targetId) => _getApiProtocolVersionCommand.GetApiProtocolVersion(targetId);
        public Task GetApiProtocolVersionAsync() => _getApiProtocolVersionCommand.GetApiProtocolVersionAsync();
        public Task GetApiProtocolVersionAsync(byte targetId) => _getApiProtocolVersionCommand.GetApiProtocolVersionAsync(targetId);
        /// <summary>
        /// Subscribers run synchronously inside this callback, on whichever thread invokes it, so a
        /// slow or throwing handler affects whatever triggered the callback.
        /// </summary>
        void IOnGetApiProtocolVersionResponse.OnGetApiProtocolVersionResponse(GetApiProtocolVersionResponseEventArgs args) => GetApiProtocolVersionResponseHandler?.Invoke(this, args);

        public event EventHandler<GetMainAppVersionResponseEventArgs> GetMainAppVersionResponseHandler;
        /// <summary>
        /// Like every request group, this offers four forms: void or Task, each with or without
        /// targetId, and all four end in the same command object.
        /// </summary>
        public void GetMainAppVersion() => _getMainAppVersionCommand.GetMainAppVersion();
        public void GetMainAppVersion(byte targetId) => _getMainAppVersionCommand.GetMainAppVersion(targetId);
        public Task GetMainAppVersionAsync() => _getMainAppVersionCommand.GetMainAppVersionAsync();
        public Task GetMainAppVersionAsync(byte targetId) => _getMainAppVersionCommand.GetMainAppVersionAsync(targetId);
        void IOnGetMainAppVersionResponse.OnGetMainAppVersionResponse(GetMainAppVersionResponseEventArgs args) => GetMainAppVersionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Replies from the void and Task forms share one event, so a subscriber cannot tell from
        /// this class which call produced a given reply.
        /// </summary>
        public event EventHandler<GetBootloaderVersionResponseEventArgs> GetBootloaderVersionResponseHandler;
        public void GetBootloaderVersion() => _getBootloaderVersionCommand.GetBootloaderVersion();
        public void GetBootloaderVersion(byte targetId) => _getBootloaderVersionCommand.GetBootloaderVersion(targetId);
        public Task GetBootloaderVersionAsync() => _getBootloaderVersionCommand.GetBootloaderVersionAsync();
        public Task GetBootloaderVersionAsync(byte targetId) => _getBootloaderVersionCommand.GetBootloaderVersionAsync(targetId);
        void IOnGetBootloaderVersionResponse.OnGetBootloaderVersionResponse(GetBootloaderVersionResponseEventArgs args) => GetBootloaderVersionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Forwarding only; this class keeps no cache, so every call goes back to the command.
        /// </summary>
        public event EventHandler<GetBoardRevisionResponseEventArgs> GetBoardRevisionResponseHandler;
        public void GetBoardRevision() => _getBoardRevisionCommand.GetBoardRevision();
        public void GetBoardRevision(byte targetId) => _getBoardRevisionCommand.GetBoardRevision(targetId);
        public Task GetBoardRevisionAsync() => _getBoardRevisionCommand.GetBoardRevisionAsync();
        public Task GetBoardRevisionAsync(byte targetId) => _getBoardRevisionCommand.GetBoardRevisionAsync(targetId);
        void IOnGetBoardRevisionResponse.OnGetBoardRevisionResponse(GetBoardRevisionResponseEventArgs args) => GetBoardRevisionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Pattern repeats: the void forms return nothing, and the only way to observe the reply is
        /// the event.
        /// </summary>
        public event EventHandler<GetMacAddressResponseEventArgs> GetMacAddressResponseHandler;
        public void GetMacAddress() => _getMacAddressCommand.GetMacAddress();
        public void GetMacAddress(byte targetId) => _getMacAddressCommand.GetMacAddress(targetId);
        public Task GetMacAddressAsync() => _getMacAddressCommand.GetMacAddressAsync();
        public Task GetMacAddressAsync(byte targetId) => _getMacAddressCommand.GetMacAddressAsync(targetId);
        void IOnGetMacAddressResponse.OnGetMacAddressResponse(GetMacAddressResponseEventArgs args) => GetMacAddressResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Same forwarding pattern, with no arguments apart from the optional target byte.
        /// </summary>
        public event EventHandler<GetStatsIdResponseEventArgs> GetStatsIdResponseHandler;
        public void GetStatsId() => _getStatsIdCommand.GetStatsId();
        public void GetStatsId(byte targetId) => _getStatsIdCommand.GetStatsId(targetId);
        public Task GetStatsIdAsync() => _getStatsIdCommand.GetStatsIdAsync();
        public Task GetStatsIdAsync(byte targetId) => _getStatsIdCommand.GetStatsIdAsync(targetId);
        void IOnGetStatsIdResponse.OnGetStatsIdResponse(GetStatsIdResponseEventArgs args) => GetStatsIdResponseHandler?.Invoke(this, args);

        /// <summary>
        /// The reply comes back through the event, with this toy as sender.
        /// </summary>
        public event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;
        public void GetSku() => _getSkuCommand.GetSku();
        public void GetSku(byte targetId) => _getSkuCommand.GetSku(targetId);
        public Task GetSkuAsync() => _getSkuCommand.GetSkuAsync();
        public Task GetSkuAsync(byte targetId) => _getSkuCommand.GetSkuAsync(targetId);
        void IOnGetSkuResponse.OnGetSkuResponse(GetSkuResponseEventArgs args) => GetSkuResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Nothing here parses or validates the reply; the event args built by the command reach
        /// subscribers unchanged.
        /// </summary>
        public event EventHandler<GetManufacturingDateResponseEventArgs> GetManufacturingDateResponseHandler;
        public void GetManufacturingDate() => _getManufacturingDateCommand.GetManufacturingDate();
        public void GetManufacturingDate(byte targetId) => _getManufacturingDateCommand.GetManufacturingDate(targetId);
        public Task GetManufacturingDateAsync() => _getManufacturingDateCommand.GetManufacturingDateAsync();
        public Task GetManufacturingDateAsync(byte targetId) => _getManufacturingDateCommand.GetManufacturingDateAsync(targetId);
        void IOnGetManufacturingDateResponse.OnGetManufacturingDateResponse(GetManufacturingDateResponseEventArgs args) => GetManufacturingDateResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Same four-way forwarding, with the reply published through the event.
        /// </summary>
        public event EventHandler<GetUidResponseEventArgs> GetUidResponseHandler;
        public void GetUid() => _getUidCommand.GetUid();
        public void GetUid(byte targetId) => _getUidCommand.GetUid(targetId);
        public Task GetUidAsync() => _getUidCommand.GetUidAsync();
        public Task GetUidAsync(byte targetId) => _getUidCommand.GetUidAsync(targetId);
        void IOnGetUidResponse.OnGetUidResponse(GetUidResponseEventArgs args) => GetUidResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Its own command, event and interface, separate from the GetSku group above.
        /// </summary>
        public event EventHandler<GetThreeCharacterSkuResponseEventArgs> GetThreeCharacterSkuResponseHandler;
        public void GetThreeCharacterSku() => _getThreeCharacterSkuCommand.GetThreeCharacterSku();
        public void GetThreeCharacterSku(byte targetId) => _getThreeCharacterSkuCommand.GetThreeCharacterSku(targetId);
        public Task GetThreeCharacterSkuAsync() => _getThreeCharacterSkuCommand.GetThreeCharacterSkuAsync();
        public Task GetThreeCharacterSkuAsync(byte targetId) => _getThreeCharacterSkuCommand.GetThreeCharacterSkuAsync(targetId);
        void IOnGetThreeCharacterSkuResponse.OnGetThreeCharacterSkuResponse(GetThreeCharacterSkuResponseEventArgs args) => GetThreeCharacterSkuResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Sleep and Wake are separate commands with separate response events; this class does not
        /// track whether the toy is asleep.
        /// </summary>
        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;
        public void Sleep() => _sleepCommand.Sleep();
        public void Sleep(byte targetId) => _sleepCommand.Sleep(targetId);
        public Task SleepAsync() => _sleepCommand.SleepAsync();
        public Task SleepAsync(byte targetId) => _sleepCommand.SleepAsync(targetId);
        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args) => SleepResponseHandler?.Invoke(this, args);

        public event EventHandler<WakeResponseEventArgs> WakeResponseHandler;
        /// <summary>
        /// Calling Wake does not check any sleep state here; the request always goes to the
        /// command.
        /// </summary>
        public void Wake() => _wakeCommand.Wake();
        public void Wake(byte targetId) => _wakeCommand.Wake(targetId);
        public Task WakeAsync() => _wakeCommand.WakeAsync();
        public Task WakeAsync(byte targetId) => _wakeCommand.WakeAsync(targetId);
        void IOnWakeResponse.OnWakeResponse(WakeResponseEventArgs args) => WakeResponseHandler?.Invoke(this, args);

        public event EventHandler<EnterDeepSleepResponseEventArgs> EnterDeepSleepResponseHandler;
        /// <summary>
        /// secondsUntilDeepSleep is a byte, so 0 to 255 is all the type allows. An int such as 300
        /// needs an explicit cast, which in an unchecked context wraps to 300 − 256 = 44 before
        /// reaching this method.
        /// </summary>
        public void EnterDeepSleep(byte secondsUntilDeepSleep) => _enterDeepSleepCommand.EnterDeepSleep(secondsUntilDeepSleep);
        public void EnterDeepSleep(byte secondsUntilDeepSleep, byte targetId) => _enterDeepSleepCommand.EnterDeepSleep(secondsUntilDeepSleep, targetId);
        public Task EnterDeepSleepAsync(byte secondsUntilDeepSleep) => _enterDeepSleepCommand.EnterDeepSleepAsync(secondsUntilDeepSleep);
        public Task EnterDeepSleepAsync(byte secondsUntilDeepSleep, byte targetId) => _enterDeepSleepCommand.EnterDeepSleepAsync(secondsUntilDeepSleep, targetId);
        void IOnEnterDeepSleepResponse.OnEnterDeepSleepResponse(EnterDeepSleepResponseEventArgs args) => EnterDeepSleepResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Notification-only: there is no send method, and the event is raised purely from the
        /// callback.
        /// </summary>
        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;
        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args) => WillSleepNotifyHandler?.Invoke(this, args);

        /// <summary>
        /// Separate from WillSleepNotifyHandler; subscribers wanting both moments must attach to
        /// both events.
        /// </summary>
        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;
        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args) => DidSleepNotifyHandler?.Invoke(this, args);

        /// <summary>
        /// The battery queries each have their own command and event, so replies to different
        /// queries never share a handler.
        /// </summary>
        public event EventHandler<GetBatteryVoltageResponseEventArgs> GetBatteryVoltageResponseHandler;
        public void GetBatteryVoltage() => _getBatteryVoltageCommand.GetBatteryVoltage();
        public void GetBatteryVoltage(byte targetId) => _getBatteryVoltageCommand.GetBatteryVoltage(targetId);
        public Task GetBatteryVoltageAsync() => _getBatteryVoltageCommand.GetBatteryVoltageAsync();
        public Task GetBatteryVoltageAsync(byte targetId) => _getBatteryVoltageCommand.GetBatteryVoltageAsync(targetId);
        void IOnGetBatteryVoltageResponse.OnGetBatteryVoltageResponse(GetBatteryVoltageResponseEventArgs args) => GetBatteryVoltageResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Same forwarding shape as the voltage query, with its own event for the reply.
        /// </summary>
        public event EventHandler<GetBatteryPercentageResponseEventArgs> GetBatteryPercentageResponseHandler;
        public void GetBatteryPercentage() => _getBatteryPercentageCommand.GetBatteryPercentage();
        public void GetBatteryPercentage(byte targetId) => _getBatteryPercentageCommand.GetBatteryPercentage(targetId);
        public Task GetBatteryPercentageAsync() => _getBatteryPercentageCommand.GetBatteryPercentageAsync();
        public Task GetBatteryPercentageAsync(byte targetId) => _getBatteryPercentageCommand.GetBatteryPercentageAsync(targetId);
        void IOnGetBatteryPercentageResponse.OnGetBatteryPercentageResponse(GetBatteryPercentageResponseEventArgs args) => GetBatteryPercentageResponseHandler?.Invoke(this, args);

        /// <summary>
        /// The reply arrives through the event; the Task forms only return what the command
        /// returns.
        /// </summary>
        public event EventHandler<GetBatteryStateResponseEventArgs> GetBatteryStateResponseHandler;
        public void GetBatteryState() => _getBatteryStateCommand.GetBatteryState();
        public void GetBatteryState(byte targetId) => _getBatteryStateCommand.GetBatteryState(targetId);
        public Task GetBatteryStateAsync() => _getBatteryStateCommand.GetBatteryStateAsync();
        public Task GetBatteryStateAsync(byte targetId) => _getBatteryStateCommand.GetBatteryStateAsync(targetId);
        void IOnGetBatteryStateResponse.OnGetBatteryStateResponse(GetBatteryStateResponseEventArgs args) => GetBatteryStateResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Separate from the change notification further down; this is a one-off query.
        /// </summary>
        public event EventHandler<GetBatteryVoltageStateResponseEventArgs> GetBatteryVoltageStateResponseHandler;
        public void GetBatteryVoltageState() => _getBatteryVoltageStateCommand.GetBatteryVoltageState();
        public void GetBatteryVoltageState(byte targetId) => _getBatteryVoltageStateCommand.GetBatteryVoltageState(targetId);
        public Task GetBatteryVoltageStateAsync() => _getBatteryVoltageStateCommand.GetBatteryVoltageStateAsync();
        public Task GetBatteryVoltageStateAsync(byte targetId) => _getBatteryVoltageStateCommand.GetBatteryVoltageStateAsync(targetId);
        void IOnGetBatteryVoltageStateResponse.OnGetBatteryVoltageStateResponse(GetBatteryVoltageStateResponseEventArgs args) => GetBatteryVoltageStateResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableBatteryVoltageStateChangeNotifyResponseEventArgs> EnableBatteryVoltageStateChangeNotifyResponseHandler;
        /// <summary>
        /// isEnabled goes to the command unchanged. The response event confirms the request, while
        /// the state changes themselves come through the separate notify event below.
        /// </summary>
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotify(isEnabled);
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled, byte targetId) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotify(isEnabled, targetId);
        public Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotifyAsync(isEnabled);
        public Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled, byte targetId) => _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotifyAsync(isEnabled, targetId);
        void IOnEnableBatteryVoltageStateChangeNotifyResponse.OnEnableBatteryVoltageStateChangeNotifyResponse(EnableBatteryVoltageStateChangeNotifyResponseEventArgs args) => EnableBatteryVoltageStateChangeNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<BatteryVoltageStateChangeNotifyEventArgs> BatteryVoltageStateChangeNotifyHandler;
        /// <summary>
        /// Raised only from this callback; whether and how often it fires depends on what the
        /// device sends.
        /// </summary>
        void IOnBatteryVoltageStateChangeNotify.OnBatteryVoltageStateChangeNotify(BatteryVoltageStateChangeNotifyEventArgs args) => BatteryVoltageStateChangeNotifyHandler?.Invoke(this, args);

        public event EventHandler<DriveWithHeadingResponseEventArgs> DriveWithHeadingResponseHandler;
        /// <summary>
        /// No range checks here: speed is limited to 0 to 255 by its byte type and heading to 0 to
        /// 65535 by ushort, and flags is an uninterpreted byte. A heading of 400, for example,
        /// reaches the command as 400.
        /// </summary>
        public void DriveWithHeading(byte speed, ushort heading, byte flags) => _driveWithHeadingCommand.DriveWithHeading(speed, heading, flags);
        public void DriveWithHeading(byte speed, ushort heading, byte flags, byte targetId) => _driveWithHeadingCommand.DriveWithHeading(speed, heading, flags, targetId);
        public Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags) => _driveWithHeadingCommand.DriveWithHeadingAsync(speed, heading, flags);
        public Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags, byte targetId) => _driveWithHeadingCommand.DriveWithHeadingAsync(speed, heading, flags, targetId);
        void IOnDriveWithHeadingResponse.OnDriveWithHeadingResponse(DriveWithHeadingResponseEventArgs args) => DriveWithHeadingResponseHandler?.Invoke(this, args);

        public event EventHandler<ResetYawResponseEventArgs> ResetYawResponseHandler;
        /// <summary>
        /// Takes no payload; the response event reports only what the command delivers.
        /// </summary>
        public void ResetYaw() => _resetYawCommand.ResetYaw();
        public void ResetYaw(byte targetId) => _resetYawCommand.ResetYaw(targetId);
        public Task ResetYawAsync() => _resetYawCommand.ResetYawAsync();
        public Task ResetYawAsync(byte targetId) => _resetYawCommand.ResetYawAsync(targetId);
        void IOnResetYawResponse.OnResetYawResponse(ResetYawResponseEventArgs args) => ResetYawResponseHandler?.Invoke(this, args);

        public event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;
        /// <summary>
        /// Arguments are passed in left-then-right order. Both sides share the same parameter
        /// types, so swapping them compiles cleanly and silently swaps the motors.
        /// </summary>
        public void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle) => _setRawMotorsCommand.SetRawMotors(leftMode, leftDutyCycle, rightMode, rightDutyCycle);
        public void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId) => _setRawMotorsCommand.SetRawMotors(leftMode, leftDutyCycle, rightMode, rightDutyCycle, targetId);
        public Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle) => _setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftDutyCycle, rightMode, rightDutyCycle);
        public Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId) => _setRawMotorsCommand.SetRawMotorsAsync(leftMode, leftDutyCycle, rightMode, rightDutyCycle, targetId);
        void IOnSetRawMotorsResponse.OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args) => SetRawMotorsResponseHandler?.Invoke(this, args);

        public event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;
        /// <summary>
        /// The enum value is forwarded without validation, so an integer cast to
        /// StabilizationIndexes that matches no named member still reaches the command.
        /// </summary>
        public void SetStabilization(StabilizationIndexes index) => _setStabilizationCommand.SetStabilization(index);
        public void SetStabilization(StabilizationIndexes index, byte targetId) => _setStabilizationCommand.SetStabilization(index, targetId);
        public Task SetStabilizationAsync(StabilizationIndexes index) => _setStabilizationCommand.SetStabilizationAsync(index);
        public Task SetStabilizationAsync(StabilizationIndexes index, byte targetId) => _setStabilizationCommand.SetStabilizationAsync(index, targetId);
        void IOnSetStabilizationResponse.OnSetStabilizationResponse(SetStabilizationResponseEventArgs args) => SetStabilizationResponseHandler?.Invoke(this, args);

        public event EventHandler<StopWithCustomDecelerationResponseEventArgs> StopWithCustomDecelerationResponseHandler;
        /// <summary>
        /// The float is forwarded unchecked; negative values, zero, NaN and infinity all reach the
        /// command as given.
        /// </summary>
        public void StopWithCustomDeceleration(float decelerationRate) => _stopWithCustomDecelerationCommand.StopWithCustomDeceleration(decelerationRate);
        public void StopWithCustomDeceleration(float decelerationRate, byte targetId) => _stopWithCustomDecelerationCommand.StopWithCustomDeceleration(decelerationRate, targetId);
        public Task StopWithCustomDecelerationAsync(float decelerationRate) => _stopWithCustomDecelerationCommand.StopWithCustomDecelerationAsync(decelerationRate);
        public Task StopWithCustomDecelerationAsync(float decelerationRate, byte targetId) => _stopWithCustomDecelerationCommand.StopWithCustomDecelerationAsync(decelerationRate, targetId);
        void IOnStopWithCustomDecelerationResponse.OnStopWithCustomDecelerationResponse(StopWithCustomDecelerationResponseEventArgs args) => StopWithCustomDecelerationResponseHandler?.Invoke(this, args);

        public event EventHandler<EnableGyroMaxNotifyResponseEventArgs> EnableGyroMaxNotifyResponseHandler;
        /// <summary>
        /// Enabling and the notifications themselves are separate: the response comes through the
        /// event above, the notifications through GyroMaxNotifyHandler.
        /// </summary>
        public void EnableGyroMaxNotify(bool isEnabled) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotify(isEnabled);
        public void EnableGyroMaxNotify(bool isEnabled, byte targetId) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotify(isEnabled, targetId);
        public Task EnableGyroMaxNotifyAsync(bool isEnabled) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotifyAsync(isEnabled);
        public Task EnableGyroMaxNotifyAsync(bool isEnabled, byte targetId) => _enableGyroMaxNotifyCommand.EnableGyroMaxNotifyAsync(isEnabled, targetId);
        void IOnEnableGyroMaxNotifyResponse.OnEnableGyroMaxNotifyResponse(EnableGyroMaxNotifyResponseEventArgs args) => EnableGyroMaxNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;
        /// <summary>
        /// Notification-only event with no send method, raised from the callback.
        /// </summary>
        void IOnGyroMaxNotify.OnGyroMaxNotify(GyroMaxNotifyEventArgs args) => GyroMaxNotifyHandler?.Invoke(this, args);

        public event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;
        /// <summary>
        /// Five positional bytes of the same type, forwarded in order xThreshold, xSpeed,
        /// yThreshold, ySpeed, deadTime. A mistake in argument order compiles without error, so
        /// named arguments are safer at call sites.
        /// </summary>
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime) => _configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId) => _configureCollisionDetectionCommand.ConfigureCollisionDetection(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        public Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime) => _configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime);
        public Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId) => _configureCollisionDetectionCommand.ConfigureCollisionDetectionAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        void IOnConfigureCollisionDetectionResponse.OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args) => ConfigureCollisionDetectionResponseHandler?.Invoke(this, args);

        public event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;
        /// <summary>
        /// Raised only when the callback is invoked; subscribing alone sends nothing to the toy.
        /// </summary>
        void IOnCollisionDetectedNotify.OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args) => CollisionDetectedNotifyHandler?.Invoke(this, args);

        public event EventHandler<ConfigureStreamingServiceResponseEventArgs> ConfigureStreamingServiceResponseHandler;
        /// <summary>
        /// token and the configuration array are passed through as is. This class does not copy or
        /// check the array, so any null or length handling is the command's.
        /// </summary>
        public void ConfigureStreamingService(byte token, byte[] configuration) => _configureStreamingServiceCommand.ConfigureStreamingService(token, configuration);
        public void ConfigureStreamingService(byte token, byte[] configuration, byte targetId) => _configureStreamingServiceCommand.ConfigureStreamingService(token, configuration, targetId);
        public Task ConfigureStreamingServiceAsync(byte token, byte[] configuration) => _configureStreamingServiceCommand.ConfigureStreamingServiceAsync(token, configuration);
        public Task ConfigureStreamingServiceAsync(byte token, byte[] configuration, byte targetId) => _configureStreamingServiceCommand.ConfigureStreamingServiceAsync(token, configuration, targetId);
        void IOnConfigureStreamingServiceResponse.OnConfigureStreamingServiceResponse(ConfigureStreamingServiceResponseEventArgs args) => ConfigureStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<StartStreamingServiceResponseEventArgs> StartStreamingServiceResponseHandler;
        /// <summary>
        /// period is a ushort, so values from 0 to 65535 are accepted here unchanged, zero
        /// included.
        /// </summary>
        public void StartStreamingService(ushort period) => _startStreamingServiceCommand.StartStreamingService(period);
        public void StartStreamingService(ushort period, byte targetId) => _startStreamingServiceCommand.StartStreamingService(period, targetId);
        public Task StartStreamingServiceAsync(ushort period) => _startStreamingServiceCommand.StartStreamingServiceAsync(period);
        public Task StartStreamingServiceAsync(ushort period, byte targetId) => _startStreamingServiceCommand.StartStreamingServiceAsync(period, targetId);
        void IOnStartStreamingServiceResponse.OnStartStreamingServiceResponse(StartStreamingServiceResponseEventArgs args) => StartStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<StopStreamingServiceResponseEventArgs> StopStreamingServiceResponseHandler;
        /// <summary>
        /// Stop and clear are separate commands; this class imposes no order between them or
        /// relative to start.
        /// </summary>
        public void StopStreamingService() => _stopStreamingServiceCommand.StopStreamingService();
        public void StopStreamingService(byte targetId) => _stopStreamingServiceCommand.StopStreamingService(targetId);
        public Task StopStreamingServiceAsync() => _stopStreamingServiceCommand.StopStreamingServiceAsync();
        public Task StopStreamingServiceAsync(byte targetId) => _stopStreamingServiceCommand.StopStreamingServiceAsync(targetId);
        void IOnStopStreamingServiceResponse.OnStopStreamingServiceResponse(StopStreamingServiceResponseEventArgs args) => StopStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<ClearStreamingServiceResponseEventArgs> ClearStreamingServiceResponseHandler;
        /// <summary>
        /// Same forwarding shape as stop; the reply arrives through the event above.
        /// </summary>
        public void ClearStreamingService() => _clearStreamingServiceCommand.ClearStreamingService();
        public void ClearStreamingService(byte targetId) => _clearStreamingServiceCommand.ClearStreamingService(targetId);
        public Task ClearStreamingServiceAsync() => _clearStreamingServiceCommand.ClearStreamingServiceAsync();
        public Task ClearStreamingServiceAsync(byte targetId) => _clearStreamingServiceCommand.ClearStreamingServiceAsync(targetId);
        void IOnClearStreamingServiceResponse.OnClearStreamingServiceResponse(ClearStreamingServiceResponseEventArgs args) => ClearStreamingServiceResponseHandler?.Invoke(this, args);

        public event EventHandler<StreamingServiceDataNotifyEventArgs> StreamingServiceDataNotifyHandler;
        /// <summary>
        /// Streaming data arrives only through this event, raised from the callback with this toy
        /// as sender.
        /// </summary>
        void IOnStreamingServiceDataNotify.OnStreamingServiceDataNotify(StreamingServiceDataNotifyEventArgs args) => StreamingServiceDataNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetPendingUpdateFlagsResponseEventArgs> GetPendingUpdateFlagsResponseHandler;
        /// <summary>
        /// Same four-way forwarding; the flags come back in the event args.
        /// </summary>
        public void GetPendingUpdateFlags() => _getPendingUpdateFlagsCommand.GetPendingUpdateFlags();
        public void GetPendingUpdateFlags(byte targetId) => _getPendingUpdateFlagsCommand.GetPendingUpdateFlags(targetId);
        public Task GetPendingUpdateFlagsAsync() => _getPendingUpdateFlagsCommand.GetPendingUpdateFlagsAsync();
        public Task GetPendingUpdateFlagsAsync(byte targetId) => _getPendingUpdateFlagsCommand.GetPendingUpdateFlagsAsync(targetId);
        void IOnGetPendingUpdateFlagsResponse.OnGetPendingUpdateFlagsResponse(GetPendingUpdateFlagsResponseEventArgs args) => GetPendingUpdateFlagsResponseHandler?.Invoke(this, args);

        public event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;
        /// <summary>
        /// The name string is passed through with no null, empty or length check in this class.
        /// </summary>
        public void SetBluetoothName(string name) => _setBluetoothNameCommand.SetBluetoothName(name);
        public void SetBluetoothName(string name, byte targetId) => _setBluetoothNameCommand.SetBluetoothName(name, targetId);
        public Task SetBluetoothNameAsync(string name) => _setBluetoothNameCommand.SetBluetoothNameAsync(name);
        public Task SetBluetoothNameAsync(string name, byte targetId) => _setBluetoothNameCommand.SetBluetoothNameAsync(name, targetId);
        void IOnSetBluetoothNameResponse.OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args) => SetBluetoothNameResponseHandler?.Invoke(this, args);

        public event EventHandler<GetBluetoothNameResponseEventArgs> GetBluetoothNameResponseHandler;
        /// <summary>
        /// The reply comes back through the event rather than as a return value.
        /// </summary>
        public void GetBluetoothName() => _getBluetoothNameCommand.GetBluetoothName();
        public void GetBluetoothName(byte targetId) => _getBluetoothNameCommand.GetBluetoothName(targetId);
        public Task GetBluetoothNameAsync() => _getBluetoothNameCommand.GetBluetoothNameAsync();
        public Task GetBluetoothNameAsync(byte targetId) => _getBluetoothNameCommand.GetBluetoothNameAsync(targetId);
        void IOnGetBluetoothNameResponse.OnGetBluetoothNameResponse(GetBluetoothNameResponseEventArgs args) => GetBluetoothNameResponseHandler?.Invoke(this, args);

        public event EventHandler<GetActiveControlSystemIdResponseEventArgs> GetActiveControlSystemIdResponseHandler;
        /// <summary>
        /// Last group in the class: same forwarding to its command, with the callback at the end
        /// raising the event.
        /// </summary>
        public void GetActiveControlSystemId() => _getActiveControlSystemIdCommand.GetActiveControlSystemId();
        public void GetActiveControlSystemId(byte targetId) => _getActiveControlSystemIdCommand.GetActiveControlSystemId(targetId);
        public Task GetActiveControlSystemIdAsync() => _getActiveControlSystemIdCommand.GetActiveControlSystemIdAsync();
        public Task GetActiveControlSystemIdAsync(byte targetId) => _getActiveControlSystemIdCommand.GetActiveControlSystemIdAsync(targetId);
        /// <summary>
        /// Like every callback here, it reaches subscribers only through an interface-typed
        /// reference and does nothing when the event has no subscribers.
        /// </summary>
        void IOnGetActiveControlSystemIdResponse.OnGetActiveControlSystemIdResponse(GetActiveControlSystemIdResponseEventArgs args) => GetActiveControlSystemIdResponseHandler?.Invoke(this, args);
    }
}
