/*
 * Asks the robot to sleep with a 19/1 request that has no payload, and reports the reply to the
 * Toy. The constructor registers for that reply under the matching 0x13/0x01. Public overloads
 * pick the target id, 0xFF when omitted, and route to a sync send or an awaited async send.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class SleepCommand : ISleepCommand, ISleepTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SleepCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x01, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply's data is ignored, so the event holds only the status built from source.
            // It is raised only for a Toy implementing IOnSleepResponse.
            var tempArgs = new SleepResponseEventArgs(new ResponseStatus(source));
            if(_toy is IOnSleepResponse calledEvent)
            {
                calledEvent.OnSleepResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void Sleep()
        {
            const byte targetId = 0xFF;
            SleepInternal(targetId);
        }

        public void Sleep(byte targetId)
        {
            SleepInternal(targetId);
        }

        private void SleepInternal(byte targetId)
        {
            // The null payload means the request carries no parameters; the async helper sends the
            // same.
            _toy.SendApiCommand(19, 1, null, targetId);
        }
        
        public async Task SleepAsync()
        {
            const byte targetId = 0xFF;
            await SleepInternalAsync(targetId);
        }
        
        public async Task SleepAsync(byte targetId)
        {
            await SleepInternalAsync(targetId);
        }
        
        private async Task SleepInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(19, 1, null, targetId);
        }
    }
}
