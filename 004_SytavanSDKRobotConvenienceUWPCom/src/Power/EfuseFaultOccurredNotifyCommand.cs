/*
 * Turns an efuse-fault notification into an EfuseFaultOccurredNotifyEventArgs that carries the
 * first payload byte as an EfuseIds value. It passes the result to the toy when the toy implements
 * IOnEfuseFaultOccurredNotify. The constructor registers the handler under 19 and 41.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class EfuseFaultOccurredNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EfuseFaultOccurredNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(19, 41, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty payloads return before index 0 is read.
            if (data == null || data.Length == 0)
            {
                return;
            }

            List<byte> parameters = new List<byte>(data);

            const int index_EfuseId = 0;
            EfuseIds efuseIdReading = (EfuseIds)parameters.GetRange(index_EfuseId, 1)[0];

            EfuseFaultOccurredNotifyEventArgs eventArgs = new EfuseFaultOccurredNotifyEventArgs(new ResponseStatus(source), efuseIdReading);

            // Otherwise the fault reading is discarded without notice.
            if (_toy is IOnEfuseFaultOccurredNotify onEfuseFaultOccurredReading)
            {
                onEfuseFaultOccurredReading.OnEfuseFaultOccurredNotify(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
