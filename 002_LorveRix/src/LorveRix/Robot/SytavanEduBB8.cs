/*
 * Wraps a BB8 toy from the robot SDK as a SytavanEduToy. The constructor keeps the toy under its
 * BB8 interface and subscribes handlers to its sleep, battery, version, power, collision and gyro
 * events, and the finalizer detaches that same set. The two properties give callers of the base
 * class the robot model and its battery type.
 */
using System.Diagnostics.CodeAnalysis;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Models = Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace LorveRix.Robot
{
  public class SytavanEduBB8 : SytavanEduToy
  {
    #region privates

    /// <summary>
    /// The same object passed to the base constructor, typed as the BB8 interface; both listener
    /// overrides dereference it.
    /// </summary>
    private IBb8Toy _bb8Toy;

    #endregion

    #region constructors

    public SytavanEduBB8(IToy toy)
      : base(toy)
    {
      _bb8Toy = (IBb8Toy)toy;
      if (_bb8Toy == null)
      {
        Logger.Instance.Debug($"Bad toy - Not a BB8 {toy.GetType()}");
      }
      // Must follow the assignment of _bb8Toy, because the override subscribes to that field's
      // events.
      AddLisenters();
    }

    /// <summary>
    /// Detaches the handlers only when the garbage collector finalizes this wrapper, on the
    /// finalizer thread, not at a point the caller chooses.
    /// </summary>
    ~SytavanEduBB8()
    {
      RemoveLisenters();
    }

    #endregion

    #region Listener related methods

    /// <inheritdoc />
    protected override void AddLisenters()
    {
      // The base listeners are attached first; none of the handler methods added below are
      // declared in this class.
      base.AddLisenters();

      _bb8Toy.SetPersistentOptionsResponseHandler += SetPersistentOptionsResponseHandler;
      _bb8Toy.WillSleepNotifyHandler += WillSleepNotifyHandler;
      _bb8Toy.DidSleepNotifyHandler += DidSleepNotifyHandler;
      _bb8Toy.SleepResponseHandler += SleepResponseHandler;
      _bb8Toy.EnableBatteryStateChangedNotifyResponseHandler += EnableBatteryStateChangedNotifyResponseHandler;
      _bb8Toy.GetVersionsResponseHandler += GetVersionsResponseHandler;
      _bb8Toy.GetPowerStateResponseHandler += GetPowerStateResponseHandler;
      _bb8Toy.CollisionDetectedNotifyHandler += CollisionDetectedNotifyHandler;
      _bb8Toy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
    }

    /// <inheritdoc />
    protected override void RemoveLisenters()
    {
      base.RemoveLisenters();

      // Removes exactly the nine handlers attached in AddLisenters; an event added there without a
      // matching line here would stay subscribed.
      _bb8Toy.SetPersistentOptionsResponseHandler -= SetPersistentOptionsResponseHandler;
      _bb8Toy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
      _bb8Toy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
      _bb8Toy.SleepResponseHandler -= SleepResponseHandler;
      _bb8Toy.EnableBatteryStateChangedNotifyResponseHandler -= EnableBatteryStateChangedNotifyResponseHandler;
      _bb8Toy.GetVersionsResponseHandler -= GetVersionsResponseHandler;
      _bb8Toy.GetPowerStateResponseHandler -= GetPowerStateResponseHandler;
      _bb8Toy.CollisionDetectedNotifyHandler -= CollisionDetectedNotifyHandler;
      _bb8Toy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Inside this class RobotType can name the type as well as the property, so BB8 here is the
    /// type's static model value and this reads its battery type.
    /// </summary>
    public override RobotBatteryType BatteryType => RobotType.BB8.BatteryType;

    public override RobotType RobotType => Models.RobotType.BB8;

    #endregion
  }
}
