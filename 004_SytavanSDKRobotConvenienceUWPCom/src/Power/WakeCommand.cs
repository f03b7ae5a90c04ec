/*
 * Asks the robot to wake with a 19/13 request that has no payload, and reports the reply to the
 * Toy. The constructor registers for that reply under the matching 0x13/0x0D. Overloads choose the
 * target id, 0xFF by default, and route to a sync send or an awaited async send.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class WakeCommand : IWakeCommand, IWakeTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal WakeCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x0D, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Any reply payload is ignored, so only the status from source is passed on. It is
            // passed only to a Toy implementing IOnWakeResponse.
            var tempArgs = new WakeResponseEventArgs(new ResponseStatus(source));
            if(_toy is IOnWakeResponse calledEvent)
            {
                calledEvent.OnWakeResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void Wake()
        {
            const byte targetId = 0xFF;
            WakeInternal(targetId);
        }

        public void Wake(byte targetId)
        {
            WakeInternal(targetId);
        }

        private void WakeInternal(byte targetId)
        {
            // No parameters are sent, which is why the data argument is null.
            _toy.SendApiCommand(19, 13, null, targetId);
        }
        
        public async Task WakeAsync()
        {
            const byte targetId = 0xFF;
            await WakeInternalAsync(targetId);
        }
        
        public async Task WakeAsync(byte targetId)
        {
            await WakeInternalAsync(targetId);
        }
        
        private async Task WakeInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(19, 13, null, targetId);
        }
    }
}
