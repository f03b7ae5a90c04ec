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

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the Bb9EToy: its commands, their responses and notifications, and its controls.
    /// </summary>
    public interface IBb9EToy :
        IToy,
        Controls.IToyLedControl,
        Controls.IToyMultiLedControl,
        Controls.IToyDriveControl,
        Controls.IToyStatsControl,
        Controls.IToySensorControl,
        IPingCommand,
        IPingResponse,
        IGetApiProtocolVersionCommand,
        IGetApiProtocolVersionResponse,
        ISendCommandToShellCommand,
        ISendCommandToShellResponse,
        ISendStringToConsole,
        IGetMainAppVersionCommand,
        IGetMainAppVersionResponse,
        IGetBootloaderVersionCommand,
        IGetBootloaderVersionResponse,
        IGetBoardRevisionCommand,
        IGetBoardRevisionResponse,
        IGetMacAddressCommand,
        IGetMacAddressResponse,
        IGetStatsIdCommand,
        IGetStatsIdResponse,
        IGetSecondaryMainAppVersionCommand,
        IGetSecondaryMainAppVersionResponse,
        IGetSecondaryMainAppVersionNotify,
        IGetProcessorNameCommand,
        IGetProcessorNameResponse,
        IGetSecondaryMcuBootloaderVersionCommand,
        IGetSecondaryMcuBootloaderVersionResponse,
        IGetSecondaryMcuBootloaderVersionNotify,
        IGetThreeCharacterSkuCommand,
        IGetThreeCharacterSkuResponse,
        ISetPlayModeCommand,
        ISetPlayModeResponse,
        IEnterDeepSleepCommand,
        IEnterDeepSleepResponse,
        ISleepCommand,
        ISleepResponse,
        IGetBatteryVoltageCommand,
        IGetBatteryVoltageResponse,
        IGetBatteryStateCommand,
        IGetBatteryStateResponse,
        IEnableBatteryStateChangedNotifyCommand,
        IEnableBatteryStateChangedNotifyResponse,
        IBatteryStateChangedNotify,
        IWakeCommand,
        IWakeResponse,
        IWillSleepNotify,
        IDidSleepNotify,
        IEnableBatteryVoltageStateChangeNotifyCommand,
        IEnableBatteryVoltageStateChangeNotifyResponse,
        IBatteryVoltageStateChangeNotify,
        ISetRawMotorsCommand,
        ISetRawMotorsResponse,
        IResetYawCommand,
        IResetYawResponse,
        IDriveWithHeadingCommand,
        IDriveWithHeadingResponse,
        ISetStabilizationCommand,
        ISetStabilizationResponse,
        IPlayAnimationCommand,
        IPlayAnimationResponse,
        IPlayAnimationCompleteNotify,
        IStopAnimationCommand,
        IStopAnimationResponse,
        IEnableIdleAnimationsCommand,
        IEnableIdleAnimationsResponse,
        IEnableTrophyModeCommand,
        IEnableTrophyModeResponse,
        IGetTrophyModeEnabledCommand,
        IGetTrophyModeEnabledResponse,
        ISetSensorStreamingMaskCommand,
        ISetSensorStreamingMaskResponse,
        IGetSensorStreamingMaskCommand,
        IGetSensorStreamingMaskResponse,
        ISensorStreamingDataNotify,
        ISetExtendedSensorStreamingMaskCommand,
        ISetExtendedSensorStreamingMaskResponse,
        IGetExtendedSensorStreamingMaskCommand,
        IGetExtendedSensorStreamingMaskResponse,
        IEnableGyroMaxNotifyCommand,
        IEnableGyroMaxNotifyResponse,
        IGyroMaxNotify,
        IConfigureCollisionDetectionCommand,
        IConfigureCollisionDetectionResponse,
        ICollisionDetectedNotify,
        IResetLocatorXAndYCommand,
        IResetLocatorXAndYResponse,
        ISetLocatorFlagsCommand,
        ISetLocatorFlagsResponse,
        ISetAccelerometerActivityThresholdCommand,
        ISetAccelerometerActivityThresholdResponse,
        IEnableAccelerometerActivityNotifyCommand,
        IEnableAccelerometerActivityNotifyResponse,
        IAccelerometerActivityNotify,
        ISetGyroActivityThresholdCommand,
        ISetGyroActivityThresholdResponse,
        IEnableGyroActivityNotifyCommand,
        IEnableGyroActivityNotifyResponse,
        IGyroActivityNotify,
        ISetBluetoothNameCommand,
        ISetBluetoothNameResponse,
        IGetBluetoothNameCommand,
        IGetBluetoothNameResponse,
        IPlayAudioFileCommand,
        IPlayAudioFileResponse,
        IPlayAudioFile,
        ISetAllLedsWith16BitMaskCommand,
        ISetAllLedsWith16BitMaskResponse,
        IStartIdleLedAnimationCommand,
        IStartIdleLedAnimationResponse,
        IGetPendingUpdateFlagsCommand,
        IGetPendingUpdateFlagsResponse,
        IGetFactoryModeChallengeCommand,
        IGetFactoryModeChallengeResponse,
        IEnterFactoryModeCommand,
        IEnterFactoryModeResponse,
        IGetChassisIdCommand,
        IGetChassisIdResponse
    {
    }
}
