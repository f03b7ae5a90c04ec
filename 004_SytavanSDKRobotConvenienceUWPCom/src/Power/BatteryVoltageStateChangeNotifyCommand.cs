/*
 * Turns a battery-voltage-state notification into a BatteryVoltageStateChangeNotifyEventArgs and
 * passes it to the toy when the toy implements IOnBatteryVoltageStateChangeNotify. The constructor
 * registers the handler with the toy under 19 and 28.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class BatteryVoltageStateChangeNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal BatteryVoltageStateChangeNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(19, 28, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Without this guard, reading index 0 of an empty payload would throw.
            if (data == null || data.Length == 0)
            {
                return;
            }

            List<byte> parameters = new List<byte>(data);

            const int index_BatteryVoltageState = 0;
            // This is the same as data[0]; bytes after the first are ignored.
            BatteryVoltageStates batteryVoltageStateReading = (BatteryVoltageStates)parameters.GetRange(index_BatteryVoltageState, 1)[0];

            BatteryVoltageStateChangeNotifyEventArgs eventArgs = new BatteryVoltageStateChangeNotifyEventArgs(new ResponseStatus(source), batteryVoltageStateReading);

            // If the toy lacks the interface, it gets nothing and the reading is discarded.
            if (_toy is IOnBatteryVoltageStateChangeNotify onBatteryVoltageStateChangeNotify)
            {
                onBatteryVoltageStateChangeNotify.OnBatteryVoltageStateChangeNotify(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
