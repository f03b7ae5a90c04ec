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

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the SytavanToy: its commands, their responses and notifications, and its controls.
    /// </summary>
    public interface ISytavanToy :
        IToy,
        IToySensorControl,
        IToyStatsControl,
        IToyDriveControl,
        IToyLedControl,
        IBatteryStateChangedNotify,
        IBeginReflashCommand,
        IBeginReflashResponse,
        IBoostCommand,
        IBoostResponse,
        ICollisionDetectedNotify,
        IConfigureCollisionDetectionCommand,
        IConfigureCollisionDetectionResponse,
        IConfigureLocatorCommand,
        IConfigureLocatorResponse,
        IDidSleepNotify,
        IEnableBatteryStateChangedNotifyCommand,
        IEnableBatteryStateChangedNotifyResponse,
        IGetBluetoothInfoCommand,
        IGetBluetoothInfoResponse,
        IGetChargerStateCommand,
        IGetChargerStateResponse,
        IGetChassisIdCommand,
        IGetChassisIdResponse,
        IGetPersistentOptionsCommand,
        IGetPersistentOptionsResponse,
        IGetPowerStateCommand,
        IGetPowerStateResponse,
        IGetTemperatureCommand,
        IGetTemperatureResponse,
        IGetTemporaryOptionsCommand,
        IGetTemporaryOptionsResponse,
        IGetVersionsCommand,
        IGetVersionsResponse,
        IGyroMaxNotify,
        IHereIsPageCommand,
        IHereIsPageResponse,
        IJumpToBootloaderCommand,
        IJumpToBootloaderResponse,
        IJumpToMainCommand,
        IJumpToMainResponse,
        IPingCommand,
        IPingResponse,
        IRollCommand,
        IRollResponse,
        ISelfLevelCommand,
        ISelfLevelResponse,
        ISensorStreamingDataNotify,
        ISetBackLedBrightnessCommand,
        ISetBackLedBrightnessResponse,
        ISetBluetoothNameCommand,
        ISetBluetoothNameResponse,
        ISetDataStreamingCommand,
        ISetDataStreamingResponse,
        ISetHeadingCommand,
        ISetHeadingResponse,
        ISetInactivityTimeoutCommand,
        ISetInactivityTimeoutResponse,
        ISetMainLedCommand,
        ISetMainLedResponse,
        ISetMotionTimeoutCommand,
        ISetMotionTimeoutResponse,
        ISetPersistentOptionsCommand,
        ISetPersistentOptionsResponse,
        ISetRawMotorsCommand,
        ISetRawMotorsResponse,
        ISetRotationRateCommand,
        ISetRotationRateResponse,
        ISetStabilizationCommand,
        ISetStabilizationResponse,
        ISetTemporaryOptionsCommand,
        ISetTemporaryOptionsResponse,
        ISleepCommand,
        ISleepResponse,
        IWillSleepNotify
    {
    }
}
