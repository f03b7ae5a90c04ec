/*
 * Wraps a toy that implements IOllieToy, routing ten of its response and notification events into
 * handler methods inherited from SytavanEduToy. Unlike the Mini wrapper, it sends no command at
 * construction; it only casts the toy and subscribes. The finalizer removes the subscriptions
 * again, and RobotType and BatteryType both report the OLLIE entry.
 */
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Models = Sytavan.Edu.Models;
using Async = Sytavan.SDK.Robot.Convenience.UWP.Commands.Async;

namespace LorveRix.Robot
{
    /// <summary>
    /// Ollie class to support events and commands.
    /// </summary>
    public class SytavanEduOllie : SytavanEduToy
    {
        /// <summary>
        /// The same object the base class receives, typed as IOllieToy to reach Ollie-only events
        /// such as GetPowerState and SetPersistentOptions.
        /// </summary>
        IOllieToy _ollieToy;

        public SytavanEduOllie(IToy toy) : base(toy)
        {
            // A toy that is not an IOllieToy makes this cast throw InvalidCastException.
            _ollieToy = (IOllieToy)toy;
            if (_ollieToy == null)
            {
                Logger.Instance.Debug($"Bad toy - Not a Ollie {toy.GetType()}");
            }
            // Called after the cast because the override reads _ollieToy.
            AddLisenters();
        }

        override public Models.RobotBatteryType BatteryType
        {
            // Taken from the OLLIE entry so it always matches RobotType.
            get { return Models.RobotType.OLLIE.BatteryType; }
        }

        override public Models.RobotType RobotType
        {
            get { return Models.RobotType.OLLIE; }
        }

        ~SytavanEduOllie()
        {
            // Detaches the handlers AddLisenters attached when the object is finalized.
            RemoveLisenters();
        }

        protected override void AddLisenters()
        {
            base.AddLisenters();
            // The Ollie reports power through GetPowerState and firmware through GetVersions,
            // where the Mini uses battery-state, voltage, percentage and main-app-version events.
            _ollieToy.SetPersistentOptionsResponseHandler += this.SetPersistentOptionsResponseHandler;
            _ollieToy.GetVersionsResponseHandler += this.GetVersionsResponseHandler;
            _ollieToy.EnableBatteryStateChangedNotifyResponseHandler += this.EnableBatteryStateChangedNotifyResponseHandler;
            _ollieToy.GetPowerStateResponseHandler += this.GetPowerStateResponseHandler;
            _ollieToy.CollisionDetectedNotifyHandler += this.CollisionDetectedNotifyHandler;
            _ollieToy.GyroMaxNotifyHandler += this.GyroMaxNotifyHandler;
            _ollieToy.BatteryStateChangedNotifyHandler += this.BatteryStateChangedNotifyHandler;
            _ollieToy.WillSleepNotifyHandler += this.WillSleepNotifyHandler;
            _ollieToy.DidSleepNotifyHandler += this.DidSleepNotifyHandler;
            _ollieToy.SleepResponseHandler += this.SleepResponseHandler;
        }

        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();
            // Mirrors the ten subscriptions above one for one, so keep both lists identical when
            // adding an event.
            _ollieToy.SetPersistentOptionsResponseHandler -= this.SetPersistentOptionsResponseHandler;
            _ollieToy.GetVersionsResponseHandler -= this.GetVersionsResponseHandler;
            _ollieToy.EnableBatteryStateChangedNotifyResponseHandler -= this.EnableBatteryStateChangedNotifyResponseHandler;
            _ollieToy.GetPowerStateResponseHandler -= this.GetPowerStateResponseHandler;
            _ollieToy.CollisionDetectedNotifyHandler -= this.CollisionDetectedNotifyHandler;
            _ollieToy.GyroMaxNotifyHandler -= this.GyroMaxNotifyHandler;
            _ollieToy.BatteryStateChangedNotifyHandler -= this.BatteryStateChangedNotifyHandler;
            _ollieToy.WillSleepNotifyHandler -= this.WillSleepNotifyHandler;
            _ollieToy.DidSleepNotifyHandler -= this.DidSleepNotifyHandler;
            _ollieToy.SleepResponseHandler -= this.SleepResponseHandler;
        }
    }
}
