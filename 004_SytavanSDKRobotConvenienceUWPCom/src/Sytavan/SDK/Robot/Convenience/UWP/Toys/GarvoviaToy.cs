using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Controls.v2;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using StatsControl = Sytavan.SDK.Robot.Convenience.UWP.Controls.v2.StatsControl;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Wraps one native toy handle. Each device command has a private command object, a public
    /// event, a fire-and-forget method and an awaited method; each response or notification
    /// interface is implemented explicitly to forward into the matching event.
    /// </summary>
    internal sealed class GarvoviaToy : Toy,
        IGarvoviaToy,
        IOnPingResponse,
        IOnGetApiProtocolVersionResponse,
        IOnSendCommandToShellResponse,
        IOnSendStringToConsole,
        IOnGetSupportedDidsResponse,
        IOnGetSupportedCidsResponse,
        IOnGetMainAppVersionResponse,
        IOnGetBootloaderVersionResponse,
        IOnGetBoardRevisionResponse,
        IOnGetMacAddressResponse,
        IOnGetStatsIdResponse,
        IOnGetProcessorNameResponse,
        IOnGetBootReasonResponse,
        IOnGetLastErrorInfoResponse,
        IOnWriteConfigBlockResponse,
        IOnGetConfigBlockResponse,
        IOnSetConfigBlockResponse,
        IOnEraseConfigBlockResponse,
        IOnGetSwdLockingStatusResponse,
        IOnGetManufacturingDateResponse,
        IOnGetSkuResponse,
        IOnGetCoreUpTimeInMillisecondsResponse,
        IOnGetEventLogStatusResponse,
        IOnGetEventLogDataResponse,
        IOnClearEventLogResponse,
        IOnEnterDeepSleepResponse,
        IOnSleepResponse,
        IOnForceBatteryRefreshResponse,
        IOnWakeResponse,
        IOnGetBatteryVoltageStateResponse,
        IOnWillSleepNotify,
        IOnDidSleepNotify,
        IOnEnableBatteryVoltageStateChangeNotifyResponse,
        IOnBatteryVoltageStateChangeNotify,
        IOnGetChargerStateResponse,
        IOnEnableChargerStateChangedNotifyResponse,
        IOnChargerStateChangedNotify,
        IOnGetBatteryAdcReadingResponse,
        IOnSetBatteryCalibrationSlopeAndInterceptResponse,
        IOnGetBatteryCalibrationSlopeAndInterceptResponse,
        IOnGetBatteryVoltageInVoltsResponse,
        IOnGetBatteryVoltageStateThresholdsResponse,
        IOnGetRgbcSensorValuesResponse,
        IOnSetAllLedsWith8BitMaskResponse,
        IOnEnableColorTapNotifyResponse,
        IOnColorTapNotify,
        IOnGetActiveColorPaletteResponse,
        IOnSetActiveColorPaletteResponse,
        IOnGetColorIdentificationReportResponse,
        IOnLoadColorPaletteResponse,
        IOnSaveColorPaletteResponse,
        IOnGetFactoryModeChallengeResponse,
        IOnEnterFactoryModeResponse,
        IOnExitFactoryModeResponse,
        IOnEnableExtendedLifeTestResponse,
        IOnGetFactoryModeStatusResponse
    {
        private readonly PingCommand _pingCommand;
        private readonly GetApiProtocolVersionCommand _getApiProtocolVersionCommand;
        private readonly SendCommandToShellCommand _sendCommandToShellCommand;
        private readonly SendStringToConsoleCommand _sendStringToConsoleCommand;
        private readonly GetSupportedDidsCommand _getSupportedDidsCommand;
        private readonly GetSupportedCidsCommand _getSupportedCidsCommand;
        private readonly GetMainAppVersionCommand _getMainAppVersionCommand;
        private readonly GetBootloaderVersionCommand _getBootloaderVersionCommand;
        private readonly GetBoardRevisionCommand _getBoardRevisionCommand;
        private readonly GetMacAddressCommand _getMacAddressCommand;
        private readonly GetStatsIdCommand _getStatsIdCommand;
        private readonly GetProcessorNameCommand _getProcessorNameCommand;
        private readonly GetBootReasonCommand _getBootReasonCommand;
        private readonly GetLastErrorInfoCommand _getLastErrorInfoCommand;
        private readonly WriteConfigBlockCommand _writeConfigBlockCommand;
        private readonly GetConfigBlockCommand _getConfigBlockCommand;
        private readonly SetConfigBlockCommand _setConfigBlockCommand;
        private readonly EraseConfigBlockCommand _eraseConfigBlockCommand;
        private readonly GetSwdLockingStatusCommand _getSwdLockingStatusCommand;
        private readonly GetManufacturingDateCommand _getManufacturingDateCommand;
        private readonly GetSkuCommand _getSkuCommand;
        private readonly GetCoreUpTimeInMillisecondsCommand _getCoreUpTimeInMillisecondsCommand;
        private readonly GetEventLogStatusCommand _getEventLogStatusCommand;
        private readonly GetEventLogDataCommand _getEventLogDataCommand;
        private readonly ClearEventLogCommand _clearEventLogCommand;
        private readonly EnterDeepSleepCommand _enterDeepSleepCommand;
        private readonly SleepCommand _sleepCommand;
        private readonly ForceBatteryRefreshCommand _forceBatteryRefreshCommand;
        private readonly WakeCommand _wakeCommand;
        private readonly GetBatteryVoltageStateCommand _getBatteryVoltageStateCommand;
        private readonly WillSleepNotifyCommand _willSleepNotifyCommand;
        private readonly DidSleepNotifyCommand _didSleepNotifyCommand;
        private readonly EnableBatteryVoltageStateChangeNotifyCommand _enableBatteryVoltageStateChangeNotifyCommand;
        private readonly BatteryVoltageStateChangeNotifyCommand _batteryVoltageStateChangeNotifyCommand;
        private readonly GetChargerStateCommand _getChargerStateCommand;
        private readonly EnableChargerStateChangedNotifyCommand _enableChargerStateChangedNotifyCommand;
        private readonly ChargerStateChangedNotifyCommand _chargerStateChangedNotifyCommand;
        private readonly GetBatteryAdcReadingCommand _getBatteryAdcReadingCommand;
        private readonly SetBatteryCalibrationSlopeAndInterceptCommand _setBatteryCalibrationSlopeAndInterceptCommand;
        private readonly GetBatteryCalibrationSlopeAndInterceptCommand _getBatteryCalibrationSlopeAndInterceptCommand;
        private readonly GetBatteryVoltageInVoltsCommand _getBatteryVoltageInVoltsCommand;
        private readonly GetBatteryVoltageStateThresholdsCommand _getBatteryVoltageStateThresholdsCommand;
        private readonly GetRgbcSensorValuesCommand _getRgbcSensorValuesCommand;
        private readonly SetAllLedsWith8BitMaskCommand _setAllLedsWith8BitMaskCommand;
        private readonly EnableColorTapNotifyCommand _enableColorTapNotifyCommand;
        private readonly ColorTapNotifyCommand _colorTapNotifyCommand;
        private readonly GetActiveColorPaletteCommand _getActiveColorPaletteCommand;
        private readonly SetActiveColorPaletteCommand _setActiveColorPaletteCommand;
        private readonly GetColorIdentificationReportCommand _getColorIdentificationReportCommand;
        private readonly LoadColorPaletteCommand _loadColorPaletteCommand;
        private readonly SaveColorPaletteCommand _saveColorPaletteCommand;
        private readonly GetFactoryModeChallengeCommand _getFactoryModeChallengeCommand;
        private readonly EnterFactoryModeCommand _enterFactoryModeCommand;
        private readonly ExitFactoryModeCommand _exitFactoryModeCommand;
        private readonly EnableExtendedLifeTestCommand _enableExtendedLifeTestCommand;
        private readonly GetFactoryModeStatusCommand _getFactoryModeStatusCommand;

        private readonly LedControl _ledControl;
        private readonly DriveControl _driveControl;
        private readonly StatsControl _statsControl;

        // LedControl and MultiLedControl hand out the same LedControl instance, so state changed
        // through one view is seen through the other.
        public ILedControl LedControl
        {
            get { return _ledControl; }
        }

        // Same object as LedControl, exposed through its multi-LED interface.
        public IMultiLedControl MultiLedControl
        {
            get { return _ledControl; }
        }

        public IDriveControl DriveControl
        {
            get { return _driveControl; }
        }

        public IStatsControl StatsControl
        {
            get { return _statsControl; }
        }

        // Fixed for this class; callers can use it to tell this toy apart from other Toy
        // subclasses.
        public override ToyTypes ToyType
        {
            get { return ToyTypes.Garvovia; }
        }

        // All command and control fields are readonly and assigned only here, so every public
        // method can use them without a null check once construction ends.
        public GarvoviaToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
        : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Each command object receives this toy, which it passes back into the explicit IOn...
            // callbacks below; the object is not fully constructed yet, so these constructors
            // should only store the reference.
            _pingCommand = new PingCommand(this);
            _getApiProtocolVersionCommand = new GetApiProtocolVersionCommand(this);
            _sendCommandToShellCommand = new SendCommandToShellCommand(this);
            _sendStringToConsoleCommand = new SendStringToConsoleCommand(this);
            _getSupportedDidsCommand = new GetSupportedDidsCommand(this);
            _getSupportedCidsCommand = new GetSupportedCidsCommand(this);
            _getMainAppVersionCommand = new GetMainAppVersionCommand(this);
            _getBootloaderVersionCommand = new GetBootloaderVersionCommand(this);
            _getBoardRevisionCommand = new GetBoardRevisionCommand(this);
            _getMacAddressCommand = new GetMacAddressCommand(this);
            _getStatsIdCommand = new GetStatsIdCommand(this);
            _getProcessorNameCommand = new GetProcessorNameCommand(this);
            _getBootReasonCommand = new GetBootReasonCommand(this);
            _getLastErrorInfoCommand = new GetLastErrorInfoCommand(this);
            _writeConfigBlockCommand = new WriteConfigBlockCommand(this);
            _getConfigBlockCommand = new GetConfigBlockCommand(this);
            _setConfigBlockCommand = new SetConfigBlockCommand(this);
            _eraseConfigBlockCommand = new EraseConfigBlockCommand(this);
            _getSwdLockingStatusCommand = new GetSwdLockingStatusCommand(this);
            _getManufacturingDateCommand = new GetManufacturingDateCommand(this);
            _getSkuCommand = new GetSkuCommand(this);
            _getCoreUpTimeInMillisecondsCommand = new GetCoreUpTimeInMillisecondsCommand(this);
            _getEventLogStatusCommand = new GetEventLogStatusCommand(this);
            _getEventLogDataCommand = new GetEventLogDataCommand(this);
            _clearEventLogCommand = new ClearEventLogCommand(this);
            _enterDeepSleepCommand = new EnterDeepSleepCommand(this);
            _sleepCommand = new SleepCommand(this);
            _forceBatteryRefreshCommand = new ForceBatteryRefreshCommand(this);
            _wakeCommand = new WakeCommand(this);
            _getBatteryVoltageStateCommand = new GetBatteryVoltageStateCommand(this);
            _willSleepNotifyCommand = new WillSleepNotifyCommand(this);
            _didSleepNotifyCommand = new DidSleepNotifyCommand(this);
            _enableBatteryVoltageStateChangeNotifyCommand = new EnableBatteryVoltageStateChangeNotifyCommand(this);
            _batteryVoltageStateChangeNotifyCommand = new BatteryVoltageStateChangeNotifyCommand(this);
            _getChargerStateCommand = new GetChargerStateCommand(this);
            _enableChargerStateChangedNotifyCommand = new EnableChargerStateChangedNotifyCommand(this);
            _chargerStateChangedNotifyCommand = new ChargerStateChangedNotifyCommand(this);
            _getBatteryAdcReadingCommand = new GetBatteryAdcReadingCommand(this);
            _setBatteryCalibrationSlopeAndInterceptCommand = new SetBatteryCalibrationSlopeAndInterceptCommand(this);
            _getBatteryCalibrationSlopeAndInterceptCommand = new GetBatteryCalibrationSlopeAndInterceptCommand(this);
            _getBatteryVoltageInVoltsCommand = new GetBatteryVoltageInVoltsCommand(this);
            _getBatteryVoltageStateThresholdsCommand = new GetBatteryVoltageStateThresholdsCommand(this);
            _getRgbcSensorValuesCommand = new GetRgbcSensorValuesCommand(this);
            _setAllLedsWith8BitMaskCommand = new SetAllLedsWith8BitMaskCommand(this);
            _enableColorTapNotifyCommand = new EnableColorTapNotifyCommand(this);
            _colorTapNotifyCommand = new ColorTapNotifyCommand(this);
            _getActiveColorPaletteCommand = new GetActiveColorPaletteCommand(this);
            _setActiveColorPaletteCommand = new SetActiveColorPaletteCommand(this);
            _getColorIdentificationReportCommand = new GetColorIdentificationReportCommand(this);
            _loadColorPaletteCommand = new LoadColorPaletteCommand(this);
            _saveColorPaletteCommand = new SaveColorPaletteCommand(this);
            _getFactoryModeChallengeCommand = new GetFactoryModeChallengeCommand(this);
            _enterFactoryModeCommand = new EnterFactoryModeCommand(this);
            _exitFactoryModeCommand = new ExitFactoryModeCommand(this);
            _enableExtendedLifeTestCommand = new EnableExtendedLifeTestCommand(this);
            _getFactoryModeStatusCommand = new GetFactoryModeStatusCommand(this);

            // The controls are built after every command object, so anything a control reaches
            // through this toy already has its commands in place.
            _ledControl = new LedControl(this);
            _driveControl = new DriveControl(this);
            _statsControl = new StatsControl(this);
        }

        #region public CommandPing Commands
        /// <summary>
        /// Send a ping and wait async for a response.    Use PingAsync instead.
        /// </summary>
        /// <param name="data">Data to send in the command</param>
        public event EventHandler<PingResponseEventArgs> PingResponseHandler;

        /// <summary>
        /// Send a ping and don't wait for a response.    It will be notified to the
        ///     PingResponseHandler when one is received.     Use PingAsync instead.
        /// </summary>
        /// <param name="data">Data to send in the command</param>
        public void Ping(byte[] data)
        {
            // Every request method in this class builds its target id from the same two
            // nibbles, 0x01 and 0x01, so every command this toy sends carries the same target
            // id whichever method sends it.
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // Fire-and-forget form: the result arrives later through
            // IOnPingResponse.OnPingResponse and is raised as PingResponseHandler, not returned
            // here.
            _pingCommand.Ping(data, targetId);
        }

        public async Task PingAsync(byte[] data)
        {
            // Same target id as the fire-and-forget form, so a response cannot be told apart
            // from one to Ping by target id alone.
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // The awaited task belongs to the command object; this wrapper adds no timeout or
            // result of its own.
            await _pingCommand.PingAsync(data, targetId);
        }

        // Explicit interface implementation, so response callbacks stay off the public surface;
        // the command objects built in the constructor receive this toy and can reach it through
        // the interface.
        void IOnPingResponse.OnPingResponse(PingResponseEventArgs args)
        {
            // The event is raised only when at least one subscriber is attached; with none the
            // response is dropped silently.
            if (PingResponseHandler != null)
            {
                // The sender passed to subscribers is this toy, not the command object that
                // received the response.
                PingResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetApiProtocolVersion Commands
        /// <summary>
        /// Get the API protocol version and wait async for a response.    Use GetApiProtocolVersionAsync instead.
        /// </summary>
        public event EventHandler<GetApiProtocolVersionResponseEventArgs> GetApiProtocolVersionResponseHandler;

        /// <summary>
        /// Get the API protocol version and don't wait for a response.    It will be notified to the
        ///     GetApiProtocolVersionResponseHandler when one is received.     Use GetApiProtocolVersionAsync instead.
        /// </summary>
        public void GetApiProtocolVersion()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getApiProtocolVersionCommand.GetApiProtocolVersion(targetId);
        }

        public async Task GetApiProtocolVersionAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getApiProtocolVersionCommand.GetApiProtocolVersionAsync(targetId);
        }

        void IOnGetApiProtocolVersionResponse.OnGetApiProtocolVersionResponse(GetApiProtocolVersionResponseEventArgs args)
        {
            if (GetApiProtocolVersionResponseHandler != null)
            {
                GetApiProtocolVersionResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSendCommandToShell Commands
        /// <summary>
        /// Tell Sytavan to send a given string up the Shell.    Wait async for a response.    Use SendCommandToShellAsync instead.
        /// </summary>
        /// <param name="shellCommandString">Shell Command</param>
        public event EventHandler<SendCommandToShellResponseEventArgs> SendCommandToShellResponseHandler;

        /// <summary>
        /// Tell Sytavan to send a given string up the Shell.    Don't wait for a response.    It will be notified to the
        ///     SendCommandToShellResponseHandler when one is received.     Use SendCommandToShellAsync instead.
        /// </summary>
        /// <param name="shellCommandString">Shell Command</param>
        public void SendCommandToShell(string shellCommandString)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _sendCommandToShellCommand.SendCommandToShell(shellCommandString, targetId);
        }

        public async Task SendCommandToShellAsync(string shellCommandString)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _sendCommandToShellCommand.SendCommandToShellAsync(shellCommandString, targetId);
        }

        void IOnSendCommandToShellResponse.OnSendCommandToShellResponse(SendCommandToShellResponseEventArgs args)
        {
            if (SendCommandToShellResponseHandler != null)
            {
                SendCommandToShellResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSendStringToConsole Commands
        /// <summary>
        /// Notification that the Robot has sent a string.    It will be notified to the
        ///     SendStringToConsoleHandler when one is received.
        /// </summary>
        public event EventHandler<SendStringToConsoleEventArgs> SendStringToConsoleHandler;

        // Device-initiated console output; there is no matching send method, so this event can
        // fire without any request from the app.
        void IOnSendStringToConsole.OnSendStringToConsole(SendStringToConsoleEventArgs args)
        {
            if (SendStringToConsoleHandler != null)
            {
                SendStringToConsoleHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetSupportedDids Commands
        /// <summary>
        /// Get a list of legal device IDs and wait async for a response.    Use GetSupportedDidsAsync instead.
        /// </summary>
        public event EventHandler<GetSupportedDidsResponseEventArgs> GetSupportedDidsResponseHandler;

        /// <summary>
        /// Get a list of legal device IDs and don't wait for a response.    It will be notified to the
        ///     GetSupportedDidsResponseHandler when one is received.     Use GetSupportedDidsAsync instead.
        /// </summary>
        public void GetSupportedDids()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getSupportedDidsCommand.GetSupportedDids(targetId);
        }

        public async Task GetSupportedDidsAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getSupportedDidsCommand.GetSupportedDidsAsync(targetId);
        }

        void IOnGetSupportedDidsResponse.OnGetSupportedDidsResponse(GetSupportedDidsResponseEventArgs args)
        {
            if (GetSupportedDidsResponseHandler != null)
            {
                GetSupportedDidsResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetSupportedCids Commands
        /// <summary>
        /// Get a list of legal command IDs for a given device ID and wait async for a response.    Use GetSupportedCidsAsync instead.
        /// </summary>
        /// <param name="did">Device ID to check</param>
        public event EventHandler<GetSupportedCidsResponseEventArgs> GetSupportedCidsResponseHandler;

        /// <summary>
        /// Get a list of legal command IDs for a given device ID and don't wait for a response.    It will be notified to the
        ///     GetSupportedCidsResponseHandler when one is received.     Use GetSupportedCidsAsync instead.
        /// </summary>
        /// <param name="did">Device ID to check</param>
        public void GetSupportedCids(byte did)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getSupportedCidsCommand.GetSupportedCids(did, targetId);
        }

        public async Task GetSupportedCidsAsync(byte did)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getSupportedCidsCommand.GetSupportedCidsAsync(did, targetId);
        }

        void IOnGetSupportedCidsResponse.OnGetSupportedCidsResponse(GetSupportedCidsResponseEventArgs args)
        {
            if (GetSupportedCidsResponseHandler != null)
            {
                GetSupportedCidsResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetMainAppVersion Commands
        /// <summary>
        /// Gets the main application version information and wait async for a response.    Use GetMainAppVersionAsync instead.
        /// </summary>
        public event EventHandler<GetMainAppVersionResponseEventArgs> GetMainAppVersionResponseHandler;

        /// <summary>
        /// Gets the main application version information and don't wait for a response.    It will be notified to the
        ///     GetMainAppVersionResponseHandler when one is received.     Use GetMainAppVersionAsync instead.
        /// </summary>
        public void GetMainAppVersion()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getMainAppVersionCommand.GetMainAppVersion(targetId);
        }

        public async Task GetMainAppVersionAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getMainAppVersionCommand.GetMainAppVersionAsync(targetId);
        }

        void IOnGetMainAppVersionResponse.OnGetMainAppVersionResponse(GetMainAppVersionResponseEventArgs args)
        {
            if (GetMainAppVersionResponseHandler != null)
            {
                GetMainAppVersionResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBootloaderVersion Commands
        /// <summary>
        /// Gets the bootloader version information and wait async for a response.    Use GetBootloaderVersionAsync instead.
        /// </summary>
        public event EventHandler<GetBootloaderVersionResponseEventArgs> GetBootloaderVersionResponseHandler;

        /// <summary>
        /// Gets the bootloader version information and don't wait for a response.    It will be notified to the
        ///     GetBootloaderVersionResponseHandler when one is received.     Use GetBootloaderVersionAsync instead.
        /// </summary>
        public void GetBootloaderVersion()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBootloaderVersionCommand.GetBootloaderVersion(targetId);
        }

        public async Task GetBootloaderVersionAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBootloaderVersionCommand.GetBootloaderVersionAsync(targetId);
        }

        void IOnGetBootloaderVersionResponse.OnGetBootloaderVersionResponse(GetBootloaderVersionResponseEventArgs args)
        {
            if (GetBootloaderVersionResponseHandler != null)
            {
                GetBootloaderVersionResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBoardRevision Commands
        /// <summary>
        /// Gets the board revision information and wait async for a response.    Use GetBoardRevisionAsync instead.
        /// </summary>
        public event EventHandler<GetBoardRevisionResponseEventArgs> GetBoardRevisionResponseHandler;

        /// <summary>
        /// Gets the board revision information and don't wait for a response.    It will be notified to the
        ///     GetBoardRevisionResponseHandler when one is received.     Use GetBoardRevisionAsync instead.
        /// </summary>
        public void GetBoardRevision()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBoardRevisionCommand.GetBoardRevision(targetId);
        }

        public async Task GetBoardRevisionAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBoardRevisionCommand.GetBoardRevisionAsync(targetId);
        }

        void IOnGetBoardRevisionResponse.OnGetBoardRevisionResponse(GetBoardRevisionResponseEventArgs args)
        {
            if (GetBoardRevisionResponseHandler != null)
            {
                GetBoardRevisionResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetMacAddress Commands
        /// <summary>
        /// Gets the processor's MAC address and wait async for a response.    Use GetMacAddressAsync instead.
        /// </summary>
        public event EventHandler<GetMacAddressResponseEventArgs> GetMacAddressResponseHandler;

        /// <summary>
        /// Gets the processor's MAC address and don't wait for a response.    It will be notified to the
        ///     GetMacAddressResponseHandler when one is received.     Use GetMacAddressAsync instead.
        /// </summary>
        public void GetMacAddress()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getMacAddressCommand.GetMacAddress(targetId);
        }

        public async Task GetMacAddressAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getMacAddressCommand.GetMacAddressAsync(targetId);
        }

        void IOnGetMacAddressResponse.OnGetMacAddressResponse(GetMacAddressResponseEventArgs args)
        {
            if (GetMacAddressResponseHandler != null)
            {
                GetMacAddressResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetStatsId Commands
        /// <summary>
        /// Gets the stats ID and wait async for a response.    Use GetStatsIdAsync instead.
        /// </summary>
        public event EventHandler<GetStatsIdResponseEventArgs> GetStatsIdResponseHandler;

        /// <summary>
        /// Gets the stats ID and don't wait for a response.    It will be notified to the
        ///     GetStatsIdResponseHandler when one is received.     Use GetStatsIdAsync instead.
        /// </summary>
        public void GetStatsId()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getStatsIdCommand.GetStatsId(targetId);
        }

        public async Task GetStatsIdAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getStatsIdCommand.GetStatsIdAsync(targetId);
        }

        void IOnGetStatsIdResponse.OnGetStatsIdResponse(GetStatsIdResponseEventArgs args)
        {
            if (GetStatsIdResponseHandler != null)
            {
                GetStatsIdResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetProcessorName Commands
        /// <summary>
        /// Gets the processor name and wait async for a response.    Use GetProcessorNameAsync instead.
        /// </summary>
        public event EventHandler<GetProcessorNameResponseEventArgs> GetProcessorNameResponseHandler;

        /// <summary>
        /// Gets the processor name and don't wait for a response.    It will be notified to the
        ///     GetProcessorNameResponseHandler when one is received.     Use GetProcessorNameAsync instead.
        /// </summary>
        public void GetProcessorName()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getProcessorNameCommand.GetProcessorName(targetId);
        }

        public async Task GetProcessorNameAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getProcessorNameCommand.GetProcessorNameAsync(targetId);
        }

        void IOnGetProcessorNameResponse.OnGetProcessorNameResponse(GetProcessorNameResponseEventArgs args)
        {
            if (GetProcessorNameResponseHandler != null)
            {
                GetProcessorNameResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBootReason Commands
        /// <summary>
        /// Gets the reset reason (i.e. power-on reset) and wait async for a response.    Use GetBootReasonAsync instead.
        /// </summary>
        public event EventHandler<GetBootReasonResponseEventArgs> GetBootReasonResponseHandler;

        /// <summary>
        /// Gets the reset reason (i.e. power-on reset) and don't wait for a response.    It will be notified to the
        ///     GetBootReasonResponseHandler when one is received.     Use GetBootReasonAsync instead.
        /// </summary>
        public void GetBootReason()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBootReasonCommand.GetBootReason(targetId);
        }

        public async Task GetBootReasonAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBootReasonCommand.GetBootReasonAsync(targetId);
        }

        void IOnGetBootReasonResponse.OnGetBootReasonResponse(GetBootReasonResponseEventArgs args)
        {
            if (GetBootReasonResponseHandler != null)
            {
                GetBootReasonResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetLastErrorInfo Commands
        /// <summary>
        /// Get the last (severe) error (i.e. hardfault) and wait async for a response.    Use GetLastErrorInfoAsync instead.
        /// </summary>
        public event EventHandler<GetLastErrorInfoResponseEventArgs> GetLastErrorInfoResponseHandler;

        /// <summary>
        /// Get the last (severe) error (i.e. hardfault) and don't wait for a response.    It will be notified to the
        ///     GetLastErrorInfoResponseHandler when one is received.     Use GetLastErrorInfoAsync instead.
        /// </summary>
        public void GetLastErrorInfo()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getLastErrorInfoCommand.GetLastErrorInfo(targetId);
        }

        public async Task GetLastErrorInfoAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getLastErrorInfoCommand.GetLastErrorInfoAsync(targetId);
        }

        void IOnGetLastErrorInfoResponse.OnGetLastErrorInfoResponse(GetLastErrorInfoResponseEventArgs args)
        {
            if (GetLastErrorInfoResponseHandler != null)
            {
                GetLastErrorInfoResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandWriteConfigBlock Commands
        /// <summary>
        /// Write ConfigBlock and wait async for a response.    Use WriteConfigBlockAsync instead.
        /// </summary>
        public event EventHandler<WriteConfigBlockResponseEventArgs> WriteConfigBlockResponseHandler;

        /// <summary>
        /// Write ConfigBlock and don't wait for a response.    It will be notified to the
        ///     WriteConfigBlockResponseHandler when one is received.     Use WriteConfigBlockAsync instead.
        /// </summary>
        public void WriteConfigBlock()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _writeConfigBlockCommand.WriteConfigBlock(targetId);
        }

        public async Task WriteConfigBlockAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _writeConfigBlockCommand.WriteConfigBlockAsync(targetId);
        }

        void IOnWriteConfigBlockResponse.OnWriteConfigBlockResponse(WriteConfigBlockResponseEventArgs args)
        {
            if (WriteConfigBlockResponseHandler != null)
            {
                WriteConfigBlockResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetConfigBlock Commands
        /// <summary>
        /// Get the ConfigBlock and wait async for a response.    Use GetConfigBlockAsync instead.
        /// </summary>
        public event EventHandler<GetConfigBlockResponseEventArgs> GetConfigBlockResponseHandler;

        /// <summary>
        /// Get the ConfigBlock and don't wait for a response.    It will be notified to the
        ///     GetConfigBlockResponseHandler when one is received.     Use GetConfigBlockAsync instead.
        /// </summary>
        public void GetConfigBlock()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getConfigBlockCommand.GetConfigBlock(targetId);
        }

        public async Task GetConfigBlockAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getConfigBlockCommand.GetConfigBlockAsync(targetId);
        }

        void IOnGetConfigBlockResponse.OnGetConfigBlockResponse(GetConfigBlockResponseEventArgs args)
        {
            if (GetConfigBlockResponseHandler != null)
            {
                GetConfigBlockResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSetConfigBlock Commands
        /// <summary>
        /// Set the ConfigBlock... writes to flash, the change is not immediate, Wait async for a response.    Use SetConfigBlockAsync instead.
        /// </summary>
        /// <param name="metaDataVersion">Version identifier for the MetaData fields above and application data segment</param>
        /// <param name="configBlockVersion">Version of the ConfigBlock to be read</param>
        /// <param name="applicationData">Application Data that is defined by the Application Developer</param>
        public event EventHandler<SetConfigBlockResponseEventArgs> SetConfigBlockResponseHandler;

        /// <summary>
        /// Set the ConfigBlock... writes to flash, the change is not immediate,  Don't wait for a response.    It will be notified to the
        ///     SetConfigBlockResponseHandler when one is received.     Use SetConfigBlockAsync instead.
        /// </summary>
        /// <param name="metaDataVersion">Version identifier for the MetaData fields above and application data segment</param>
        /// <param name="configBlockVersion">Version of the ConfigBlock to be read</param>
        /// <param name="applicationData">Application Data that is defined by the Application Developer</param>
        public void SetConfigBlock(uint metaDataVersion, uint configBlockVersion, byte[] applicationData)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // applicationData goes to the command object as given; no length or null check happens
            // in this wrapper.
            _setConfigBlockCommand.SetConfigBlock(metaDataVersion, configBlockVersion, applicationData, targetId);
        }

        public async Task SetConfigBlockAsync(uint metaDataVersion, uint configBlockVersion, byte[] applicationData)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _setConfigBlockCommand.SetConfigBlockAsync(metaDataVersion, configBlockVersion, applicationData, targetId);
        }

        void IOnSetConfigBlockResponse.OnSetConfigBlockResponse(SetConfigBlockResponseEventArgs args)
        {
            if (SetConfigBlockResponseHandler != null)
            {
                SetConfigBlockResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandEraseConfigBlock Commands
        /// <summary>
        /// Erase ConfigBlock, Device will go into bootloader and wait async for a response.    Use EraseConfigBlockAsync instead.
        /// </summary>
        /// <param name="magicSafetyNumber">Safety check magic number, must equal 0x214D5A0D</param>
        public event EventHandler<EraseConfigBlockResponseEventArgs> EraseConfigBlockResponseHandler;

        /// <summary>
        /// Erase ConfigBlock, Device will go into bootloader and don't wait for a response.    It will be notified to the
        ///     EraseConfigBlockResponseHandler when one is received.     Use EraseConfigBlockAsync instead.
        /// </summary>
        /// <param name="magicSafetyNumber">Safety check magic number, must equal 0x214D5A0D</param>
        public void EraseConfigBlock(uint magicSafetyNumber)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // magicSafetyNumber is forwarded unchanged; this wrapper does not compare it with the
            // value named in the doc comment.
            _eraseConfigBlockCommand.EraseConfigBlock(magicSafetyNumber, targetId);
        }

        public async Task EraseConfigBlockAsync(uint magicSafetyNumber)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _eraseConfigBlockCommand.EraseConfigBlockAsync(magicSafetyNumber, targetId);
        }

        void IOnEraseConfigBlockResponse.OnEraseConfigBlockResponse(EraseConfigBlockResponseEventArgs args)
        {
            if (EraseConfigBlockResponseHandler != null)
            {
                EraseConfigBlockResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetSwdLockingStatus Commands
        /// <summary>
        /// Get SWD (debug port) device locking and wait async for a response.    Use GetSwdLockingStatusAsync instead.
        /// </summary>
        public event EventHandler<GetSwdLockingStatusResponseEventArgs> GetSwdLockingStatusResponseHandler;

        /// <summary>
        /// Get SWD (debug port) device locking and don't wait for a response.    It will be notified to the
        ///     GetSwdLockingStatusResponseHandler when one is received.     Use GetSwdLockingStatusAsync instead.
        /// </summary>
        public void GetSwdLockingStatus()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getSwdLockingStatusCommand.GetSwdLockingStatus(targetId);
        }

        public async Task GetSwdLockingStatusAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getSwdLockingStatusCommand.GetSwdLockingStatusAsync(targetId);
        }

        void IOnGetSwdLockingStatusResponse.OnGetSwdLockingStatusResponse(GetSwdLockingStatusResponseEventArgs args)
        {
            if (GetSwdLockingStatusResponseHandler != null)
            {
                GetSwdLockingStatusResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetManufacturingDate Commands
        /// <summary>
        /// Get the manufacturing date of the device and wait async for a response.    Use GetManufacturingDateAsync instead.
        /// </summary>
        public event EventHandler<GetManufacturingDateResponseEventArgs> GetManufacturingDateResponseHandler;

        /// <summary>
        /// Get the manufacturing date of the device and don't wait for a response.    It will be notified to the
        ///     GetManufacturingDateResponseHandler when one is received.     Use GetManufacturingDateAsync instead.
        /// </summary>
        public void GetManufacturingDate()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getManufacturingDateCommand.GetManufacturingDate(targetId);
        }

        public async Task GetManufacturingDateAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getManufacturingDateCommand.GetManufacturingDateAsync(targetId);
        }

        void IOnGetManufacturingDateResponse.OnGetManufacturingDateResponse(GetManufacturingDateResponseEventArgs args)
        {
            if (GetManufacturingDateResponseHandler != null)
            {
                GetManufacturingDateResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetSku Commands
        /// <summary>
        /// Get SKU and wait async for a response.    Use GetSkuAsync instead.
        /// </summary>
        public event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;

        /// <summary>
        /// Get SKU and don't wait for a response.    It will be notified to the
        ///     GetSkuResponseHandler when one is received.     Use GetSkuAsync instead.
        /// </summary>
        public void GetSku()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getSkuCommand.GetSku(targetId);
        }

        public async Task GetSkuAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getSkuCommand.GetSkuAsync(targetId);
        }

        void IOnGetSkuResponse.OnGetSkuResponse(GetSkuResponseEventArgs args)
        {
            if (GetSkuResponseHandler != null)
            {
                GetSkuResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetCoreUpTimeInMilliseconds Commands
        /// <summary>
        /// Gets the Core Uptime in Milliseconds and wait async for a response.    Use GetCoreUpTimeInMillisecondsAsync instead.
        /// </summary>
        public event EventHandler<GetCoreUpTimeInMillisecondsResponseEventArgs> GetCoreUpTimeInMillisecondsResponseHandler;

        /// <summary>
        /// Gets the Core Uptime in Milliseconds and don't wait for a response.    It will be notified to the
        ///     GetCoreUpTimeInMillisecondsResponseHandler when one is received.     Use GetCoreUpTimeInMillisecondsAsync instead.
        /// </summary>
        public void GetCoreUpTimeInMilliseconds()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getCoreUpTimeInMillisecondsCommand.GetCoreUpTimeInMilliseconds(targetId);
        }

        public async Task GetCoreUpTimeInMillisecondsAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getCoreUpTimeInMillisecondsCommand.GetCoreUpTimeInMillisecondsAsync(targetId);
        }

        void IOnGetCoreUpTimeInMillisecondsResponse.OnGetCoreUpTimeInMillisecondsResponse(GetCoreUpTimeInMillisecondsResponseEventArgs args)
        {
            if (GetCoreUpTimeInMillisecondsResponseHandler != null)
            {
                GetCoreUpTimeInMillisecondsResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetEventLogStatus Commands
        /// <summary>
        /// Gets the event log status information and wait async for a response.    Use GetEventLogStatusAsync instead.
        /// </summary>
        public event EventHandler<GetEventLogStatusResponseEventArgs> GetEventLogStatusResponseHandler;

        /// <summary>
        /// Gets the event log status information and don't wait for a response.    It will be notified to the
        ///     GetEventLogStatusResponseHandler when one is received.     Use GetEventLogStatusAsync instead.
        /// </summary>
        public void GetEventLogStatus()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getEventLogStatusCommand.GetEventLogStatus(targetId);
        }

        public async Task GetEventLogStatusAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getEventLogStatusCommand.GetEventLogStatusAsync(targetId);
        }

        void IOnGetEventLogStatusResponse.OnGetEventLogStatusResponse(GetEventLogStatusResponseEventArgs args)
        {
            if (GetEventLogStatusResponseHandler != null)
            {
                GetEventLogStatusResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetEventLogData Commands
        /// <summary>
        /// Reads a number of events from the event log and wait async for a response.    Use GetEventLogDataAsync instead.
        /// </summary>
        /// <param name="offset">Index of the first event to start reading</param>
        /// <param name="count">Requested number of events to read</param>
        public event EventHandler<GetEventLogDataResponseEventArgs> GetEventLogDataResponseHandler;

        /// <summary>
        /// Reads a number of events from the event log and don't wait for a response.    It will be notified to the
        ///     GetEventLogDataResponseHandler when one is received.     Use GetEventLogDataAsync instead.
        /// </summary>
        /// <param name="offset">Index of the first event to start reading</param>
        /// <param name="count">Requested number of events to read</param>
        public void GetEventLogData(uint offset, uint count)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getEventLogDataCommand.GetEventLogData(offset, count, targetId);
        }

        public async Task GetEventLogDataAsync(uint offset, uint count)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getEventLogDataCommand.GetEventLogDataAsync(offset, count, targetId);
        }

        void IOnGetEventLogDataResponse.OnGetEventLogDataResponse(GetEventLogDataResponseEventArgs args)
        {
            if (GetEventLogDataResponseHandler != null)
            {
                GetEventLogDataResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandClearEventLog Commands
        /// <summary>
        /// Clear the event log and wait async for a response.    Use ClearEventLogAsync instead.
        /// </summary>
        public event EventHandler<ClearEventLogResponseEventArgs> ClearEventLogResponseHandler;

        /// <summary>
        /// Clear the event log and don't wait for a response.    It will be notified to the
        ///     ClearEventLogResponseHandler when one is received.     Use ClearEventLogAsync instead.
        /// </summary>
        public void ClearEventLog()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _clearEventLogCommand.ClearEventLog(targetId);
        }

        public async Task ClearEventLogAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _clearEventLogCommand.ClearEventLogAsync(targetId);
        }

        void IOnClearEventLogResponse.OnClearEventLogResponse(ClearEventLogResponseEventArgs args)
        {
            if (ClearEventLogResponseHandler != null)
            {
                ClearEventLogResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandEnterDeepSleep Commands
        /// <summary>
        /// Enter deep sleep, optionally after delay asynchronously and wait async for a response.    Use EnterDeepSleepAsync instead.
        /// </summary>
        /// <param name="secondsUntilDeepSleep">How long (in seconds) to wait before entering deep sleep (0=now). Max as of 102014 is 240</param>
        public event EventHandler<EnterDeepSleepResponseEventArgs> EnterDeepSleepResponseHandler;

        /// <summary>
        /// Enter deep sleep, optionally after delay asynchronously and  Don't wait for a response.    It will be notified to the
        ///     EnterDeepSleepResponseHandler when one is received.     Use EnterDeepSleepAsync instead.
        /// </summary>
        /// <param name="secondsUntilDeepSleep">How long (in seconds) to wait before entering deep sleep (0=now). Max as of 102014 is 240</param>
        public void EnterDeepSleep(byte secondsUntilDeepSleep)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // secondsUntilDeepSleep is a byte, so values above 255 cannot be expressed; no further
            // range check happens in this wrapper.
            _enterDeepSleepCommand.EnterDeepSleep(secondsUntilDeepSleep, targetId);
        }

        public async Task EnterDeepSleepAsync(byte secondsUntilDeepSleep)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _enterDeepSleepCommand.EnterDeepSleepAsync(secondsUntilDeepSleep, targetId);
        }

        void IOnEnterDeepSleepResponse.OnEnterDeepSleepResponse(EnterDeepSleepResponseEventArgs args)
        {
            if (EnterDeepSleepResponseHandler != null)
            {
                EnterDeepSleepResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSleep Commands
        /// <summary>
        /// Enter sleep soon and wait async for a response.    Use SleepAsync instead.
        /// </summary>
        public event EventHandler<SleepResponseEventArgs> SleepResponseHandler;

        /// <summary>
        /// Enter sleep soon and  Don't wait for a response.    It will be notified to the
        ///     SleepResponseHandler when one is received.     Use SleepAsync instead.
        /// </summary>
        public void Sleep()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _sleepCommand.Sleep(targetId);
        }

        public async Task SleepAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _sleepCommand.SleepAsync(targetId);
        }

        void IOnSleepResponse.OnSleepResponse(SleepResponseEventArgs args)
        {
            if (SleepResponseHandler != null)
            {
                SleepResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandForceBatteryRefresh Commands
        /// <summary>
        /// Forces the device to refresh readings off the battery monitor and wait async for a response.    Use ForceBatteryRefreshAsync instead.
        /// </summary>
        public event EventHandler<ForceBatteryRefreshResponseEventArgs> ForceBatteryRefreshResponseHandler;

        /// <summary>
        /// Forces the device to refresh readings off the battery monitor and  Don't wait for a response.    It will be notified to the
        ///     ForceBatteryRefreshResponseHandler when one is received.     Use ForceBatteryRefreshAsync instead.
        /// </summary>
        public void ForceBatteryRefresh()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _forceBatteryRefreshCommand.ForceBatteryRefresh(targetId);
        }

        public async Task ForceBatteryRefreshAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _forceBatteryRefreshCommand.ForceBatteryRefreshAsync(targetId);
        }

        void IOnForceBatteryRefreshResponse.OnForceBatteryRefreshResponse(ForceBatteryRefreshResponseEventArgs args)
        {
            if (ForceBatteryRefreshResponseHandler != null)
            {
                ForceBatteryRefreshResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandWake Commands
        /// <summary>
        /// Force sleep mode to wake, and wait async for a response.    Use WakeAsync instead.
        /// </summary>
        public event EventHandler<WakeResponseEventArgs> WakeResponseHandler;

        /// <summary>
        /// Force sleep mode to wake, and  Don't wait for a response.    It will be notified to the
        ///     WakeResponseHandler when one is received.     Use WakeAsync instead.
        /// </summary>
        public void Wake()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _wakeCommand.Wake(targetId);
        }

        public async Task WakeAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _wakeCommand.WakeAsync(targetId);
        }

        void IOnWakeResponse.OnWakeResponse(WakeResponseEventArgs args)
        {
            if (WakeResponseHandler != null)
            {
                WakeResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBatteryVoltageState Commands
        /// <summary>
        /// Get battery voltage state and wait async for a response.    Use GetBatteryVoltageStateAsync instead.
        /// </summary>
        public event EventHandler<GetBatteryVoltageStateResponseEventArgs> GetBatteryVoltageStateResponseHandler;

        /// <summary>
        /// Get battery voltage state and don't wait for a response.    It will be notified to the
        ///     GetBatteryVoltageStateResponseHandler when one is received.     Use GetBatteryVoltageStateAsync instead.
        /// </summary>
        public void GetBatteryVoltageState()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBatteryVoltageStateCommand.GetBatteryVoltageState(targetId);
        }

        public async Task GetBatteryVoltageStateAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBatteryVoltageStateCommand.GetBatteryVoltageStateAsync(targetId);
        }

        void IOnGetBatteryVoltageStateResponse.OnGetBatteryVoltageStateResponse(GetBatteryVoltageStateResponseEventArgs args)
        {
            if (GetBatteryVoltageStateResponseHandler != null)
            {
                GetBatteryVoltageStateResponseHandler(this, args);
            }
        }
        #endregion

        #region public WillSleepNotify Notifications
        /// <summary>
        /// Notification that the Robot is about to sleep.    It will be notified to the
        ///     WillSleepNotifyHandler when one is received.
        /// </summary>
        public event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;

        // A notification, not a response: it arrives without a matching request and is raised
        // whenever the device reports it.
        void IOnWillSleepNotify.OnWillSleepNotify(WillSleepNotifyEventArgs args)
        {
            if (WillSleepNotifyHandler != null)
            {
                WillSleepNotifyHandler(this, args);
            }
        }
        #endregion

        #region public DidSleepNotify Notifications
        /// <summary>
        /// Notification that the Robot has awoken from sleep.    It will be notified to the
        ///     DidSleepNotifyHandler when one is received.
        /// </summary>
        public event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;

        // A notification, not a response: it arrives without a matching request and is raised
        // whenever the device reports it.
        void IOnDidSleepNotify.OnDidSleepNotify(DidSleepNotifyEventArgs args)
        {
            if (DidSleepNotifyHandler != null)
            {
                DidSleepNotifyHandler(this, args);
            }
        }
        #endregion

        #region public CommandEnableBatteryVoltageStateChangeNotify Commands
        /// <summary>
        /// Enable/Disable with */ePowerVoltageProtectionWarning transition asynchronous notification and wait async for a response.    Use EnableBatteryVoltageStateChangeNotifyAsync instead.
        /// </summary>
        /// <param name="isEnabled">TRUE to enable Async Notify</param>
        public event EventHandler<EnableBatteryVoltageStateChangeNotifyResponseEventArgs> EnableBatteryVoltageStateChangeNotifyResponseHandler;

        /// <summary>
        /// Enable/Disable with */ePowerVoltageProtectionWarning transition asynchronous notification and  Don't wait for a response.    It will be notified to the
        ///     EnableBatteryVoltageStateChangeNotifyResponseHandler when one is received.     Use EnableBatteryVoltageStateChangeNotifyAsync instead.
        /// </summary>
        /// <param name="isEnabled">TRUE to enable Async Notify</param>
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotify(isEnabled, targetId);
        }

        public async Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _enableBatteryVoltageStateChangeNotifyCommand.EnableBatteryVoltageStateChangeNotifyAsync(isEnabled, targetId);
        }

        void IOnEnableBatteryVoltageStateChangeNotifyResponse.OnEnableBatteryVoltageStateChangeNotifyResponse(EnableBatteryVoltageStateChangeNotifyResponseEventArgs args)
        {
            if (EnableBatteryVoltageStateChangeNotifyResponseHandler != null)
            {
                EnableBatteryVoltageStateChangeNotifyResponseHandler(this, args);
            }
        }
        #endregion

        #region public BatteryVoltageStateChangeNotify Notifications
        /// <summary>
        /// Async message that the battery voltage state has changed.    It will be notified to the
        ///     BatteryVoltageStateChangeNotifyHandler when one is received.
        /// </summary>
        public event EventHandler<BatteryVoltageStateChangeNotifyEventArgs> BatteryVoltageStateChangeNotifyHandler;

        // Raised for device-initiated battery state changes; whether the device sends them is set
        // by EnableBatteryVoltageStateChangeNotify.
        void IOnBatteryVoltageStateChangeNotify.OnBatteryVoltageStateChangeNotify(BatteryVoltageStateChangeNotifyEventArgs args)
        {
            if (BatteryVoltageStateChangeNotifyHandler != null)
            {
                BatteryVoltageStateChangeNotifyHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetChargerState Commands
        /// <summary>
        /// Get current state of "on charger" and wait async for a response.    Use GetChargerStateAsync instead.
        /// </summary>
        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;

        /// <summary>
        /// Get current state of "on charger" and don't wait for a response.    It will be notified to the
        ///     GetChargerStateResponseHandler when one is received.     Use GetChargerStateAsync instead.
        /// </summary>
        public void GetChargerState()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getChargerStateCommand.GetChargerState(targetId);
        }

        public async Task GetChargerStateAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getChargerStateCommand.GetChargerStateAsync(targetId);
        }

        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args)
        {
            if (GetChargerStateResponseHandler != null)
            {
                GetChargerStateResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandEnableChargerStateChangedNotify Commands
        /// <summary>
        /// Enable/Disable asynchronous Charger State Change notifications and wait async for a response.    Use EnableChargerStateChangedNotifyAsync instead.
        /// </summary>
        /// <param name="isEnabled">true enables the async notification</param>
        public event EventHandler<EnableChargerStateChangedNotifyResponseEventArgs> EnableChargerStateChangedNotifyResponseHandler;

        /// <summary>
        /// Enable/Disable asynchronous Charger State Change notifications and  Don't wait for a response.    It will be notified to the
        ///     EnableChargerStateChangedNotifyResponseHandler when one is received.     Use EnableChargerStateChangedNotifyAsync instead.
        /// </summary>
        /// <param name="isEnabled">true enables the async notification</param>
        public void EnableChargerStateChangedNotify(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled, targetId);
        }

        public async Task EnableChargerStateChangedNotifyAsync(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled, targetId);
        }

        void IOnEnableChargerStateChangedNotifyResponse.OnEnableChargerStateChangedNotifyResponse(EnableChargerStateChangedNotifyResponseEventArgs args)
        {
            if (EnableChargerStateChangedNotifyResponseHandler != null)
            {
                EnableChargerStateChangedNotifyResponseHandler(this, args);
            }
        }
        #endregion

        #region public ChargerStateChangedNotify Notifications
        /// <summary>
        /// New charging state has been determined.    It will be notified to the
        ///     ChargerStateChangedNotifyHandler when one is received.
        /// </summary>
        public event EventHandler<ChargerStateChangedNotifyEventArgs> ChargerStateChangedNotifyHandler;

        // Raised for device-initiated charger state changes; whether the device sends them is set
        // by EnableChargerStateChangedNotify.
        void IOnChargerStateChangedNotify.OnChargerStateChangedNotify(ChargerStateChangedNotifyEventArgs args)
        {
            if (ChargerStateChangedNotifyHandler != null)
            {
                ChargerStateChangedNotifyHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBatteryAdcReading Commands
        /// <summary>
        /// Get the raw signed ADC readings of the three averaging battery monitor voltage measures -- these are taken every have second. Also provides calibration data, limits and slope and wait async for a response.    Use GetBatteryAdcReadingAsync instead.
        /// </summary>
        public event EventHandler<GetBatteryAdcReadingResponseEventArgs> GetBatteryAdcReadingResponseHandler;

        /// <summary>
        /// Get the raw signed ADC readings of the three averaging battery monitor voltage measures -- these are taken every have second. Also provides calibration data, limits and slope and  Don't wait for a response.    It will be notified to the
        ///     GetBatteryAdcReadingResponseHandler when one is received.     Use GetBatteryAdcReadingAsync instead.
        /// </summary>
        public void GetBatteryAdcReading()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBatteryAdcReadingCommand.GetBatteryAdcReading(targetId);
        }

        public async Task GetBatteryAdcReadingAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBatteryAdcReadingCommand.GetBatteryAdcReadingAsync(targetId);
        }

        void IOnGetBatteryAdcReadingResponse.OnGetBatteryAdcReadingResponse(GetBatteryAdcReadingResponseEventArgs args)
        {
            if (GetBatteryAdcReadingResponseHandler != null)
            {
                GetBatteryAdcReadingResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSetBatteryCalibrationSlopeAndIntercept Commands
        /// <summary>
        /// Allows a user to overwrite factory battery monitor calibration (raw ADC slope and intercept) -- this will make the user's light reading to volts transform be used instead of the factory calibration and wait async for a response.    Use SetBatteryCalibrationSlopeAndInterceptAsync instead.
        /// </summary>
        /// <param name="voltsPerAdcBit">slope with respect to the ADC</param>
        /// <param name="voltageOffset">value at 0</param>
        public event EventHandler<SetBatteryCalibrationSlopeAndInterceptResponseEventArgs> SetBatteryCalibrationSlopeAndInterceptResponseHandler;

        /// <summary>
        /// Allows a user to overwrite factory battery monitor calibration (raw ADC slope and intercept) -- this will make the user's light reading to volts transform be used instead of the factory calibration and  Don't wait for a response.    It will be notified to the
        ///     SetBatteryCalibrationSlopeAndInterceptResponseHandler when one is received.     Use SetBatteryCalibrationSlopeAndInterceptAsync instead.
        /// </summary>
        /// <param name="voltsPerAdcBit">slope with respect to the ADC</param>
        /// <param name="voltageOffset">value at 0</param>
        public void SetBatteryCalibrationSlopeAndIntercept(float voltsPerAdcBit, float voltageOffset)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // Both floats are forwarded unchanged; NaN or infinite values are not filtered here.
            _setBatteryCalibrationSlopeAndInterceptCommand.SetBatteryCalibrationSlopeAndIntercept(voltsPerAdcBit, voltageOffset, targetId);
        }

        public async Task SetBatteryCalibrationSlopeAndInterceptAsync(float voltsPerAdcBit, float voltageOffset)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _setBatteryCalibrationSlopeAndInterceptCommand.SetBatteryCalibrationSlopeAndInterceptAsync(voltsPerAdcBit, voltageOffset, targetId);
        }

        void IOnSetBatteryCalibrationSlopeAndInterceptResponse.OnSetBatteryCalibrationSlopeAndInterceptResponse(SetBatteryCalibrationSlopeAndInterceptResponseEventArgs args)
        {
            if (SetBatteryCalibrationSlopeAndInterceptResponseHandler != null)
            {
                SetBatteryCalibrationSlopeAndInterceptResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBatteryCalibrationSlopeAndIntercept Commands
        /// <summary>
        /// Get the user-defined battery voltage sense calibration and wait async for a response.    Use GetBatteryCalibrationSlopeAndInterceptAsync instead.
        /// </summary>
        public event EventHandler<GetBatteryCalibrationSlopeAndInterceptResponseEventArgs> GetBatteryCalibrationSlopeAndInterceptResponseHandler;

        /// <summary>
        /// Get the user-defined battery voltage sense calibration and don't wait for a response.    It will be notified to the
        ///     GetBatteryCalibrationSlopeAndInterceptResponseHandler when one is received.     Use GetBatteryCalibrationSlopeAndInterceptAsync instead.
        /// </summary>
        public void GetBatteryCalibrationSlopeAndIntercept()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBatteryCalibrationSlopeAndInterceptCommand.GetBatteryCalibrationSlopeAndIntercept(targetId);
        }

        public async Task GetBatteryCalibrationSlopeAndInterceptAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBatteryCalibrationSlopeAndInterceptCommand.GetBatteryCalibrationSlopeAndInterceptAsync(targetId);
        }

        void IOnGetBatteryCalibrationSlopeAndInterceptResponse.OnGetBatteryCalibrationSlopeAndInterceptResponse(GetBatteryCalibrationSlopeAndInterceptResponseEventArgs args)
        {
            if (GetBatteryCalibrationSlopeAndInterceptResponseHandler != null)
            {
                GetBatteryCalibrationSlopeAndInterceptResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBatteryVoltageInVolts Commands
        /// <summary>
        /// Get the most recent (or chosen) battery voltage as a float and wait async for a response.    Use GetBatteryVoltageInVoltsAsync instead.
        /// </summary>
        /// <param name="readingType">Read actual or last-charging reading</param>
        public event EventHandler<GetBatteryVoltageInVoltsResponseEventArgs> GetBatteryVoltageInVoltsResponseHandler;

        /// <summary>
        /// Get the most recent (or chosen) battery voltage as a float and  Don't wait for a response.    It will be notified to the
        ///     GetBatteryVoltageInVoltsResponseHandler when one is received.     Use GetBatteryVoltageInVoltsAsync instead.
        /// </summary>
        /// <param name="readingType">Read actual or last-charging reading</param>
        public void GetBatteryVoltageInVolts(Sytavan.SDK.Robot.Convenience.UWP.Commands.Power.BatteryVoltageReadingTypes readingType)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBatteryVoltageInVoltsCommand.GetBatteryVoltageInVolts(readingType, targetId);
        }

        public async Task GetBatteryVoltageInVoltsAsync(Sytavan.SDK.Robot.Convenience.UWP.Commands.Power.BatteryVoltageReadingTypes readingType)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBatteryVoltageInVoltsCommand.GetBatteryVoltageInVoltsAsync(readingType, targetId);
        }

        void IOnGetBatteryVoltageInVoltsResponse.OnGetBatteryVoltageInVoltsResponse(GetBatteryVoltageInVoltsResponseEventArgs args)
        {
            if (GetBatteryVoltageInVoltsResponseHandler != null)
            {
                GetBatteryVoltageInVoltsResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetBatteryVoltageStateThresholds Commands
        /// <summary>
        /// Get battery voltage state threshold values and wait async for a response.    Use GetBatteryVoltageStateThresholdsAsync instead.
        /// </summary>
        public event EventHandler<GetBatteryVoltageStateThresholdsResponseEventArgs> GetBatteryVoltageStateThresholdsResponseHandler;

        /// <summary>
        /// Get battery voltage state threshold values and don't wait for a response.    It will be notified to the
        ///     GetBatteryVoltageStateThresholdsResponseHandler when one is received.     Use GetBatteryVoltageStateThresholdsAsync instead.
        /// </summary>
        public void GetBatteryVoltageStateThresholds()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getBatteryVoltageStateThresholdsCommand.GetBatteryVoltageStateThresholds(targetId);
        }

        public async Task GetBatteryVoltageStateThresholdsAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getBatteryVoltageStateThresholdsCommand.GetBatteryVoltageStateThresholdsAsync(targetId);
        }

        void IOnGetBatteryVoltageStateThresholdsResponse.OnGetBatteryVoltageStateThresholdsResponse(GetBatteryVoltageStateThresholdsResponseEventArgs args)
        {
            if (GetBatteryVoltageStateThresholdsResponseHandler != null)
            {
                GetBatteryVoltageStateThresholdsResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetRgbcSensorValues Commands
        /// <summary>
        /// Get RGBC Sensor values and wait async for a response.    Use GetRgbcSensorValuesAsync instead.
        /// </summary>
        public event EventHandler<GetRgbcSensorValuesResponseEventArgs> GetRgbcSensorValuesResponseHandler;

        /// <summary>
        /// Get RGBC Sensor values and don't wait for a response.    It will be notified to the
        ///     GetRgbcSensorValuesResponseHandler when one is received.     Use GetRgbcSensorValuesAsync instead.
        /// </summary>
        public void GetRgbcSensorValues()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getRgbcSensorValuesCommand.GetRgbcSensorValues(targetId);
        }

        public async Task GetRgbcSensorValuesAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getRgbcSensorValuesCommand.GetRgbcSensorValuesAsync(targetId);
        }

        void IOnGetRgbcSensorValuesResponse.OnGetRgbcSensorValuesResponse(GetRgbcSensorValuesResponseEventArgs args)
        {
            if (GetRgbcSensorValuesResponseHandler != null)
            {
                GetRgbcSensorValuesResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSetAllLedsWith8BitMask Commands
        /// <summary>
        /// Set LED groups, with intensity values from 0 to 255 (MSB First) and wait async for a response.    Use SetAllLedsWith8BitMaskAsync instead.
        /// </summary>
        /// <param name="ledGroup">Determines which leds get updated using bits as flags</param>
        /// <param name="ledBrightnessValues">Determines which leds get updated using bits as flags</param>
        public event EventHandler<SetAllLedsWith8BitMaskResponseEventArgs> SetAllLedsWith8BitMaskResponseHandler;

        /// <summary>
        /// Set LED groups, with intensity values from 0 to 255 (MSB First) and  Don't wait for a response.    It will be notified to the
        ///     SetAllLedsWith8BitMaskResponseHandler when one is received.     Use SetAllLedsWith8BitMaskAsync instead.
        /// </summary>
        /// <param name="ledGroup">Determines which leds get updated using bits as flags</param>
        /// <param name="ledBrightnessValues">Determines which leds get updated using bits as flags</param>
        public void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // ledBrightnessValues is forwarded unchanged; its length is not checked against the
            // bits set in ledGroup in this wrapper.
            _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMask(ledGroup, ledBrightnessValues, targetId);
        }

        public async Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        }

        void IOnSetAllLedsWith8BitMaskResponse.OnSetAllLedsWith8BitMaskResponse(SetAllLedsWith8BitMaskResponseEventArgs args)
        {
            if (SetAllLedsWith8BitMaskResponseHandler != null)
            {
                SetAllLedsWith8BitMaskResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandEnableColorTapNotify Commands
        /// <summary>
        /// Enable/Disable Color Tap asynchronous Notification and wait async for a response.    Use EnableColorTapNotifyAsync instead.
        /// </summary>
        /// <param name="isEnabled">TRUE to enable, FALSE to disable</param>
        public event EventHandler<EnableColorTapNotifyResponseEventArgs> EnableColorTapNotifyResponseHandler;

        /// <summary>
        /// Enable/Disable Color Tap asynchronous Notification and  Don't wait for a response.    It will be notified to the
        ///     EnableColorTapNotifyResponseHandler when one is received.     Use EnableColorTapNotifyAsync instead.
        /// </summary>
        /// <param name="isEnabled">TRUE to enable, FALSE to disable</param>
        public void EnableColorTapNotify(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _enableColorTapNotifyCommand.EnableColorTapNotify(isEnabled, targetId);
        }

        public async Task EnableColorTapNotifyAsync(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _enableColorTapNotifyCommand.EnableColorTapNotifyAsync(isEnabled, targetId);
        }

        void IOnEnableColorTapNotifyResponse.OnEnableColorTapNotifyResponse(EnableColorTapNotifyResponseEventArgs args)
        {
            if (EnableColorTapNotifyResponseHandler != null)
            {
                EnableColorTapNotifyResponseHandler(this, args);
            }
        }
        #endregion

        #region public ColorTapNotify Notifications
        /// <summary>
        /// Async notification of a color tap.    It will be notified to the
        ///     ColorTapNotifyHandler when one is received.
        /// </summary>
        public event EventHandler<ColorTapNotifyEventArgs> ColorTapNotifyHandler;

        // Raised for device-initiated color taps; whether the device sends them is set by
        // EnableColorTapNotify.
        void IOnColorTapNotify.OnColorTapNotify(ColorTapNotifyEventArgs args)
        {
            if (ColorTapNotifyHandler != null)
            {
                ColorTapNotifyHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetActiveColorPalette Commands
        /// <summary>
        /// Get the currently configured color palette and wait async for a response.    Use GetActiveColorPaletteAsync instead.
        /// </summary>
        public event EventHandler<GetActiveColorPaletteResponseEventArgs> GetActiveColorPaletteResponseHandler;

        /// <summary>
        /// Get the currently configured color palette and don't wait for a response.    It will be notified to the
        ///     GetActiveColorPaletteResponseHandler when one is received.     Use GetActiveColorPaletteAsync instead.
        /// </summary>
        public void GetActiveColorPalette()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getActiveColorPaletteCommand.GetActiveColorPalette(targetId);
        }

        public async Task GetActiveColorPaletteAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getActiveColorPaletteCommand.GetActiveColorPaletteAsync(targetId);
        }

        void IOnGetActiveColorPaletteResponse.OnGetActiveColorPaletteResponse(GetActiveColorPaletteResponseEventArgs args)
        {
            if (GetActiveColorPaletteResponseHandler != null)
            {
                GetActiveColorPaletteResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSetActiveColorPalette Commands
        /// <summary>
        /// Set the triplet index mappings in the currently configured color palette and wait async for a response.    Use SetActiveColorPaletteAsync instead.
        /// </summary>
        /// <param name="rgbIndexBytes">Triplets of uint8 types in an array that are used to change the RGB index </param>
        public event EventHandler<SetActiveColorPaletteResponseEventArgs> SetActiveColorPaletteResponseHandler;

        /// <summary>
        /// Set the triplet index mappings in the currently configured color palette and don't wait for a response.    It will be notified to the
        ///     SetActiveColorPaletteResponseHandler when one is received.     Use SetActiveColorPaletteAsync instead.
        /// </summary>
        /// <param name="rgbIndexBytes">Triplets of uint8 types in an array that are used to change the RGB index </param>
        public void SetActiveColorPalette(byte[] rgbIndexBytes)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // rgbIndexBytes is forwarded unchanged; this wrapper does not check that its length is
            // a multiple of three.
            _setActiveColorPaletteCommand.SetActiveColorPalette(rgbIndexBytes, targetId);
        }

        public async Task SetActiveColorPaletteAsync(byte[] rgbIndexBytes)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _setActiveColorPaletteCommand.SetActiveColorPaletteAsync(rgbIndexBytes, targetId);
        }

        void IOnSetActiveColorPaletteResponse.OnSetActiveColorPaletteResponse(SetActiveColorPaletteResponseEventArgs args)
        {
            if (SetActiveColorPaletteResponseHandler != null)
            {
                SetActiveColorPaletteResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetColorIdentificationReport Commands
        /// <summary>
        /// Get color identification report and wait async for a response.    Use GetColorIdentificationReportAsync instead.
        /// </summary>
        /// <param name="red">Red value of the suggested color</param>
        /// <param name="green">Green value of the suggested color</param>
        /// <param name="blue">Blue value of the suggested color</param>
        /// <param name="confidenceThreshold">Confidence Threshold</param>
        public event EventHandler<GetColorIdentificationReportResponseEventArgs> GetColorIdentificationReportResponseHandler;

        /// <summary>
        /// Get color identification report and don't wait for a response.    It will be notified to the
        ///     GetColorIdentificationReportResponseHandler when one is received.     Use GetColorIdentificationReportAsync instead.
        /// </summary>
        /// <param name="red">Red value of the suggested color</param>
        /// <param name="green">Green value of the suggested color</param>
        /// <param name="blue">Blue value of the suggested color</param>
        /// <param name="confidenceThreshold">Confidence Threshold</param>
        public void GetColorIdentificationReport(byte red, byte green, byte blue, byte confidenceThreshold)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getColorIdentificationReportCommand.GetColorIdentificationReport(red, green, blue, confidenceThreshold, targetId);
        }

        public async Task GetColorIdentificationReportAsync(byte red, byte green, byte blue, byte confidenceThreshold)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getColorIdentificationReportCommand.GetColorIdentificationReportAsync(red, green, blue, confidenceThreshold, targetId);
        }

        void IOnGetColorIdentificationReportResponse.OnGetColorIdentificationReportResponse(GetColorIdentificationReportResponseEventArgs args)
        {
            if (GetColorIdentificationReportResponseHandler != null)
            {
                GetColorIdentificationReportResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandLoadColorPalette Commands
        /// <summary>
        /// Load the specified color palette bank and wait async for a response.    Use LoadColorPaletteAsync instead.
        /// </summary>
        /// <param name="paletteIndex">Palette index (Bank Number)</param>
        public event EventHandler<LoadColorPaletteResponseEventArgs> LoadColorPaletteResponseHandler;

        /// <summary>
        /// Load the specified color palette bank and don't wait for a response.    It will be notified to the
        ///     LoadColorPaletteResponseHandler when one is received.     Use LoadColorPaletteAsync instead.
        /// </summary>
        /// <param name="paletteIndex">Palette index (Bank Number)</param>
        public void LoadColorPalette(Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.GarvoviaColorPaletteIndicies paletteIndex)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _loadColorPaletteCommand.LoadColorPalette(paletteIndex, targetId);
        }

        public async Task LoadColorPaletteAsync(Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.GarvoviaColorPaletteIndicies paletteIndex)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _loadColorPaletteCommand.LoadColorPaletteAsync(paletteIndex, targetId);
        }

        void IOnLoadColorPaletteResponse.OnLoadColorPaletteResponse(LoadColorPaletteResponseEventArgs args)
        {
            if (LoadColorPaletteResponseHandler != null)
            {
                LoadColorPaletteResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandSaveColorPalette Commands
        /// <summary>
        /// Save the current color palette to the specified bank and wait async for a response.    Use SaveColorPaletteAsync instead.
        /// </summary>
        /// <param name="paletteIndex">Palette index (Bank Number)</param>
        public event EventHandler<SaveColorPaletteResponseEventArgs> SaveColorPaletteResponseHandler;

        /// <summary>
        /// Save the current color palette to the specified bank and don't wait for a response.    It will be notified to the
        ///     SaveColorPaletteResponseHandler when one is received.     Use SaveColorPaletteAsync instead.
        /// </summary>
        /// <param name="paletteIndex">Palette index (Bank Number)</param>
        public void SaveColorPalette(Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.GarvoviaColorPaletteIndicies paletteIndex)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _saveColorPaletteCommand.SaveColorPalette(paletteIndex, targetId);
        }

        public async Task SaveColorPaletteAsync(Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.GarvoviaColorPaletteIndicies paletteIndex)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _saveColorPaletteCommand.SaveColorPaletteAsync(paletteIndex, targetId);
        }

        void IOnSaveColorPaletteResponse.OnSaveColorPaletteResponse(SaveColorPaletteResponseEventArgs args)
        {
            if (SaveColorPaletteResponseHandler != null)
            {
                SaveColorPaletteResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetFactoryModeChallenge Commands
        /// <summary>
        /// Get factory mode challenge number and wait async for a response.    Use GetFactoryModeChallengeAsync instead.
        /// </summary>
        public event EventHandler<GetFactoryModeChallengeResponseEventArgs> GetFactoryModeChallengeResponseHandler;

        /// <summary>
        /// Get factory mode challenge number and don't wait for a response.    It will be notified to the
        ///     GetFactoryModeChallengeResponseHandler when one is received.     Use GetFactoryModeChallengeAsync instead.
        /// </summary>
        public void GetFactoryModeChallenge()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getFactoryModeChallengeCommand.GetFactoryModeChallenge(targetId);
        }

        public async Task GetFactoryModeChallengeAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getFactoryModeChallengeCommand.GetFactoryModeChallengeAsync(targetId);
        }

        void IOnGetFactoryModeChallengeResponse.OnGetFactoryModeChallengeResponse(GetFactoryModeChallengeResponseEventArgs args)
        {
            if (GetFactoryModeChallengeResponseHandler != null)
            {
                GetFactoryModeChallengeResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandEnterFactoryMode Commands
        /// <summary>
        /// Enter factory mode using a security response and wait async for a response.    Use EnterFactoryModeAsync instead.
        /// </summary>
        /// <param name="securityResponse">Security response</param>
        public event EventHandler<EnterFactoryModeResponseEventArgs> EnterFactoryModeResponseHandler;

        /// <summary>
        /// Enter factory mode using a security response and  Don't wait for a response.    It will be notified to the
        ///     EnterFactoryModeResponseHandler when one is received.     Use EnterFactoryModeAsync instead.
        /// </summary>
        /// <param name="securityResponse">Security response</param>
        public void EnterFactoryMode(uint securityResponse)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // securityResponse is forwarded unchanged; the challenge it answers comes from
            // GetFactoryModeChallenge, and this wrapper does not link the two.
            _enterFactoryModeCommand.EnterFactoryMode(securityResponse, targetId);
        }

        public async Task EnterFactoryModeAsync(uint securityResponse)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _enterFactoryModeCommand.EnterFactoryModeAsync(securityResponse, targetId);
        }

        void IOnEnterFactoryModeResponse.OnEnterFactoryModeResponse(EnterFactoryModeResponseEventArgs args)
        {
            if (EnterFactoryModeResponseHandler != null)
            {
                EnterFactoryModeResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandExitFactoryMode Commands
        /// <summary>
        /// Exit factory mode and wait async for a response.    Use ExitFactoryModeAsync instead.
        /// </summary>
        public event EventHandler<ExitFactoryModeResponseEventArgs> ExitFactoryModeResponseHandler;

        /// <summary>
        /// Exit factory mode and  Don't wait for a response.    It will be notified to the
        ///     ExitFactoryModeResponseHandler when one is received.     Use ExitFactoryModeAsync instead.
        /// </summary>
        public void ExitFactoryMode()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _exitFactoryModeCommand.ExitFactoryMode(targetId);
        }

        public async Task ExitFactoryModeAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _exitFactoryModeCommand.ExitFactoryModeAsync(targetId);
        }

        void IOnExitFactoryModeResponse.OnExitFactoryModeResponse(ExitFactoryModeResponseEventArgs args)
        {
            if (ExitFactoryModeResponseHandler != null)
            {
                ExitFactoryModeResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandEnableExtendedLifeTest Commands
        /// <summary>
        /// Enable disable (fast shutdown) extended life test and wait async for a response.    Use EnableExtendedLifeTestAsync instead.
        /// </summary>
        /// <param name="isEnabled">Enable or disable</param>
        public event EventHandler<EnableExtendedLifeTestResponseEventArgs> EnableExtendedLifeTestResponseHandler;

        /// <summary>
        /// Enable disable (fast shutdown) extended life test and  Don't wait for a response.    It will be notified to the
        ///     EnableExtendedLifeTestResponseHandler when one is received.     Use EnableExtendedLifeTestAsync instead.
        /// </summary>
        /// <param name="isEnabled">Enable or disable</param>
        public void EnableExtendedLifeTest(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            // Forwarded unchanged; whether the device accepts it outside factory mode is decided
            // by the device, not here.
            _enableExtendedLifeTestCommand.EnableExtendedLifeTest(isEnabled, targetId);
        }

        public async Task EnableExtendedLifeTestAsync(bool isEnabled)
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _enableExtendedLifeTestCommand.EnableExtendedLifeTestAsync(isEnabled, targetId);
        }

        void IOnEnableExtendedLifeTestResponse.OnEnableExtendedLifeTestResponse(EnableExtendedLifeTestResponseEventArgs args)
        {
            if (EnableExtendedLifeTestResponseHandler != null)
            {
                EnableExtendedLifeTestResponseHandler(this, args);
            }
        }
        #endregion

        #region public CommandGetFactoryModeStatus Commands
        /// <summary>
        /// Gets the status of the current factory mode and wait async for a response.    Use GetFactoryModeStatusAsync instead.
        /// </summary>
        public event EventHandler<GetFactoryModeStatusResponseEventArgs> GetFactoryModeStatusResponseHandler;

        /// <summary>
        /// Gets the status of the current factory mode and don't wait for a response.    It will be notified to the
        ///     GetFactoryModeStatusResponseHandler when one is received.     Use GetFactoryModeStatusAsync instead.
        /// </summary>
        public void GetFactoryModeStatus()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            _getFactoryModeStatusCommand.GetFactoryModeStatus(targetId);
        }

        public async Task GetFactoryModeStatusAsync()
        {
            var targetId = SytavanUtilities.NibblesToByte(new byte[] {0x01, 0x01});
            await _getFactoryModeStatusCommand.GetFactoryModeStatusAsync(targetId);
        }

        void IOnGetFactoryModeStatusResponse.OnGetFactoryModeStatusResponse(GetFactoryModeStatusResponseEventArgs args)
        {
            if (GetFactoryModeStatusResponseHandler != null)
            {
                GetFactoryModeStatusResponseHandler(this, args);
            }
        }
        #endregion

    }
}
