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

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the Bb8Toy: its commands, their responses and notifications, and its controls.
    /// </summary>
    public interface IBb8Toy :
        IToy,
        IToyLedControl,
        IToyDriveControl,
        IToyStatsControl,
        IToySensorControl,
        IPingCommand,
        IPingResponse,
        IGetVersionsCommand,
        IGetVersionsResponse,
        ISetBluetoothNameCommand,
        ISetBluetoothNameResponse,
        IGetBluetoothInfoCommand,
        IGetBluetoothInfoResponse,
        IGetPowerStateCommand,
        IGetPowerStateResponse,
        IEnableBatteryStateChangedNotifyCommand,
        IEnableBatteryStateChangedNotifyResponse,
        ISleepCommand,
        ISleepResponse,
        ISetInactivityTimeoutCommand,
        ISetInactivityTimeoutResponse,
        IGetChargerStateCommand,
        IGetChargerStateResponse,
        IGetFactoryConfigBlockCrcCommand,
        IGetFactoryConfigBlockCrcResponse,
        IJumpToBootloaderCommand,
        IJumpToBootloaderResponse,
        IBeginReflashCommand,
        IBeginReflashResponse,
        IHereIsPageCommand,
        IHereIsPageResponse,
        IJumpToMainCommand,
        IJumpToMainResponse,
        ISetHeadingCommand,
        ISetHeadingResponse,
        ISetStabilizationCommand,
        ISetStabilizationResponse,
        ISetRotationRateCommand,
        ISetRotationRateResponse,
        IGetChassisIdCommand,
        IGetChassisIdResponse,
        ISelfLevelCommand,
        ISelfLevelResponse,
        ISetDataStreamingCommand,
        ISetDataStreamingResponse,
        IConfigureCollisionDetectionCommand,
        IConfigureCollisionDetectionResponse,
        IConfigureLocatorCommand,
        IConfigureLocatorResponse,
        IGetTemperatureCommand,
        IGetTemperatureResponse,
        ISetMainLedCommand,
        ISetMainLedResponse,
        ISetBackLedBrightnessCommand,
        ISetBackLedBrightnessResponse,
        IRollCommand,
        IRollResponse,
        IBoostCommand,
        IBoostResponse,
        ISetRawMotorsCommand,
        ISetRawMotorsResponse,
        ISetMotionTimeoutCommand,
        ISetMotionTimeoutResponse,
        ISetPersistentOptionsCommand,
        ISetPersistentOptionsResponse,
        IGetPersistentOptionsCommand,
        IGetPersistentOptionsResponse,
        ISetTemporaryOptionsCommand,
        ISetTemporaryOptionsResponse,
        IGetTemporaryOptionsCommand,
        IGetTemporaryOptionsResponse,
        IGetSkuCommand,
        IGetSkuResponse,
        IBatteryStateChangedNotify,
        ISensorStreamingDataNotify,
        IWillSleepNotify,
        ICollisionDetectedNotify,
        IGyroMaxNotify,
        IDidSleepNotify
    {
    }
}
