/*
 * Turns a battery-state notification into a BatteryStateChangedNotifyEventArgs and passes it to
 * the toy when the toy implements IOnBatteryStateChangedNotify. The constructor registers the
 * handler with the toy under 19 and 6.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class BatteryStateChangedNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal BatteryStateChangedNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(19, 6, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty payload is dropped before indexing, so no event is raised.
            if (data == null || data.Length == 0)
            {
                return;
            }

            List<byte> parameters = new List<byte>(data);

            const int index_BatteryState = 0;
            // Only the first byte is read. Any byte value casts to the enum, whether or not it has
            // a named member.
            BatteryVoltageAndStateStates batteryStateReading = (BatteryVoltageAndStateStates)parameters.GetRange(index_BatteryState, 1)[0];

            BatteryStateChangedNotifyEventArgs eventArgs = new BatteryStateChangedNotifyEventArgs(new ResponseStatus(source), batteryStateReading);

            if (_toy is IOnBatteryStateChangedNotify onBatteryStateChangedNotify)
            {
                onBatteryStateChangedNotify.OnBatteryStateChangedNotify(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
