/*
 * Turns a charger-state notification into a ChargerStateChangedNotifyEventArgs and passes it to
 * the toy when the toy implements IOnChargerStateChangedNotify. Registration with the toy under 19
 * and 33 happens in the constructor.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class ChargerStateChangedNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ChargerStateChangedNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(19, 33, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty payloads return early and raise no event.
            if (data == null || data.Length == 0)
            {
                return;
            }

            List<byte> parameters = new List<byte>(data);

            const int index_ChargerState = 0;
            // The first byte becomes the charger state; for example, a payload of 2 then 7 yields
            // (ChargerStates)2.
            ChargerStates chargerStateReading = (ChargerStates)parameters.GetRange(index_ChargerState, 1)[0];

            ChargerStateChangedNotifyEventArgs eventArgs = new ChargerStateChangedNotifyEventArgs(new ResponseStatus(source), chargerStateReading);

            if (_toy is IOnChargerStateChangedNotify onChargerStateChangedNotify)
            {
                onChargerStateChangedNotify.OnChargerStateChangedNotify(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
