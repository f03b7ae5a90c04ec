/*
 * Sets the color of one LED by sending an index and a color to the Io device as command 4, and
 * passes the reply to the toy. The constructor registers this instance as the handler for that
 * command's replies. Overloads without a targetId pass 255. Each overload reaches a sync or async
 * helper, and both helpers build the same four-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetLedCommand : ISetLedCommand, ISetLedTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetLedCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 4, this);
        }

        /// <summary>
        /// Data is ignored. The status comes from source and is forwarded only when the toy
        /// implements IOnSetLedResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetLedResponseEventArgs args = new SetLedResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnSetLedResponse handler)
                handler.OnSetLedResponse(args);
        }

        /// <summary>
        /// Empty body, so failed commands raise no event.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void SetLed(byte ledIndex, byte red, byte green, byte blue)
        {
            byte targetId = 255;
            SetLedInternal(ledIndex, red, green, blue, targetId);
        }
        public void SetLed(byte ledIndex, byte red, byte green, byte blue, byte targetId)
        {
            SetLedInternal(ledIndex, red, green, blue, targetId);
        }
        private void SetLedInternal(byte ledIndex, byte red, byte green, byte blue, byte targetId)
        {
            List<byte> parameters = new List<byte>();
            // The index comes first, then red, green, blue, so LED 2 in white goes out as [2, 255,
            // 255, 255]. The index is not range-checked here.
            parameters.Add(ledIndex);
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);
            _toy.SendApiCommand(DeviceId.Io, 4, parameters.ToArray(), targetId);
        }
        public async Task SetLedAsync(byte ledIndex, byte red, byte green, byte blue)
        {
            byte targetId = 255;
            await SetLedInternalAsync(ledIndex, red, green, blue, targetId);
        }
        public async Task SetLedAsync(byte ledIndex, byte red, byte green, byte blue, byte targetId)
        {
            await SetLedInternalAsync(ledIndex, red, green, blue, targetId);
        }
        private async Task SetLedInternalAsync(byte ledIndex, byte red, byte green, byte blue, byte targetId)
        {
            // Uses the same layout as the synchronous helper, so both must change together.
            List<byte> parameters = new List<byte>();
            parameters.Add(ledIndex);
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);

            await _toy.SendApiCommandAsync(DeviceId.Io, 4, parameters.ToArray(), targetId);
        }
    }
}
