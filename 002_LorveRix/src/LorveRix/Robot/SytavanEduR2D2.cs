/*
 * Wraps an R2D2 toy in the shared SytavanEduToy model, so that replies and notifications from the
 * device reach the same handler methods used for other robot kinds. The constructor casts the toy
 * to its R2D2 interface, asks it for gyro-limit notifications and then subscribes the handlers,
 * and the finalizer detaches them. The two property overrides report the fixed robot type and its
 * battery kind.
 */
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace LorveRix.Robot
{
    /// <summary>
    /// Adapter for an R2D2 toy: enables gyro-limit alerts on creation and routes the toy's version,
    /// update, battery, sleep, collision and animation events to the shared handlers in
    /// SytavanEduToy.
    /// </summary>
    public class SytavanEduR2D2 : SytavanEduToy
    {
        /// <summary>
        /// Holds the same object passed to the base constructor, typed as IR2D2Toy so the
        /// R2D2-specific events can be reached; every subscription below goes through it.
        /// </summary>
        private IR2D2Toy _r2d2Toy = null;

        public SytavanEduR2D2(Sytavan.SDK.Robot.Convenience.UWP.Toys.IToy toy) : base(toy)
        {
            // An explicit cast throws InvalidCastException for a toy that does not implement
            // IR2D2Toy, so construction stops at this line for other toy kinds.
            _r2d2Toy = (IR2D2Toy)toy;
            if (_r2d2Toy == null)
            {
                Logger.Instance.Debug($"Bad toy - Not a R2D2 {toy.GetType()}");
            }

            // Asks the toy to start raising GyroMaxNotifyHandler events; the call is not awaited,
            // and its reply arrives through EnableGyroMaxNotifyResponseHandler.
            _r2d2Toy.EnableGyroMaxNotifyAsync(true);
            // Runs only after _r2d2Toy is assigned, because the override reads that field.
            AddLisenters();
        }

        /// <summary>
        /// Detaches both the base subscriptions and the R2D2 ones added in AddLisenters.
        /// </summary>
        ~SytavanEduR2D2()
        {
            RemoveLisenters();
        }

        /// <summary>
        /// Base subscriptions come first, then the R2D2 events; each handler is an inherited
        /// SytavanEduToy method, so these lines only choose which device events feed it.
        /// </summary>
        protected override void AddLisenters()
        {
            base.AddLisenters();
            _r2d2Toy.GetMainAppVersionResponseHandler += GetMainAppVersionResponseHandler;
            _r2d2Toy.GetSecondaryMainAppVersionResponseHandler += GetSecondaryMainAppVersionResponseHandler;
            _r2d2Toy.GetSecondaryMainAppVersionNotifyHandler += GetSecondaryMainAppVersionNotifyHandler;
            _r2d2Toy.GetPendingUpdateFlagsResponseHandler += GetPendingUpdateFlagsResponseHandler;
            _r2d2Toy.GetBatteryVoltageResponseHandler += GetBatteryVoltageResponseHandler;
            _r2d2Toy.GetBatteryPercentageResponseHandler += GetBatteryPercentageResponseHandler;
            _r2d2Toy.CollisionDetectedNotifyHandler += CollisionDetectedNotifyHandler;
            _r2d2Toy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
            _r2d2Toy.WillSleepNotifyHandler += WillSleepNotifyHandler;
            _r2d2Toy.DidSleepNotifyHandler += DidSleepNotifyHandler;
            _r2d2Toy.EnterDeepSleepResponseHandler += EnterDeepSleepResponseHandler;
            _r2d2Toy.SleepResponseHandler += SleepResponseHandler;
            _r2d2Toy.EnableGyroMaxNotifyResponseHandler += EnableGyroMaxNotifyResponseHandler;
            _r2d2Toy.BatteryVoltageStateChangeNotifyHandler += BatteryVoltageStateChangeNotifyHandler;
            _r2d2Toy.EnableBatteryVoltageStateChangeNotifyResponseHandler += EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _r2d2Toy.GetBatteryStateResponseHandler += GetBatteryStateResponseHandler;
            _r2d2Toy.PlayAnimationCompleteNotifyHandler += PlayAnimationCompleteNotifyHandler;
        }

        /// <summary>
        /// Must name exactly the events AddLisenters subscribes; one added there but left out here
        /// stays attached to the toy.
        /// </summary>
        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();
            _r2d2Toy.GetMainAppVersionResponseHandler -= GetMainAppVersionResponseHandler;
            _r2d2Toy.GetSecondaryMainAppVersionResponseHandler -= GetSecondaryMainAppVersionResponseHandler;
            _r2d2Toy.GetSecondaryMainAppVersionNotifyHandler -= GetSecondaryMainAppVersionNotifyHandler;
            _r2d2Toy.GetPendingUpdateFlagsResponseHandler -= GetPendingUpdateFlagsResponseHandler;
            _r2d2Toy.GetBatteryVoltageResponseHandler -= GetBatteryVoltageResponseHandler;
            _r2d2Toy.GetBatteryPercentageResponseHandler -= GetBatteryPercentageResponseHandler;
            _r2d2Toy.CollisionDetectedNotifyHandler -= CollisionDetectedNotifyHandler;
            _r2d2Toy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
            _r2d2Toy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
            _r2d2Toy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
            _r2d2Toy.EnterDeepSleepResponseHandler -= EnterDeepSleepResponseHandler;
            _r2d2Toy.SleepResponseHandler -= SleepResponseHandler;
            _r2d2Toy.EnableGyroMaxNotifyResponseHandler -= EnableGyroMaxNotifyResponseHandler;
            _r2d2Toy.BatteryVoltageStateChangeNotifyHandler -= BatteryVoltageStateChangeNotifyHandler;
            _r2d2Toy.EnableBatteryVoltageStateChangeNotifyResponseHandler -= EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _r2d2Toy.GetBatteryStateResponseHandler -= GetBatteryStateResponseHandler;
            _r2d2Toy.PlayAnimationCompleteNotifyHandler -= PlayAnimationCompleteNotifyHandler;
        }

        /// <summary>
        /// Taken from the RobotType.R2D2 descriptor instead of being stored, so it always agrees
        /// with the RobotType property below.
        /// </summary>
        public override RobotBatteryType BatteryType
        {
            get { return RobotType.R2D2.BatteryType; }
        }

        public override RobotType RobotType
        {
            get
            {
                return RobotType.R2D2;
            }
        }
    }
}
