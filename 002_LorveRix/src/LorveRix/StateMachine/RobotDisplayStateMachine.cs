/*
 * Drives what the robot's display shows by tying UI and connection events to a Stateless state
 * machine, starting in Disconnected. Each state's entry and exit actions and its internal
 * transitions call into the RobotManager singleton, which does the actual display work. Entry
 * actions run when a state is entered from outside it, and exit actions when it is left. Internal
 * transitions change only the display and run no entry or exit actions. Callers go through the
 * locked CanFire and Fire wrappers at the bottom, so one trigger at a time is evaluated and its
 * actions run inside that lock.
 */
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Stateless;
using Color = Windows.UI.Color;

namespace LorveRix.StateMachine;

public class RobotDisplayStateMachine : StateMachine<RobotDisplayState, RobotDisplayTrigger>
{
    /// <summary>
    /// Typed trigger wrappers that carry arguments to the internal-transition handlers. The string
    /// is passed to SetDisplayImage as the id to show.
    /// </summary>
    public static TriggerWithParameters<string> ShowImageTrigger =
        new(RobotDisplayTrigger.ShowImage);

    /// <summary>
    /// Carries an animation id and a looping flag, passed in that order to SetDisplayAnimation.
    /// </summary>
    public static TriggerWithParameters<string, bool> ShowAnimationTrigger =
        new(RobotDisplayTrigger.ShowAnimation);

    public static TriggerWithParameters<Color> ShowColorTrigger =
        new(RobotDisplayTrigger.ShowColor);

    /// <summary>
    /// Shared by every CanFireThreadSafe and FireTriggerThreadSafe overload, so a state check and a
    /// transition cannot interleave across threads.
    /// </summary>
    private readonly object _robotStateMachineTransitionLock = new();

    public RobotDisplayStateMachine() : base(RobotDisplayState.Disconnected)
    {
        ConfigureStateMachine();

        // Both handlers are registered after configuration, so they cover every state configured
        // above.
        OnTransitioned(OnTransitioned);
        OnUnhandledTrigger(OnUnHandled);
    }

    private void OnTransitioned(Transition obj)
    {
        // Logs the machine's string form, which Stateless builds from the current state and its
        // permitted triggers, after each transition including reentry.
        Logger.Instance.Debug("Display-" + this);
    }

    /// <summary>
    /// Registering this handler replaces Stateless's default of throwing InvalidOperationException,
    /// so a trigger the current state does not accept is ignored.
    /// </summary>
    private void OnUnHandled(RobotDisplayState state, RobotDisplayTrigger trigger)
    {
    }

    private void ConfigureStateMachine()
    {
        Configure(RobotDisplayState.Disconnected)
            .Permit(RobotDisplayTrigger.ShowEditors, RobotDisplayState.EditorsDisconnected)
            .Permit(RobotDisplayTrigger.RobotConnected, RobotDisplayState.Connected);

        // Entry actions run in registration order: EnterConnectedState runs before
        // SetDefaultDisplay. PermitReentry on RobotConnected exits and re-enters Connected, so
        // both run again. Options, Editors and ProgramRunning all return here, and each return
        // also reruns them.
        Configure(RobotDisplayState.Connected)
            .OnEntry(t => RobotManager.Instance.EnterConnectedState(t))
            .OnEntry(t => RobotManager.Instance.SetDefaultDisplay(t))
            .InternalTransition(ShowImageTrigger,
                (id, t) => RobotManager.Instance.SetDisplayImage(t, id))
            .InternalTransition(ShowAnimationTrigger,
                (id, looping, t) => RobotManager.Instance.SetDisplayAnimation(t, id, looping))
            .InternalTransition(RobotDisplayTrigger.RestoreDisplay,
                (t) => RobotManager.Instance.SetDefaultDisplay(t))
            .Permit(RobotDisplayTrigger.ShowDrive, RobotDisplayState.Drive)
            .Permit(RobotDisplayTrigger.ShowEditors, RobotDisplayState.Editors)
            .Permit(RobotDisplayTrigger.ShowOptions, RobotDisplayState.Options)
            .Permit(RobotDisplayTrigger.RobotDisconnected, RobotDisplayState.Disconnected)
            .PermitReentry(RobotDisplayTrigger.RobotConnected);

        // Holds drive mode while the robot is offline and has no entry or exit actions.
        // Reconnecting enters Drive, which reruns Drive's entry setup.
        Configure(RobotDisplayState.DriveDisconnected)
            .Permit(RobotDisplayTrigger.UnloadDrive, RobotDisplayState.Disconnected)
            .Permit(RobotDisplayTrigger.RobotConnected, RobotDisplayState.Drive);

        // Drive's exit action runs on both UnloadDrive and RobotDisconnected. A disconnect
        // therefore always calls ExitDriveState before DriveDisconnected is entered. ShowAim and
        // UnloadAim only swap the display and stay in Drive.
        Configure(RobotDisplayState.Drive)
            .OnEntry(t => RobotManager.Instance.EnterDriveState(t))
            .OnEntry(t => RobotManager.Instance.SetDriveDisplay(t))
            .OnExit(t => RobotManager.Instance.ExitDriveState(t))
            .InternalTransition(RobotDisplayTrigger.ShowAim, t => RobotManager.Instance.SetAimDisplay(t))
            .InternalTransition(RobotDisplayTrigger.UnloadAim,
                t => RobotManager.Instance.SetDriveDisplay(t))
            .InternalTransition(ShowImageTrigger,
                (id, t) => RobotManager.Instance.SetDisplayImage(t, id))
            .InternalTransition(ShowAnimationTrigger,
                (id, looping, t) => RobotManager.Instance.SetDisplayAnimation(t, id, looping))
            .InternalTransition(RobotDisplayTrigger.RestoreDisplay,
                (t) => RobotManager.Instance.SetDriveDisplay(t))
            .InternalTransition(ShowColorTrigger,
                (color, t) => RobotManager.Instance.SetDisplayColor(color))
            .Permit(RobotDisplayTrigger.UnloadDrive, RobotDisplayState.Connected)
            .Permit(RobotDisplayTrigger.RobotDisconnected, RobotDisplayState.DriveDisconnected);

        // Same display behaviour as Drive, but reached from Editors. Unloading returns to Editors
        // and a disconnect goes to EditorsDisconnected instead of the drive-only states.
        Configure(RobotDisplayState.DriveEditors)
            .OnEntry(t => RobotManager.Instance.EnterDriveState(t))
            .OnEntry(t => RobotManager.Instance.SetDriveDisplay(t))
            .OnExit(t => RobotManager.Instance.ExitDriveState(t))
            .InternalTransition(RobotDisplayTrigger.ShowAim, t => RobotManager.Instance.SetAimDisplay(t))
            .InternalTransition(RobotDisplayTrigger.UnloadAim,
                t => RobotManager.Instance.SetDriveDisplay(t))
            .InternalTransition(ShowImageTrigger,
                (id, t) => RobotManager.Instance.SetDisplayImage(t, id))
            .InternalTransition(ShowAnimationTrigger,
                (id, looping, t) => RobotManager.Instance.SetDisplayAnimation(t, id, looping))
            .InternalTransition(RobotDisplayTrigger.RestoreDisplay,
                (t) => RobotManager.Instance.SetDriveDisplay(t))
            .InternalTransition(ShowColorTrigger,
                (color, t) => RobotManager.Instance.SetDisplayColor(color))

            .Permit(RobotDisplayTrigger.UnloadDrive, RobotDisplayState.Editors)
            .Permit(RobotDisplayTrigger.RobotDisconnected, RobotDisplayState.EditorsDisconnected);

        // Reached from ProgramRunning through ShowManualDrive, which calls ExitProgramRunningState
        // on the way in. StopProgram stays in this state and only calls ExitDriveProgrammingState.
        // UnloadDrive re-enters ProgramRunning and reruns EnterProgramRunningState.
        Configure(RobotDisplayState.DriveProgramming)
            .InternalTransition(RobotDisplayTrigger.StopProgram,
                (t) => RobotManager.Instance.ExitDriveProgrammingState(t))
            .Permit(RobotDisplayTrigger.UnloadDrive, RobotDisplayState.ProgramRunning)
            .Permit(RobotDisplayTrigger.ShowEditors, RobotDisplayState.Editors)
            .Permit(RobotDisplayTrigger.RobotDisconnected, RobotDisplayState.EditorsDisconnected);

        Configure(RobotDisplayState.Options)
            .OnEntry(t => RobotManager.Instance.SetOptionsDisplay(t))
            .Permit(RobotDisplayTrigger.UnloadOptions, RobotDisplayState.Connected)
            .Permit(RobotDisplayTrigger.RobotDisconnected, RobotDisplayState.Disconnected);

        // Only its exit action runs when leaving this state. Both UnloadEditors and RobotConnected
        // call ExitEditorsDisconnected before the next state's entry actions.
        Configure(RobotDisplayState.EditorsDisconnected)
            .OnExit(t => RobotManager.Instance.ExitEditorsDisconnected(t))
            .Permit(RobotDisplayTrigger.UnloadEditors, RobotDisplayState.Disconnected)
            .Permit(RobotDisplayTrigger.RobotConnected, RobotDisplayState.Editors);

        // Unlike Connected, here the editors display is set before EnterConnectedState.
        // ShowOptions is internal, so the options display opens without leaving Editors. Every
        // transition out of Editors calls StopPlayingSound, including RunProgram and disconnects.
        Configure(RobotDisplayState.Editors)
            .OnEntry(t => RobotManager.Instance.SetEditorsDisplay(t))
            .OnEntry(t => RobotManager.Instance.EnterConnectedState(t))
            .OnExit(RobotManager.Instance.StopPlayingSound)
            .InternalTransition(RobotDisplayTrigger.ShowAim, t => RobotManager.Instance.SetAimDisplay(t))
            .InternalTransition(RobotDisplayTrigger.ShowOptions,
                t => RobotManager.Instance.SetOptionsDisplay(t))
            .InternalTransition(RobotDisplayTrigger.UnloadAim,
                t => RobotManager.Instance.UnloadAimAndSetEditors(t))
            .InternalTransition(RobotDisplayTrigger.UnloadOptions,
                t => RobotManager.Instance.SetEditorsDisplay(t))
            .InternalTransition(ShowImageTrigger,
                (id, t) => RobotManager.Instance.SetDisplayImage(t, id))
            .InternalTransition(ShowAnimationTrigger,
                (id, looping, t) => RobotManager.Instance.SetDisplayAnimation(t, id, looping))
            .InternalTransition(RobotDisplayTrigger.RestoreDisplay,
                (t) => RobotManager.Instance.SetEditorsDisplay(t))
            .Permit(RobotDisplayTrigger.ShowDrive, RobotDisplayState.DriveEditors)
            .Permit(RobotDisplayTrigger.RunProgram, RobotDisplayState.ProgramRunning)
            .Permit(RobotDisplayTrigger.UnloadEditors, RobotDisplayState.Connected)
            .Permit(RobotDisplayTrigger.RobotDisconnected, RobotDisplayState.EditorsDisconnected);

        // StopProgram leaves this state, so ExitProgramRunningState runs first, then Editors'
        // entry actions. UnloadEditors and RobotDisconnected also call ExitProgramRunningState.
        Configure(RobotDisplayState.ProgramRunning)
            .OnEntry(t => RobotManager.Instance.EnterProgramRunningState(t))
            .OnExit(t => RobotManager.Instance.ExitProgramRunningState(t))
            .Permit(RobotDisplayTrigger.StopProgram, RobotDisplayState.Editors)
            .Permit(RobotDisplayTrigger.ShowManualDrive, RobotDisplayState.DriveProgramming)
            .Permit(RobotDisplayTrigger.UnloadEditors, RobotDisplayState.Connected)
            .Permit(RobotDisplayTrigger.RobotDisconnected, RobotDisplayState.EditorsDisconnected);
    }

    #region thread safe

    /// <summary>
    /// Returns whether the current state accepts the trigger, as an internal transition or a
    /// permitted move. The answer can be stale once the lock is released.
    /// </summary>
    public bool CanFireThreadSafe(RobotDisplayTrigger trigger)
    {
        var result = false;
        lock (_robotStateMachineTransitionLock)
        {
            result = CanFire(trigger);
        }

        return result;
    }

    /// <summary>
    /// The argument values are not checked. Only the wrapped trigger is tested, so the result is
    /// the same for any id.
    /// </summary>
    public bool CanFireThreadSafe(TriggerWithParameters<string> trigger, string parameter)
    {
        var result = false;
        lock (_robotStateMachineTransitionLock)
        {
            result = CanFire(trigger.Trigger);
        }

        return result;
    }

    public bool CanFireThreadSafe(TriggerWithParameters<string, bool> trigger, string parameter1,
        bool parameter2)
    {
        var result = false;
        lock (_robotStateMachineTransitionLock)
        {
            result = CanFire(trigger.Trigger);
        }

        return result;
    }

    /// <summary>
    /// Same as the other overloads: the color is ignored and only ShowColor's acceptance in the
    /// current state is checked.
    /// </summary>
    public bool CanFireThreadSafe(TriggerWithParameters<Color> trigger, Color color)
    {
        bool result;
        lock (_robotStateMachineTransitionLock)
        {
            result = CanFire(trigger.Trigger);
        }

        return result;
    }

    /// <summary>
    /// Entry, exit and internal-transition actions run while the lock is held. Other threads
    /// calling these wrappers block until the whole transition, including the RobotManager calls,
    /// finishes. A trigger the current state does not accept goes to OnUnHandled and changes
    /// nothing.
    /// </summary>
    public void FireTriggerThreadSafe(RobotDisplayTrigger trigger)
    {
        lock (_robotStateMachineTransitionLock)
        {
            Fire(trigger);
        }
    }

    /// <summary>
    /// The parameter reaches the ShowImage handler of whichever state is current. States without
    /// that handler fall through to OnUnHandled.
    /// </summary>
    public void FireTriggerThreadSafe(TriggerWithParameters<string> trigger, string parameter)
    {
        lock (_robotStateMachineTransitionLock)
        {
            Fire(trigger, parameter);
        }
    }

    /// <summary>
    /// parameter1 is the animation id and parameter2 the looping flag, in the order
    /// ShowAnimationTrigger declares.
    /// </summary>
    public void FireTriggerThreadSafe(TriggerWithParameters<string, bool> trigger, string parameter1,
        bool parameter2)
    {
        lock (_robotStateMachineTransitionLock)
        {
            Fire(trigger, parameter1, parameter2);
        }
    }

    /// <summary>
    /// Only Drive and DriveEditors handle ShowColor. In any other state the call has no effect.
    /// </summary>
    public void FireTriggerThreadSafe(TriggerWithParameters<Color> trigger, Color color)
    {
        lock (_robotStateMachineTransitionLock)
        {
            Fire(trigger, color);
        }
    }

    #endregion
}
