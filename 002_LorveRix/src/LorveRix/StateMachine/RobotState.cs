using Stateless;

namespace LorveRix.StateMachine;

/// <summary>
///     RobotStateMachine is a simple state machine for controlling the state of the robot and determining how it will
///     act to different actions
/// </summary>
public enum RobotState
{
    /// <summary>
    /// An unset RobotState field reads as NOT_INITIALIZED, since it is the zero member.
    /// </summary>
    NOT_INITIALIZED,
    INITIALIZED,
    DISCONNECTED,
    SCANNING,
    CONNECTING,
    VALIDATING,
    QUERYING,
    NOT_SUPPORTED,
    FIRMWARE_UPDATE_CHECK,
    UPDATING_FIRMWARE,
    READY,
    PROGRAM_STARTING,
    PROGRAM_EXECUTING,
    PROGRAM_STOPPING,
    RECONNECTING,
    CONNECTION_FAILED,
    FIRMWARE_UPDATE_CONNECTION_FAILED,
    UPDATED_FIRMWARE,
    FORCE_UPDATING_FIRMWARE,
    BLE_NOT_READY
}
