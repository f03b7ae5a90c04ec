/*
 * Wraps a Bolt+ toy from the robot SDK so that its device events reach the logger and the shared
 * RobotManager singleton. The constructor turns on gyro max notifications and subscribes the
 * handlers, and RemoveLisenters detaches the same set when the finalizer runs. Many handlers only
 * log. Others pass results on to RobotManager: collision threshold status, display protection
 * status, animation completion and matrix animation loading. Two events form a chain: a did-sleep
 * notice forces a BLE disconnect, and that disconnect's response then tells RobotManager to
 * disconnect the toy.
 */
using System;
using LorveRix.Manager;
using LorveRix.StateMachine;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace LorveRix.Robot
{
    /// <summary>
    /// Sytavan Bolt+ robot 
    /// </summary>
    public class SytavanEduBoltPlus : SytavanEduToy
    {
        /// <summary>
        /// Holds the same toy object that is passed to the base class, typed as the Bolt+
        /// interface. Every subscription and every removal goes through this one reference, so each
        /// -= finds the delegate that the matching += attached.
        /// </summary>
        private readonly ISytavanBoltPlusToy _boltPlusToy;
        
        /// <summary>
        /// Raised once for each saved matrix frame, with Complete false and that frame's index. It
        /// is raised once more, with Complete true and no index set, when the whole animation set
        /// has been saved, so subscribers can follow loading progress.
        /// </summary>
        public event EventHandler<AnimationFramesLoadedResponse> MatrixAnimationFramesLoadedHandler;
        
        public SytavanEduBoltPlus(IToy toy) : base(toy)
        {
            // This wrapper needs the Bolt+ specific events and commands, so the toy is used
            // through the ISytavanBoltPlusToy interface from here on.
            _boltPlusToy = (ISytavanBoltPlusToy)toy;
            if (_boltPlusToy == null)
            {
                Logger.Instance.Debug($"Bad toy - Not a Bolt+ {toy.GetType()}"); 
            }

            // The returned task is not awaited, so the constructor goes on without waiting for the
            // toy's reply. That reply is reported through EnableGyroMaxNotifyResponseHandler,
            // which AddLisenters wires up on the next line.
            _boltPlusToy.EnableGyroMaxNotifyAsync(true);
            // AddLisenters is virtual, and this override uses _boltPlusToy. The call must
            // therefore come after the field is assigned above.
            AddLisenters();
        }

        /// <summary>
        /// Detaches every handler attached in the constructor once the garbage collector finalizes
        /// this wrapper, so the toy's events stop calling into it.
        /// </summary>
        ~SytavanEduBoltPlus()
        {
            RemoveLisenters();
        }

        /// <summary>
        /// Calls the base subscriptions first, then adds the Bolt+ ones. Each += here has a
        /// matching -= in RemoveLisenters. When a subscription is added or removed here, the other
        /// method must change too, or the toy keeps calling a handler after the wrapper is
        /// released.
        /// </summary>
        protected override void AddLisenters()
        {
            base.AddLisenters();
            _boltPlusToy.GetMainAppVersionResponseHandler += GetMainAppVersionResponseHandler;
            _boltPlusToy.GetPendingUpdateFlagsResponseHandler += GetPendingUpdateFlagsResponseHandler;
            _boltPlusToy.EnableChargerStateChangedNotifyResponseHandler += EnableChargerStateChangedNotifyResponseHandler;
            _boltPlusToy.GetBatteryPercentageResponseHandler += GetBatteryPercentageResponseHandler;
            _boltPlusToy.GetChargerStateResponseHandler += GetChargerStateResponseHandler;
            _boltPlusToy.ChargerStateChangedNotifyHandler += ChargerStateChangedNotifyHandler;
            _boltPlusToy.WillSleepNotifyHandler += _boltPlusToy_WillSleepNotifyHandler;
            _boltPlusToy.DidSleepNotifyHandler += _boltPlusToy_DidSleepNotifyHandler;
            _boltPlusToy.EnterDeepSleepResponseHandler += _boltPlusToy_EnterDeepSleepResponseHandler;
            _boltPlusToy.SleepResponseHandler += _boltPlusToy_SleepResponseHandler;
            _boltPlusToy.RobotToRobotInfraredMessageReceivedNotifyHandler += RobotToRobotInfraredMessageReceivedNotifyHandler;
            _boltPlusToy.MagnetometerNorthYawNotifyHandler += MagnetometerNorthYawNotifyHandler;
            _boltPlusToy.SetCompressedFramePlayerTextScrollingNotifyHandler += SetCompressedFramePlayerTextScrollingNotifyHandler;
            _boltPlusToy.BatteryVoltageStateChangeNotifyHandler += BatteryVoltageStateChangeNotifyHandler;
            _boltPlusToy.EnableBatteryVoltageStateChangeNotifyResponseHandler += EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _boltPlusToy.GetBatteryVoltageStateResponseHandler += GetBatteryVoltageStateResponseHandler;
            _boltPlusToy.EnableGyroMaxNotifyResponseHandler += EnableGyroMaxNotifyResponseHandler;
            _boltPlusToy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
            _boltPlusToy.ConfigureSensitivityBasedCollisionDetectionResponseHandler += ConfigureSensitivityBasedCollisionDetectionResponseHandler;
            _boltPlusToy.EnableSensitivityBasedCollisionDetectionNotifyResponseHandler += EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
            _boltPlusToy.SensitivityBasedCollisionDetectedNotifyHandler += SensitivityBasedCollisionDetectedNotifyHandler;
            // These three events belong to the toy's MatrixAnimationControl sub-object rather than
            // the toy itself. RemoveLisenters reads the same property to detach them.
            _boltPlusToy.MatrixAnimationControl.AnimationSetSavedHandler += MatrixAnimationControl_AnimationSetSavedHandler;
            _boltPlusToy.MatrixAnimationControl.AnimationFrameSavedHandler += MatrixAnimationControl_AnimationFrameSavedHandler;
            _boltPlusToy.MatrixAnimationControl.AnimationSavedHandler += MatrixAnimationControl_AnimationSavedHandler;
            // The compressed frame player's completion notice is routed to
            // AnimationCompleteHandler. That notice carries no animation id, unlike the
            // AnimationCompleteAsyncHandler event on the next line.
            _boltPlusToy.CompressedFramePlayerAnimationCompleteNotifyHandler += AnimationCompleteHandler;
            _boltPlusToy.AnimationCompleteAsyncHandler += AnimationCompleteAsyncHandler;
            _boltPlusToy.EnableAnimationCompleteAsyncsResponseHandler += EnableAnimationCompleteAsyncsResponseHandler;
            _boltPlusToy.GetAnimationCompleteStatusResponseHandler += GetAnimationCompleteStatusResponseHandler;
            _boltPlusToy.ForceBleDisconnectResponseHandler += _boltPlusToy_ForceBleDisconnectResponseHandler;
            _boltPlusToy.DisplayProtectionChangedAsyncHandler += _boltPlusToy_DisplayProtectionChangedAsyncHandler;
            _boltPlusToy.EnableDisplayProtectionAsyncsResponseHandler += _boltPlusToy_EnableDisplayProtectionAsyncsResponseHandler;
            _boltPlusToy.ConfigureCollisionThresholdResponseHandler += _boltPlusToy_ConfigureCollisionThresholdResponseHandler;
        }

        
        /// <summary>
        /// Passes the success flag straight on, so RobotManager learns about failures too: a
        /// rejected threshold arrives as false rather than being dropped.
        /// </summary>
        private void _boltPlusToy_ConfigureCollisionThresholdResponseHandler(object sender, ConfigureCollisionThresholdResponseEventArgs args)
        {
            
            Logger.Instance.Debug($"_boltPlusToy_ConfigureCollisionThresholdResponseHandler {args.ResponseStatus.IsSuccessful}");
            RobotManager.Instance.SetCollisionSensitivityResponse(args.ResponseStatus.IsSuccessful);
        }

        private void _boltPlusToy_EnableDisplayProtectionAsyncsResponseHandler(object sender, EnableDisplayProtectionAsyncsResponseEventArgs args)
        {
            Logger.Instance.Debug($"_boltPlusToy_EnableDisplayProtectionAsyncsResponseHandler {args.ResponseStatus.IsSuccessful}");
        }

        private void _boltPlusToy_DisplayProtectionChangedAsyncHandler(object sender, DisplayProtectionChangedAsyncEventArgs args)
        {
            Logger.Instance.Debug($"_boltPlusToy_DisplayProtectionChangedAsyncHandler {args.ResponseStatus.IsSuccessful} {args.ProtectionStatus}");
            // Only a successful notice updates RobotManager's protection status. A failed one is
            // logged above and otherwise ignored, so the previous status stays in place.
            if (args?.ResponseStatus?.IsSuccessful == true)
            {
                RobotManager.Instance.SetRobotProtectionStatus(args.ProtectionStatus);
            }
        }

        /// <summary>
        /// Runs whenever the toy answers a forced BLE disconnect, whether or not the response
        /// reports success. It is the second half of the sleep chain that begins in
        /// _boltPlusToy_DidSleepNotifyHandler. DisconnectToy is called with false.
        /// </summary>
        private async void _boltPlusToy_ForceBleDisconnectResponseHandler(object sender, ForceBleDisconnectResponseEventArgs e)
        {
            Logger.Instance.Debug($"_boltPlusToy_ForceBleDisconnectResponseHandler {e.ResponseStatus.IsSuccessful}");
            await RobotManager.Instance.DisconnectToy(false);
        }

        private void _boltPlusToy_EnterDeepSleepResponseHandler(object sender, EnterDeepSleepResponseEventArgs e)
        {
            Logger.Instance.Debug($"_boltPlusToy_EnterDeepSleepResponseHandler {e.ResponseStatus.IsSuccessful}");
        }

        private void _boltPlusToy_SleepResponseHandler(object sender, SleepResponseEventArgs e)
        {
            Logger.Instance.Debug($"_boltPlusToy_SleepResponseHandler {e.ResponseStatus.IsSuccessful}");
        }

        private void _boltPlusToy_WillSleepNotifyHandler(object sender, WillSleepNotifyEventArgs e)
        {
            Logger.Instance.Debug($"_boltPlusToy_WillSleepNotifyHandler {e.ResponseStatus.IsSuccessful}");
        }

        /// <summary>
        /// Reacts to the toy having fallen asleep by forcing a BLE disconnect. The disconnect's
        /// response then reaches _boltPlusToy_ForceBleDisconnectResponseHandler, which calls
        /// RobotManager.DisconnectToy.
        /// </summary>
        private async void _boltPlusToy_DidSleepNotifyHandler(object sender, DidSleepNotifyEventArgs e)
        {
            // While the manager is validating the robot or checking for a firmware update, a sleep
            // notice is ignored without logging. The connection is kept so those steps can finish.
            if (RobotManager.Instance.IsInState(RobotState.VALIDATING) ||
                RobotManager.Instance.IsInState(RobotState.FIRMWARE_UPDATE_CHECK))
            {
                return;
            }
            Logger.Instance.Debug($"_boltPlusToy_DidSleepNotifyHandler {e.ResponseStatus.IsSuccessful}");
            await _boltPlusToy.ForceBleDisconnectAsync();
        }

        /// <summary>
        /// Mirrors AddLisenters one event at a time, base handlers first, so every subscription
        /// made there is removed here.
        /// </summary>
        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();
            _boltPlusToy.GetMainAppVersionResponseHandler -= GetMainAppVersionResponseHandler;
            _boltPlusToy.GetPendingUpdateFlagsResponseHandler -= GetPendingUpdateFlagsResponseHandler;
            _boltPlusToy.EnableChargerStateChangedNotifyResponseHandler -= EnableChargerStateChangedNotifyResponseHandler;
            _boltPlusToy.GetBatteryPercentageResponseHandler -= GetBatteryPercentageResponseHandler;
            _boltPlusToy.GetChargerStateResponseHandler -= GetChargerStateResponseHandler;
            _boltPlusToy.ChargerStateChangedNotifyHandler -= ChargerStateChangedNotifyHandler;
            _boltPlusToy.WillSleepNotifyHandler -= _boltPlusToy_WillSleepNotifyHandler;
            _boltPlusToy.DidSleepNotifyHandler -= _boltPlusToy_DidSleepNotifyHandler;
            _boltPlusToy.EnterDeepSleepResponseHandler -= _boltPlusToy_EnterDeepSleepResponseHandler;
            _boltPlusToy.SleepResponseHandler -= _boltPlusToy_SleepResponseHandler;
            _boltPlusToy.RobotToRobotInfraredMessageReceivedNotifyHandler -= RobotToRobotInfraredMessageReceivedNotifyHandler;
            _boltPlusToy.MagnetometerNorthYawNotifyHandler -= MagnetometerNorthYawNotifyHandler;
            _boltPlusToy.SetCompressedFramePlayerTextScrollingNotifyHandler -= SetCompressedFramePlayerTextScrollingNotifyHandler;
            _boltPlusToy.BatteryVoltageStateChangeNotifyHandler -= BatteryVoltageStateChangeNotifyHandler;
            _boltPlusToy.EnableBatteryVoltageStateChangeNotifyResponseHandler -= EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _boltPlusToy.GetBatteryVoltageStateResponseHandler -= GetBatteryVoltageStateResponseHandler;
            _boltPlusToy.EnableGyroMaxNotifyResponseHandler -= EnableGyroMaxNotifyResponseHandler;
            _boltPlusToy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
            _boltPlusToy.ConfigureSensitivityBasedCollisionDetectionResponseHandler -= ConfigureSensitivityBasedCollisionDetectionResponseHandler;
            _boltPlusToy.EnableSensitivityBasedCollisionDetectionNotifyResponseHandler -= EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
            _boltPlusToy.SensitivityBasedCollisionDetectedNotifyHandler -= SensitivityBasedCollisionDetectedNotifyHandler;
            _boltPlusToy.MatrixAnimationControl.AnimationSetSavedHandler -= MatrixAnimationControl_AnimationSetSavedHandler;
            _boltPlusToy.MatrixAnimationControl.AnimationFrameSavedHandler -= MatrixAnimationControl_AnimationFrameSavedHandler;
            _boltPlusToy.MatrixAnimationControl.AnimationSavedHandler -= MatrixAnimationControl_AnimationSavedHandler;
            _boltPlusToy.CompressedFramePlayerAnimationCompleteNotifyHandler -= AnimationCompleteHandler;
            _boltPlusToy.AnimationCompleteAsyncHandler -= AnimationCompleteAsyncHandler;
            _boltPlusToy.EnableAnimationCompleteAsyncsResponseHandler -= EnableAnimationCompleteAsyncsResponseHandler;
            _boltPlusToy.GetAnimationCompleteStatusResponseHandler -= GetAnimationCompleteStatusResponseHandler;
            _boltPlusToy.ForceBleDisconnectResponseHandler -= _boltPlusToy_ForceBleDisconnectResponseHandler;
            _boltPlusToy.DisplayProtectionChangedAsyncHandler -= _boltPlusToy_DisplayProtectionChangedAsyncHandler;
            _boltPlusToy.EnableDisplayProtectionAsyncsResponseHandler -= _boltPlusToy_EnableDisplayProtectionAsyncsResponseHandler;
            _boltPlusToy.ConfigureCollisionThresholdResponseHandler -= _boltPlusToy_ConfigureCollisionThresholdResponseHandler;
        }
        
        /// <summary>
        /// Completion without an animation id is reported as a general finish through
        /// AnimationFinished.
        /// </summary>
        private void AnimationCompleteHandler(object sender, EventArgs eventArgs)
        {
            Logger.Instance.Debug("MatrixAnimationControl_AnimationCompleteHandler");
            RobotManager.Instance.AnimationFinished();
        }
        /// <summary>
        /// Completion that carries an id is forwarded with that id, so RobotManager can tell which
        /// animation ended.
        /// </summary>
        private void AnimationCompleteAsyncHandler(object sender, AnimationCompleteAsyncEventArgs args)
        {
            Logger.Instance.Debug($"AnimationCompleteAsyncHandler AnimationId: #{args.AnimationId}");
            RobotManager.Instance.AnimationCompleteAsync(args.AnimationId);

        }
        /// <summary>
        /// Only logs the status of the request that enables these completion notices; nothing else
        /// depends on it here.
        /// </summary>
        private void EnableAnimationCompleteAsyncsResponseHandler(object sender, EnableAnimationCompleteAsyncsResponseEventArgs args)
        {
            Logger.Instance.Debug($"EnableAnimationCompleteAsyncsResponseHandler status: #{args.ResponseStatus}");
        }
        /// <summary>
        /// Forwards the toy's answer to a completion status query unchanged to
        /// RobotManager.OnGetAnimationCompleteStatus.
        /// </summary>
        private void GetAnimationCompleteStatusResponseHandler(object sender, GetAnimationCompleteStatusResponseEventArgs args)
        {
            Logger.Instance.Debug($"GetAnimationCompleteStatusResponseHandler AnimationComplete: #{args.AnimationComplete}");
            RobotManager.Instance.OnGetAnimationCompleteStatus(args.AnimationComplete);
        }



        /// <summary>
        /// Saving one animation only logs its index. Progress is reported per frame and per set by
        /// the two handlers below.
        /// </summary>
        private void MatrixAnimationControl_AnimationSavedHandler(object sender, AnimationSavedArgs animationSaved)
        {
            Logger.Instance.Debug($"MatrixAnimationControl_AnimationSavedHandler index: {animationSaved.AnimationIndex}");
        }
        private void MatrixAnimationControl_AnimationFrameSavedHandler(object sender, AnimationFrameSavedArgs animationFrameSaved)
        {
            Logger.Instance.Debug("MatrixAnimationControl_AnimationFrameSavedHandler index: " + animationFrameSaved.FrameIndex);
            // Each saved frame raises a progress event with Complete false. For example, frames 0,
            // 1 and 2 produce three events with Index 0, 1 and 2, and then the set handler below
            // sends the final event.
            MatrixAnimationFramesLoadedHandler?.Invoke(this, new AnimationFramesLoadedResponse() { Complete = false, Index = animationFrameSaved.FrameIndex });
        }
        /// <summary>
        /// Runs once the whole animation set has been stored on the toy. It signals that loading is
        /// complete and then decides what happens next.
        /// </summary>
        private void MatrixAnimationControl_AnimationSetSavedHandler(object sender, EventArgs eventArgs)
        {
            Logger.Instance.Debug("MatrixAnimationControl_AnimationSetSavedHandler");
            // The final progress event is raised before RobotManager is told anything, so
            // subscribers see loading finish first.
            MatrixAnimationFramesLoadedHandler?.Invoke(this, new AnimationFramesLoadedResponse() { Complete = true });
            // If a program is running, RobotManager is told that the matrix is loaded. Otherwise,
            // animation index 0 is started straight away with the second argument set to true.
            if (RobotManager.Instance.IsProgramRunning)
            {
                RobotManager.Instance.OnMatrixLoaded();
            }
            else
            {
                RobotManager.Instance.PlayCompressedFramePlayerAnimation(0, true);
            }

        }

        /// <summary>
        /// Battery type is read from the BOLT_PLUS robot type rather than stated separately, so it
        /// always agrees with the RobotType property below.
        /// </summary>
        public override RobotBatteryType BatteryType
        {
            get { return RobotType.BOLT_PLUS.BatteryType; }
        }
        
        /// <summary>
        /// Identifies this wrapper to callers as the Bolt+ robot type.
        /// </summary>
        public override RobotType RobotType
        {
            get { return RobotType.BOLT_PLUS; }
        }
    }
}
