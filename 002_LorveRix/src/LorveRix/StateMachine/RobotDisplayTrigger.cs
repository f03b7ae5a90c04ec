/*
 * Enumerates display triggers for connection changes, showing or unloading screens, and running
 * programs; the values count up from zero.
 */
namespace LorveRix.StateMachine;

public enum RobotDisplayTrigger
{
    RobotConnected,
    RobotDisconnected,
    UnloadEditors,
    ShowDrive,
    ShowManualDrive,
    UnloadDrive,
    ShowAim,
    UnloadAim,
    ShowEditors,
    ShowOptions,
    UnloadOptions,
    ShowImage,
    ShowAnimation,
    ShowColor,
    RunProgram,
    StopProgram,
    RestoreDisplay
}
