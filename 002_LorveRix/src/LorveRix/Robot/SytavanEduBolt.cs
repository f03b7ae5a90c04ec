/*
 * Wraps a Bolt robot for the Edu layer. The constructor casts the supplied toy to the Bolt
 * interface, asks it to enable gyro-max notifications and subscribes handlers to the toy's events
 * and its matrix animation control; the finalizer removes the same subscriptions. Each saved
 * matrix frame is reported to listeners as progress, and a saved animation set is reported as
 * complete. After that, RobotManager either continues a running program or starts playing the
 * first stored animation. Playback completion is passed on to RobotManager.
 */
using Sytavan.Edu.Models;
using Sytavan.Edu.Helper;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using LorveRix.Manager;

namespace LorveRix.Robot;

public class SytavanEduBolt : SytavanEduToy
{
    #region Properties

    /// <summary>
    /// Derived from RobotType.BOLT, so the battery type always matches the robot type returned
    /// below.
    /// </summary>
    public override RobotBatteryType BatteryType
    {
        get { return RobotType.BOLT.BatteryType; }
    }

    public override RobotType RobotType
    {
        get { return RobotType.BOLT; }
    }

    #endregion

    #region PRIVATE VARIABLES

    /// <summary>
    /// The Sytavan Toy Object
    /// </summary>
    private ISytavanBoltToy _boltToy;

    #endregion

    #region PUBLIC EVENTS

    /// <summary>
    /// Raised once per saved frame with Complete false and the frame index, then once with Complete
    /// true when the whole animation set is saved; listeners can use it to track upload progress.
    /// </summary>
    public event EventHandler<AnimationFramesLoadedResponse> MatrixAnimationFramesLoadedHandler;

    #endregion

    #region CONSTRUCTORS

    /// <summary>
    /// The cast must come before AddLisenters, because every subscription there goes through
    /// _boltToy.
    /// </summary>
    public SytavanEduBolt(IToy toy) : base(toy)
    {
        _boltToy = (ISytavanBoltToy)toy;
        if (_boltToy == null) Logger.Instance.Debug($"Bad toy - Not a Bolt {toy.GetType()}");

        // The returned task is not awaited, so the constructor continues without waiting for the
        // toy to apply the setting.
        _boltToy.EnableGyroMaxNotifyAsync(true);
        AddLisenters();
    }

    #endregion

    #region Destructors

    /// <summary>
    /// Runs during garbage collection and detaches the same handlers that AddLisenters attached.
    /// </summary>
    ~SytavanEduBolt()
    {
        RemoveLisenters();
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Base subscriptions are attached first, then the Bolt-specific ones. Each += here has a
    /// matching -= in RemoveLisenters; when adding an event, add both, or the toy keeps a reference
    /// to this object's handler.
    /// </summary>
    protected override void AddLisenters()
    {
        base.AddLisenters();

        _boltToy.GetMainAppVersionResponseHandler += GetMainAppVersionResponseHandler;
        _boltToy.GetPendingUpdateFlagsResponseHandler += GetPendingUpdateFlagsResponseHandler;
        _boltToy.EnableChargerStateChangedNotifyResponseHandler += EnableChargerStateChangedNotifyResponseHandler;
        _boltToy.GetBatteryVoltageResponseHandler += GetBatteryVoltageResponseHandler;
        _boltToy.GetBatteryPercentageResponseHandler += GetBatteryPercentageResponseHandler;
        _boltToy.GetChargerStateResponseHandler += GetChargerStateResponseHandler;
        _boltToy.ChargerStateChangedNotifyHandler += ChargerStateChangedNotifyHandler;
        _boltToy.CollisionDetectedNotifyHandler += CollisionDetectedNotifyHandler;
        _boltToy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
        _boltToy.WillSleepNotifyHandler += WillSleepNotifyHandler;
        _boltToy.DidSleepNotifyHandler += DidSleepNotifyHandler;
        _boltToy.EnterDeepSleepResponseHandler += EnterDeepSleepResponseHandler;
        _boltToy.SleepResponseHandler += SleepResponseHandler;
        _boltToy.EnableGyroMaxNotifyResponseHandler += EnableGyroMaxNotifyResponseHandler;
        _boltToy.MagnetometerNorthYawNotifyHandler += MagnetometerNorthYawNotifyHandler;
        _boltToy.RobotToRobotInfraredMessageReceivedNotifyHandler += RobotToRobotInfraredMessageReceivedNotifyHandler;

        _boltToy.SetCompressedFramePlayerTextScrollingNotifyHandler += SetCompressedFramePlayerTextScrollingNotifyHandler;
        _boltToy.BatteryVoltageStateChangeNotifyHandler += BatteryVoltageStateChangeNotifyHandler;
        _boltToy.EnableBatteryVoltageStateChangeNotifyResponseHandler += EnableBatteryVoltageStateChangeNotifyResponseHandler;
        _boltToy.GetBatteryVoltageStateResponseHandler += GetBatteryVoltageStateResponseHandler;

        // These three matrix control events and the compressed-frame completion event carry the
        // animation upload and playback flow handled below.
        _boltToy.MatrixAnimationControl.AnimationSetSavedHandler += MatrixAnimationControl_AnimationSetSavedHandler;
        _boltToy.MatrixAnimationControl.AnimationFrameSavedHandler += MatrixAnimationControl_AnimationFrameSavedHandler;
        _boltToy.MatrixAnimationControl.AnimationSavedHandler += MatrixAnimationControl_AnimationSavedHandler;
        _boltToy.CompressedFramePlayerAnimationCompleteNotifyHandler += AnimationCompleteHandler;

    }

    /// <summary>
    /// Mirrors AddLisenters entry for entry, so the base handlers and every Bolt handler are
    /// detached.
    /// </summary>
    protected override void RemoveLisenters()
    {
        base.RemoveLisenters();

        _boltToy.GetMainAppVersionResponseHandler -= GetMainAppVersionResponseHandler;
        _boltToy.GetPendingUpdateFlagsResponseHandler -= GetPendingUpdateFlagsResponseHandler;
        _boltToy.EnableChargerStateChangedNotifyResponseHandler -= EnableChargerStateChangedNotifyResponseHandler;
        _boltToy.GetBatteryVoltageResponseHandler -= GetBatteryVoltageResponseHandler;
        _boltToy.GetBatteryPercentageResponseHandler -= GetBatteryPercentageResponseHandler;
        _boltToy.GetChargerStateResponseHandler -= GetChargerStateResponseHandler;
        _boltToy.ChargerStateChangedNotifyHandler -= ChargerStateChangedNotifyHandler;
        _boltToy.CollisionDetectedNotifyHandler -= CollisionDetectedNotifyHandler;
        _boltToy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
        _boltToy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
        _boltToy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
        _boltToy.EnterDeepSleepResponseHandler -= EnterDeepSleepResponseHandler;
        _boltToy.SleepResponseHandler -= SleepResponseHandler;
        _boltToy.EnableGyroMaxNotifyResponseHandler -= EnableGyroMaxNotifyResponseHandler;
        _boltToy.MagnetometerNorthYawNotifyHandler -= MagnetometerNorthYawNotifyHandler;
        _boltToy.RobotToRobotInfraredMessageReceivedNotifyHandler -= RobotToRobotInfraredMessageReceivedNotifyHandler;


        _boltToy.SetCompressedFramePlayerTextScrollingNotifyHandler -= SetCompressedFramePlayerTextScrollingNotifyHandler;
        _boltToy.BatteryVoltageStateChangeNotifyHandler -= BatteryVoltageStateChangeNotifyHandler;
        _boltToy.EnableBatteryVoltageStateChangeNotifyResponseHandler -= EnableBatteryVoltageStateChangeNotifyResponseHandler;
        _boltToy.GetBatteryVoltageStateResponseHandler -= GetBatteryVoltageStateResponseHandler;

        _boltToy.MatrixAnimationControl.AnimationSetSavedHandler -= MatrixAnimationControl_AnimationSetSavedHandler;
        _boltToy.MatrixAnimationControl.AnimationFrameSavedHandler -= MatrixAnimationControl_AnimationFrameSavedHandler;
        _boltToy.MatrixAnimationControl.AnimationSavedHandler -= MatrixAnimationControl_AnimationSavedHandler;
        _boltToy.CompressedFramePlayerAnimationCompleteNotifyHandler -= AnimationCompleteHandler;
    }

    /// <summary>
    /// Fires when the toy's compressed frame player finishes an animation, so RobotManager learns
    /// that playback has ended.
    /// </summary>
    private void AnimationCompleteHandler(object sender, EventArgs eventArgs)
    {
        Logger.Instance.Debug("MatrixAnimationControl_AnimationCompleteHandler");
        RobotManager.Instance.AnimationFinished();
    }

    /// <summary>
    /// Only logs the saved animation's index; no listener is notified here.
    /// </summary>
    private void MatrixAnimationControl_AnimationSavedHandler(object sender, AnimationSavedArgs animationSaved)
    {
        Logger.Instance.Debug($"MatrixAnimationControl_AnimationSavedHandler index: {animationSaved.AnimationIndex}");
    }

    /// <summary>
    /// For example, a saved frame with FrameIndex 3 produces a response with Complete false and
    /// Index 3. Index is left at its default in the final completion response.
    /// </summary>
    private void MatrixAnimationControl_AnimationFrameSavedHandler(object sender, AnimationFrameSavedArgs animationFrameSaved)
    {
        Logger.Instance.Debug("MatrixAnimationControl_AnimationFrameSavedHandler index: " + animationFrameSaved.FrameIndex);
        MatrixAnimationFramesLoadedHandler?.Invoke(this,
            new AnimationFramesLoadedResponse
            {
                Complete = false,
                Index = animationFrameSaved.FrameIndex
            }
        );
    }

    /// <summary>
    /// Fires after the whole animation set has been stored on the toy. Listeners receive Complete
    /// true first, and only then does the robot move on to running or playing the animation.
    /// </summary>
    private void MatrixAnimationControl_AnimationSetSavedHandler(object sender, EventArgs eventArgs)
    {
        Logger.Instance.Debug("MatrixAnimationControl_AnimationSetSavedHandler");
        MatrixAnimationFramesLoadedHandler?.Invoke(this,
            new AnimationFramesLoadedResponse
            {
                Complete = true
            }
        );

        // While a program is running, RobotManager handles the loaded matrix through
        // OnMatrixLoaded. Otherwise, animation index 0 is played immediately, with true and null
        // passed as the remaining arguments.
        if (RobotManager.Instance.IsProgramRunning)
            RobotManager.Instance.OnMatrixLoaded();
        else
            RobotManager.Instance.PlayCompressedFramePlayerAnimation(0, true, null);


    }

    #endregion
}
