/*
 * Wraps a Sytavan toy for the education layer. The constructor casts the SDK toy to ISytavanToy
 * and keeps that reference. It then attaches the inherited handlers to the toy's options, sleep,
 * battery, version, power, collision and gyro events. RemoveLisenters mirrors AddLisenters event
 * for event and is called from the finalizer. RobotType and BatteryType both report the SYTAVAN
 * entry.
 */
using Sytavan.SDK.Robot.Convenience.UWP;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Async;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;

namespace LorveRix.Robot
{
    public class SytavanEduSprk : SytavanEduToy
    {
        /// <summary>
        /// The same object the base receives, typed as ISytavanToy so its Sytavan-specific events
        /// can be reached; assigned once, in the constructor.
        /// </summary>
        private ISytavanToy _sytavanToy;

        public SytavanEduSprk(IToy toy) : base(toy)
        {
            // A direct cast: a toy that does not implement ISytavanToy throws InvalidCastException
            // here instead of producing null.
            _sytavanToy = (ISytavanToy)toy;
            if (_sytavanToy == null)
            {
                Logger.Instance.Debug($"Bad toy - Not a Sytavan/Sprk {toy.GetType()}");
            }
            // Subscribing in the constructor means each instance starts listening as soon as it is
            // built; the override runs base.AddLisenters before its own ten subscriptions.
            AddLisenters();
        }

        ~SytavanEduSprk()
        {
            // RemoveLisenters dereferences _sytavanToy, so it is called only when a typed toy was
            // stored.
            if (_sytavanToy != null)
            {
                RemoveLisenters();
            }
        }

        /// <summary>
        /// Extends the base subscriptions with the sleep, persistent-options, battery-notify-enable,
        /// version, power-state, battery-state, collision and gyro-max handlers, as SPRK+ does.
        /// </summary>
        protected override void AddLisenters()
        {
            base.AddLisenters();
            _sytavanToy.SetPersistentOptionsResponseHandler += SetPersistentOptionsResponseHandler;
            _sytavanToy.WillSleepNotifyHandler += WillSleepNotifyHandler;
            _sytavanToy.DidSleepNotifyHandler += DidSleepNotifyHandler;
            _sytavanToy.SleepResponseHandler += SleepResponseHandler;
            _sytavanToy.EnableBatteryStateChangedNotifyResponseHandler += EnableBatteryStateChangedNotifyResponseHandler;
            _sytavanToy.GetVersionsResponseHandler += GetVersionsResponseHandler;
            _sytavanToy.GetPowerStateResponseHandler += GetPowerStateResponseHandler;
            _sytavanToy.BatteryStateChangedNotifyHandler += BatteryStateChangedNotifyHandler;
            _sytavanToy.CollisionDetectedNotifyHandler += CollisionDetectedNotifyHandler;
            _sytavanToy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
        }

        /// <summary>
        /// Detaches the base subscriptions first, then the same ten handlers AddLisenters attached;
        /// when an event is added to one list, add it to the other too, or that handler stays
        /// attached to the toy.
        /// </summary>
        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();
            _sytavanToy.SetPersistentOptionsResponseHandler -= SetPersistentOptionsResponseHandler;
            _sytavanToy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
            _sytavanToy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
            _sytavanToy.SleepResponseHandler -= SleepResponseHandler;
            _sytavanToy.EnableBatteryStateChangedNotifyResponseHandler -= EnableBatteryStateChangedNotifyResponseHandler;
            _sytavanToy.GetVersionsResponseHandler -= GetVersionsResponseHandler;
            _sytavanToy.GetPowerStateResponseHandler -= GetPowerStateResponseHandler;
            _sytavanToy.BatteryStateChangedNotifyHandler -= BatteryStateChangedNotifyHandler;
            _sytavanToy.CollisionDetectedNotifyHandler -= CollisionDetectedNotifyHandler;
            _sytavanToy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
        }

        /// <summary>
        /// Both values come from the SYTAVAN entry, so this model's type and battery kind always
        /// agree.
        /// </summary>
        public override RobotBatteryType BatteryType => RobotType.SYTAVAN.BatteryType;
        public override RobotType RobotType => RobotType.SYTAVAN;
    }
}
