/*
 * Starts the idle LED animation by sending Io command 25 with no parameters, and passes the reply
 * to the toy. Registering in the constructor routes that command's replies here. Overloads without
 * a targetId pass 255, and all four public methods reach a private sync or async helper.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class StartIdleLedAnimationCommand : IStartIdleLedAnimationCommand,IStartIdleLedAnimationTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal StartIdleLedAnimationCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 25, this);
        }

        /// <summary>
        /// The status is built from source alone and delivered only when the toy implements
        /// IOnStartIdleLedAnimationResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            StartIdleLedAnimationResponseEventArgs args = new StartIdleLedAnimationResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnStartIdleLedAnimationResponse handler)
                handler.OnStartIdleLedAnimationResponse(args);
        }

        /// <summary>
        /// Empty, so failures are not reported.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void StartIdleLedAnimation()
        {
            byte targetId = 255;
            StartIdleLedAnimationInternal(targetId);
        }
        public void StartIdleLedAnimation(byte targetId)
        {
            StartIdleLedAnimationInternal(targetId);
        }
        private void StartIdleLedAnimationInternal(byte targetId)
        {
            // No parameter list is built. Null goes in place of the payload array, as it does in
            // the async helper.
            _toy.SendApiCommand(DeviceId.Io, 25, null, targetId);
        }
        public async Task StartIdleLedAnimationAsync()
        {
            byte targetId = 255;
            await StartIdleLedAnimationInternalAsync(targetId);
        }
        public async Task StartIdleLedAnimationAsync(byte targetId)
        {
            await StartIdleLedAnimationInternalAsync(targetId);
        }
        private async Task StartIdleLedAnimationInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(DeviceId.Io, 25, null, targetId);
        }
    }
}
