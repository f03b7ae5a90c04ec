/*
 * Wraps a toy that implements ISytavanMiniToy so the shared SytavanEduToy logic can receive its
 * replies and notifications. The constructor casts the toy once and asks it to start gyro-max
 * notifications. It then wires fourteen toy events to handler methods that this class inherits,
 * since none are declared here. The finalizer removes the same handlers, so the add and remove
 * lists must stay in step. RobotType and BatteryType both report the MINI entry.
 */
using Sytavan.Edu.Helper;
using Models = Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;

namespace LorveRix.Robot
{
    /// <summary>
    /// Mini class to support events and commands.
    /// </summary>
    public class SytavanEduMini : SytavanEduToy
    {

        /// <summary>
        /// The same object passed to the base constructor, typed as the Mini interface so its
        /// Mini-only events can be reached.
        /// </summary>
        ISytavanMiniToy _miniToy;

        public SytavanEduMini(IToy toy) : base(toy)
        {
            // A direct cast, so a toy that is not an ISytavanMiniToy raises InvalidCastException
            // here.
            _miniToy = (ISytavanMiniToy)toy;
            if (_miniToy == null)
            {
                Logger.Instance.Debug($"Bad toy - Not a Mini {toy.GetType()}");
            }

            // Not awaited: EnableGyroMaxNotifyResponseHandler receives the toy's reply.
            _miniToy.EnableGyroMaxNotifyAsync(true);
            // Runs only after _miniToy is assigned, because the override dereferences it for every
            // subscription.
            AddLisenters();
        }

        override public Models.RobotBatteryType BatteryType
        {
            // Read from the MINI RobotType entry so the battery type cannot drift from what
            // RobotType reports.
            get { return Models.RobotType.MINI.BatteryType; }
        }

        override public Models.RobotType RobotType
        {
            get { return Models.RobotType.MINI; }
        }

        /// <summary>
        /// Undoes AddLisenters when the object is finalized, detaching each Mini handler and then
        /// the base ones from the toy.
        /// </summary>
        ~SytavanEduMini()
        {
            RemoveLisenters();
        }

        protected override void AddLisenters()
        {
            // Base subscriptions go first and the Mini-specific ones are added on top;
            // RemoveLisenters follows the same order.
            base.AddLisenters();

            // Each right-hand side is a method inherited from SytavanEduToy or its bases, so
            // battery, sleep, collision, gyro-max and version events all funnel into shared code.
            _miniToy.GetMainAppVersionResponseHandler += this.GetMainAppVersionResponseHandler;
            _miniToy.GetPendingUpdateFlagsResponseHandler += this.GetPendingUpdateFlagsResponseHandler;
            _miniToy.EnableBatteryStateChangedNotifyResponseHandler += this.EnableBatteryStateChangedNotifyResponseHandler;
            _miniToy.GetBatteryStateResponseHandler += this.GetBatteryStateResponseHandler;
            _miniToy.GetBatteryVoltageResponseHandler += this.GetBatteryVoltageResponseHandler;
            _miniToy.CollisionDetectedNotifyHandler += this.CollisionDetectedNotifyHandler;
            _miniToy.GyroMaxNotifyHandler += this.GyroMaxNotifyHandler;
            _miniToy.BatteryStateChangedNotifyHandler += this.BatteryStateChangedNotifyHandler;
            _miniToy.WillSleepNotifyHandler += this.WillSleepNotifyHandler;
            _miniToy.DidSleepNotifyHandler += this.DidSleepNotifyHandler;
            _miniToy.EnterDeepSleepResponseHandler += this.EnterDeepSleepResponseHandler;
            _miniToy.SleepResponseHandler += this.SleepResponseHandler;
            // Receives the toy's reply to the EnableGyroMaxNotifyAsync call made in the
            // constructor.
            _miniToy.EnableGyroMaxNotifyResponseHandler += this.EnableGyroMaxNotifyResponseHandler;
            _miniToy.GetBatteryPercentageResponseHandler += this.GetBatteryPercentageResponseHandler;
        }

        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();

            // Must list exactly the handlers AddLisenters attached; any handler left out here
            // stays subscribed, and the toy's event keeps a reference to this object.
            _miniToy.GetMainAppVersionResponseHandler -= this.GetMainAppVersionResponseHandler;
            _miniToy.GetPendingUpdateFlagsResponseHandler -= this.GetPendingUpdateFlagsResponseHandler;
            _miniToy.EnableBatteryStateChangedNotifyResponseHandler -= this.EnableBatteryStateChangedNotifyResponseHandler;
            _miniToy.GetBatteryStateResponseHandler -= this.GetBatteryStateResponseHandler;
            _miniToy.GetBatteryVoltageResponseHandler -= this.GetBatteryVoltageResponseHandler;
            _miniToy.CollisionDetectedNotifyHandler -= this.CollisionDetectedNotifyHandler;
            _miniToy.GyroMaxNotifyHandler -= this.GyroMaxNotifyHandler;
            _miniToy.BatteryStateChangedNotifyHandler -= this.BatteryStateChangedNotifyHandler;
            _miniToy.WillSleepNotifyHandler -= this.WillSleepNotifyHandler;
            _miniToy.DidSleepNotifyHandler -= this.DidSleepNotifyHandler;
            _miniToy.EnterDeepSleepResponseHandler -= this.EnterDeepSleepResponseHandler;
            _miniToy.SleepResponseHandler -= this.SleepResponseHandler;
            _miniToy.EnableGyroMaxNotifyResponseHandler -= this.EnableGyroMaxNotifyResponseHandler;
            _miniToy.GetBatteryPercentageResponseHandler -= this.GetBatteryPercentageResponseHandler;
        }
    }
}
