/*
 * Raises a DidSleepNotifyEventArgs on the toy, if the toy implements IOnDidSleepNotify, whenever a
 * response registered under 19 and 26 arrives.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class DidSleepNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DidSleepNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(19, 26, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The payload is never read, so the event fires even when data is null or empty. Only
            // the source byte is passed on.
            DidSleepNotifyEventArgs eventArgs = new DidSleepNotifyEventArgs(new ResponseStatus(source));
            if (_toy is IOnDidSleepNotify onDidSleepNotify)
            {
                onDidSleepNotify.OnDidSleepNotify(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
