using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface shared by BOLT, BOLT+ and RVR: that of ISytavanV2Toy plus charger state, compass, infrared messages and ambient light.
    /// </summary>
    public interface ISytavanInfraredToy :
        ISytavanV2Toy,
        IEnableChargerStateChangedNotifyTargetCommand,
        IEnableChargerStateChangedNotifyCommand,
        IEnableChargerStateChangedNotifyResponse,
        IChargerStateChangedNotify,
        IGetChargerStateTargetCommand,
        IGetChargerStateCommand,
        IGetChargerStateResponse,
        IMagnetometerCalibrateToNorthTargetCommand,
        IMagnetometerCalibrateToNorthCommand,
        IMagnetometerCalibrateToNorthResponse,
        IMagnetometerNorthYawNotify,
        IEnableRobotInfraredMessageNotifyTargetCommand,
        IEnableRobotInfraredMessageNotifyCommand,
        IEnableRobotInfraredMessageNotifyResponse,
        IRobotToRobotInfraredMessageReceivedNotify,
        ISendInfraredMessageTargetCommand,
        ISendInfraredMessageCommand,
        ISendInfraredMessageResponse,
        IGetAmbientLightSensorValueTargetCommand,
        IGetAmbientLightSensorValueCommand,
        IGetAmbientLightSensorValueResponse,
        IStartRobotToRobotInfraredBroadcastingTargetCommand,
        IStartRobotToRobotInfraredBroadcastingCommand,
        IStartRobotToRobotInfraredBroadcastingResponse,
        IStopRobotToRobotInfraredBroadcastingTargetCommand,
        IStopRobotToRobotInfraredBroadcastingCommand,
        IStopRobotToRobotInfraredBroadcastingResponse,
        IStartRobotToRobotInfraredFollowingTargetCommand,
        IStartRobotToRobotInfraredFollowingCommand,
        IStartRobotToRobotInfraredFollowingResponse,
        IStopRobotToRobotInfraredFollowingTargetCommand,
        IStopRobotToRobotInfraredFollowingCommand,
        IStopRobotToRobotInfraredFollowingResponse,
        IStartRobotToRobotInfraredEvadingTargetCommand,
        IStartRobotToRobotInfraredEvadingCommand,
        IStartRobotToRobotInfraredEvadingResponse,
        IStopRobotToRobotInfraredEvadingTargetCommand,
        IStopRobotToRobotInfraredEvadingCommand,
        IStopRobotToRobotInfraredEvadingResponse,
        IListenForRobotToRobotInfraredMessageTargetCommand,
        IListenForRobotToRobotInfraredMessageCommand,
        IListenForRobotToRobotInfraredMessageResponse
    {
    }
}
