namespace LorveRix.StateMachine;

/// <summary>
///     RobotDisplayStateMachine is a state machine for state the display will show based on the robot state and other
///     display events
/// </summary>
public enum RobotDisplayState
{
    /// <summary>
    /// States for the display machine; RobotDisplayTrigger lists the events that move between them.
    /// </summary>
    Disconnected,
    Connected,
    Drive,
    DriveDisconnected,
    DriveEditors,
    DriveProgramming,
    Editors,
    EditorsDisconnected,
    Options,
    ProgramRunning
}
