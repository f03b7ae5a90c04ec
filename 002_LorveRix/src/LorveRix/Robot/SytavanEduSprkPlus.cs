/*
 * Wraps a Sprk+ toy for the education layer in the same way as the Sytavan wrapper. The
 * constructor casts the SDK toy to ISprkPlusToy and keeps that reference. It then attaches the
 * inherited handlers to the toy's options, version, battery, power, collision, gyro and sleep
 * events. RemoveLisenters detaches the same set and is called from the finalizer. The model
 * reports itself as SPRK2, which also sets its battery kind.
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
    public class SytavanEduSprkPlus : SytavanEduToy
    {
        /// <summary>
        /// The same object the base receives, typed as ISprkPlusToy for its Sprk+ events; set only
        /// in the constructor.
        /// </summary>
        private ISprkPlusToy _sprkPlusToy;

        public SytavanEduSprkPlus(IToy toy) : base(toy)
        {
            // A direct cast, so a toy that is not an ISprkPlusToy throws InvalidCastException here
            // and never reaches the log line.
            _sprkPlusToy = (ISprkPlusToy)toy;
            if (_sprkPlusToy == null)
            {
                Logger.Instance.Debug($"Bad toy - Not a Sprk+ {toy.GetType()}");
            }
            // Attaches the handlers at construction, after the base constructor has run with the
            // same toy.
            AddLisenters();
        }

        ~SytavanEduSprkPlus()
        {
            // Calls RemoveLisenters directly, which also dereferences _sprkPlusToy.
            RemoveLisenters();
        }
        /// <summary>
        /// The same ten events as the Sytavan wrapper, attached after the base subscriptions. They
        /// are grouped as command responses, then collision and gyro notifications, then battery
        /// and sleep notifications.
        /// </summary>
        protected override void AddLisenters()
        {
            base.AddLisenters();
            _sprkPlusToy.SetPersistentOptionsResponseHandler += SetPersistentOptionsResponseHandler;
            _sprkPlusToy.GetVersionsResponseHandler += GetVersionsResponseHandler;
            _sprkPlusToy.EnableBatteryStateChangedNotifyResponseHandler += EnableBatteryStateChangedNotifyResponseHandler;
            _sprkPlusToy.GetPowerStateResponseHandler += GetPowerStateResponseHandler;

            _sprkPlusToy.CollisionDetectedNotifyHandler += CollisionDetectedNotifyHandler;
            _sprkPlusToy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
            
            _sprkPlusToy.BatteryStateChangedNotifyHandler += BatteryStateChangedNotifyHandler;
            _sprkPlusToy.WillSleepNotifyHandler += WillSleepNotifyHandler;
            _sprkPlusToy.DidSleepNotifyHandler += DidSleepNotifyHandler;
            _sprkPlusToy.SleepResponseHandler += SleepResponseHandler;
        }

        /// <summary>
        /// Detaches in the same grouping as AddLisenters, with the base first; keep the two lists
        /// matched when an event is added or removed.
        /// </summary>
        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();
            _sprkPlusToy.SetPersistentOptionsResponseHandler -= SetPersistentOptionsResponseHandler;
            _sprkPlusToy.GetVersionsResponseHandler -= GetVersionsResponseHandler;
            _sprkPlusToy.EnableBatteryStateChangedNotifyResponseHandler -= EnableBatteryStateChangedNotifyResponseHandler;
            _sprkPlusToy.GetPowerStateResponseHandler -= GetPowerStateResponseHandler;
           
            _sprkPlusToy.CollisionDetectedNotifyHandler -= CollisionDetectedNotifyHandler;
            _sprkPlusToy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
            
            _sprkPlusToy.BatteryStateChangedNotifyHandler -= BatteryStateChangedNotifyHandler;
            _sprkPlusToy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
            _sprkPlusToy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
            _sprkPlusToy.SleepResponseHandler -= SleepResponseHandler;
        }

        /// <summary>
        /// Reports SPRK2, not SYTAVAN, so battery handling follows the Sprk+ battery kind.
        /// </summary>
        public override RobotBatteryType BatteryType => RobotType.SPRK2.BatteryType;
        public override RobotType RobotType => RobotType.SPRK2;
    }
}
