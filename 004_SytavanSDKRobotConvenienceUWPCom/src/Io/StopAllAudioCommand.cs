/*
 * Stops all audio by sending Io command 10 with no parameters, and passes the device's reply to
 * the toy. The constructor registers the instance for that command's replies. Overloads without a
 * targetId pass 255, and the sync and async pairs each reach a private helper that makes the call.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class StopAllAudioCommand : IStopAllAudioCommand,IStopAllAudioTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal StopAllAudioCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 10, this);
        }

        /// <summary>
        /// Only source is used, and the toy must implement IOnStopAllAudioResponse to receive the
        /// event.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            StopAllAudioResponseEventArgs args = new StopAllAudioResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnStopAllAudioResponse handler)
                handler.OnStopAllAudioResponse(args);
        }

        /// <summary>
        /// Empty, so failures raise nothing.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void StopAllAudio()
        {
            byte targetId = 255;
            StopAllAudioInternal(targetId);
        }
        public void StopAllAudio(byte targetId)
        {
            StopAllAudioInternal(targetId);
        }
        private void StopAllAudioInternal(byte targetId)
        {
            // No parameter array is built. Null is passed for the payload, as in the async helper.
            _toy.SendApiCommand(DeviceId.Io, 10, null, targetId);
        }
        public async Task StopAllAudioAsync()
        {
            byte targetId = 255;
            await StopAllAudioInternalAsync(targetId);
        }
        public async Task StopAllAudioAsync(byte targetId)
        {
            await StopAllAudioInternalAsync(targetId);
        }
        private async Task StopAllAudioInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(DeviceId.Io, 10, null, targetId);
        }
    }
}
