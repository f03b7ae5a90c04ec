/*
 * Wraps an R2Q5 toy in the shared SytavanEduToy model so that its version, update, battery, sleep,
 * collision and animation events arrive at the common handler methods. The constructor casts the
 * toy to IR2Q5Toy, turns on gyro-limit notifications and subscribes the handlers, and the
 * finalizer removes them. The two property overrides give the fixed robot type and its battery
 * kind.
 */
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;

using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace LorveRix.Robot
{
    /// <summary>
    /// Per-device adapter whose only work is wiring IR2Q5Toy events to inherited handlers and
    /// naming the robot type.
    /// </summary>
    public class SytavanEduR2Q5 : SytavanEduToy
    {
        /// <summary>
        /// Same object as the one handed to the base constructor, kept as IR2Q5Toy so the R2Q5
        /// events are reachable.
        /// </summary>
        private IR2Q5Toy _r2q5Toy = null;

        public SytavanEduR2Q5(Sytavan.SDK.Robot.Convenience.UWP.Toys.IToy toy) : base(toy)
        {
            // The explicit cast throws InvalidCastException when the toy is not an IR2Q5Toy, so
            // other toy kinds fail here rather than later.
            _r2q5Toy = (IR2Q5Toy)toy;
            if (_r2q5Toy == null)
            {
                Logger.Instance.Debug($"Bad toy - Not a R2Q5 {toy.GetType()}");
            }

            // Starts the request for GyroMaxNotifyHandler events without awaiting it; the toy's
            // answer comes back through EnableGyroMaxNotifyResponseHandler.
            _r2q5Toy.EnableGyroMaxNotifyAsync(true);
            // Must follow the assignment of _r2q5Toy, which the override dereferences.
            AddLisenters();
        }
        /// <summary>
        /// Unsubscribes every handler that AddLisenters attached, base ones included.
        /// </summary>
        ~SytavanEduR2Q5()
        {
            RemoveLisenters();
        }

        /// <summary>
        /// Calls the base first so the shared subscriptions exist, then attaches the R2Q5 events to
        /// the inherited handlers.
        /// </summary>
        protected override void AddLisenters()
        {
            base.AddLisenters();
            _r2q5Toy.GetMainAppVersionResponseHandler += GetMainAppVersionResponseHandler;
            _r2q5Toy.GetSecondaryMainAppVersionResponseHandler += GetSecondaryMainAppVersionResponseHandler;
            _r2q5Toy.GetSecondaryMainAppVersionNotifyHandler += GetSecondaryMainAppVersionNotifyHandler;
            _r2q5Toy.GetPendingUpdateFlagsResponseHandler += GetPendingUpdateFlagsResponseHandler;
            _r2q5Toy.GetBatteryVoltageResponseHandler += GetBatteryVoltageResponseHandler;
            _r2q5Toy.GetBatteryPercentageResponseHandler += GetBatteryPercentageResponseHandler;
            _r2q5Toy.CollisionDetectedNotifyHandler += CollisionDetectedNotifyHandler;
            _r2q5Toy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
            _r2q5Toy.WillSleepNotifyHandler += WillSleepNotifyHandler;
            _r2q5Toy.DidSleepNotifyHandler += DidSleepNotifyHandler;
            _r2q5Toy.EnterDeepSleepResponseHandler += EnterDeepSleepResponseHandler;
            _r2q5Toy.SleepResponseHandler += SleepResponseHandler;
            _r2q5Toy.EnableGyroMaxNotifyResponseHandler += EnableGyroMaxNotifyResponseHandler;
            _r2q5Toy.BatteryVoltageStateChangeNotifyHandler += BatteryVoltageStateChangeNotifyHandler;
            _r2q5Toy.EnableBatteryVoltageStateChangeNotifyResponseHandler += EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _r2q5Toy.GetBatteryStateResponseHandler += GetBatteryStateResponseHandler;
            _r2q5Toy.PlayAnimationCompleteNotifyHandler += PlayAnimationCompleteNotifyHandler;
        }

        /// <summary>
        /// Mirrors AddLisenters event for event; any event subscribed there but missing here
        /// remains attached after this runs.
        /// </summary>
        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();
            _r2q5Toy.GetMainAppVersionResponseHandler -= GetMainAppVersionResponseHandler;
            _r2q5Toy.GetSecondaryMainAppVersionResponseHandler -= GetSecondaryMainAppVersionResponseHandler;
            _r2q5Toy.GetSecondaryMainAppVersionNotifyHandler -= GetSecondaryMainAppVersionNotifyHandler;
            _r2q5Toy.GetPendingUpdateFlagsResponseHandler -= GetPendingUpdateFlagsResponseHandler;
            _r2q5Toy.GetBatteryVoltageResponseHandler -= GetBatteryVoltageResponseHandler;
            _r2q5Toy.GetBatteryPercentageResponseHandler -= GetBatteryPercentageResponseHandler;
            _r2q5Toy.CollisionDetectedNotifyHandler -= CollisionDetectedNotifyHandler;
            _r2q5Toy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
            _r2q5Toy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
            _r2q5Toy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
            _r2q5Toy.EnterDeepSleepResponseHandler -= EnterDeepSleepResponseHandler;
            _r2q5Toy.SleepResponseHandler -= SleepResponseHandler;
            _r2q5Toy.EnableGyroMaxNotifyResponseHandler -= EnableGyroMaxNotifyResponseHandler;
            _r2q5Toy.BatteryVoltageStateChangeNotifyHandler -= BatteryVoltageStateChangeNotifyHandler;
            _r2q5Toy.EnableBatteryVoltageStateChangeNotifyResponseHandler -= EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _r2q5Toy.GetBatteryStateResponseHandler -= GetBatteryStateResponseHandler;
            _r2q5Toy.PlayAnimationCompleteNotifyHandler -= PlayAnimationCompleteNotifyHandler;
        }

        public override RobotBatteryType BatteryType
        {
            // Read from the RobotType.R2Q5 descriptor so the battery kind cannot drift from the
            // robot type reported below.
            get { return RobotType.R2Q5.BatteryType; }
        }

        public override RobotType RobotType
        {
            get
            {
                return RobotType.R2Q5;
            }
        }
    }
}
