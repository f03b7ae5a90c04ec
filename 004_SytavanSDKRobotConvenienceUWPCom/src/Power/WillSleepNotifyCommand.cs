/*
 * Listens for the 0x13/0x19 notification and forwards it to the Toy. It sends nothing and becomes
 * active at construction, because the constructor registers it.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class WillSleepNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal WillSleepNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x19, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Any payload is ignored. Only a Toy implementing IOnWillSleepNotify receives the
            // status built from source.
            var tempArgs = new WillSleepNotifyEventArgs(new ResponseStatus(source));
            if(_toy is IOnWillSleepNotify calledEvent)
            {
                calledEvent.OnWillSleepNotify(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }
    }
}
