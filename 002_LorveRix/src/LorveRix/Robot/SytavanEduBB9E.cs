/*
 * Wraps a BB9E toy from the robot SDK as a SytavanEduToy, following the same pattern as the BB8
 * wrapper but with a wider set of events. The constructor keeps the toy under its BB9E interface,
 * asks it to start sending gyro-max notifications, then subscribes handlers for version,
 * update-flag, collision, gyro, sleep, animation, battery and audio events. The finalizer detaches
 * the same set. The properties report the BB9E model and its battery type.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Models = Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace LorveRix.Robot
{
  public class SytavanEduBB9E : SytavanEduToy
  {
    #region privates

    /// <summary>
    /// The same object as the base's toy, typed for BB9E calls; the constructor and both listener
    /// overrides depend on it being set.
    /// </summary>
    private IBb9EToy _bb9eToy;

    #endregion

    #region constructors

    public SytavanEduBB9E(IToy toy)
      : base(toy)
    {
      _bb9eToy = (IBb9EToy)toy;
      if (_bb9eToy == null)
      {
        Logger.Instance.Debug($"Bad toy - Not a BB9E {toy.GetType()}");
      }

      // Not awaited: the returned task is discarded, so the constructor moves on to subscribing
      // listeners without waiting for the toy to answer.
      _bb9eToy.EnableGyroMaxNotifyAsync(true);
      // Comes after _bb9eToy is assigned because the override reads it.
      AddLisenters();
    }

    /// <summary>
    /// Runs only when the garbage collector finalizes this wrapper, on the finalizer thread, so the
    /// handlers stay attached until then.
    /// </summary>
    ~SytavanEduBB9E()
    {
      RemoveLisenters();
    }

    #endregion

    #region Overrides of SytavanEduToy

    /// <inheritdoc />
    protected override void AddLisenters()
    {
      // Base listeners first, then sixteen BB9E subscriptions; the handler methods are not
      // declared in this class.
      base.AddLisenters();
      
      _bb9eToy.GetMainAppVersionResponseHandler += GetMainAppVersionResponseHandler;
      _bb9eToy.GetSecondaryMainAppVersionResponseHandler += GetSecondaryMainAppVersionResponseHandler;
      _bb9eToy.GetSecondaryMainAppVersionNotifyHandler += GetSecondaryMainAppVersionNotifyHandler;
      _bb9eToy.GetPendingUpdateFlagsResponseHandler += GetPendingUpdateFlagsResponseHandler;
      _bb9eToy.CollisionDetectedNotifyHandler += CollisionDetectedNotifyHandler;
      _bb9eToy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
      _bb9eToy.WillSleepNotifyHandler += WillSleepNotifyHandler;
      _bb9eToy.DidSleepNotifyHandler += DidSleepNotifyHandler;
      _bb9eToy.EnterDeepSleepResponseHandler += EnterDeepSleepResponseHandler;
      _bb9eToy.SleepResponseHandler += SleepResponseHandler;
      _bb9eToy.EnableGyroMaxNotifyResponseHandler += EnableGyroMaxNotifyResponseHandler;
      _bb9eToy.PlayAnimationCompleteNotifyHandler += PlayAnimationCompleteNotifyHandler;
      _bb9eToy.EnableBatteryVoltageStateChangeNotifyResponseHandler += EnableBatteryVoltageStateChangeNotifyResponseHandler;
      _bb9eToy.BatteryStateChangedNotifyHandler += BatteryStateChangedNotifyHandler;
      _bb9eToy.GetBatteryStateResponseHandler += GetBatteryStateResponseHandler;
      // The animation, deep-sleep, update-flag and audio subscriptions here have no counterpart in
      // the BB8 wrapper.
      _bb9eToy.PlayAudioFileHandler += PlayAudioFileHandler;
    }

    /// <inheritdoc />
    protected override void RemoveLisenters()
    {
      // Undoes AddLisenters in the same order, base first and then each of the sixteen events; add
      // or drop an event in both lists together.
      base.RemoveLisenters();
      _bb9eToy.GetMainAppVersionResponseHandler -= GetMainAppVersionResponseHandler;
      _bb9eToy.GetSecondaryMainAppVersionResponseHandler -= GetSecondaryMainAppVersionResponseHandler;
      _bb9eToy.GetSecondaryMainAppVersionNotifyHandler -= GetSecondaryMainAppVersionNotifyHandler;
      _bb9eToy.GetPendingUpdateFlagsResponseHandler -= GetPendingUpdateFlagsResponseHandler;
      _bb9eToy.CollisionDetectedNotifyHandler -= CollisionDetectedNotifyHandler;
      _bb9eToy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
      _bb9eToy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
      _bb9eToy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
      _bb9eToy.EnterDeepSleepResponseHandler -= EnterDeepSleepResponseHandler;
      _bb9eToy.SleepResponseHandler -= SleepResponseHandler;
      _bb9eToy.EnableGyroMaxNotifyResponseHandler -= EnableGyroMaxNotifyResponseHandler;
      _bb9eToy.PlayAnimationCompleteNotifyHandler -= PlayAnimationCompleteNotifyHandler;
      _bb9eToy.EnableBatteryVoltageStateChangeNotifyResponseHandler -= EnableBatteryVoltageStateChangeNotifyResponseHandler;
      _bb9eToy.BatteryStateChangedNotifyHandler -= BatteryStateChangedNotifyHandler;
      _bb9eToy.GetBatteryStateResponseHandler -= GetBatteryStateResponseHandler;
      _bb9eToy.PlayAudioFileHandler -= PlayAudioFileHandler;
    }

    #endregion

    #region Properties

    /// <summary>
    /// RobotType can name the type here as well as the property, so BB9E is the type's static model
    /// value and this reads its battery type.
    /// </summary>
    public override RobotBatteryType BatteryType => RobotType.BB9E.BatteryType;

    /// <summary>
    /// The Models alias names the type explicitly rather than this property.
    /// </summary>
    public override RobotType RobotType => Models.RobotType.BB9E;

    #endregion
  }
}
