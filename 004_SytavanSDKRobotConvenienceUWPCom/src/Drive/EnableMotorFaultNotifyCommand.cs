/*
 * Sends a one-byte command that turns motor fault notification on or off, and turns the toy's
 * reply into an event. The constructor registers the instance for ids 0x16/0x27, which the send
 * methods also use. Overloads pass the caller's target id or 0xFF to a sync or async builder, and
 * each builder encodes the flag the same way.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    internal sealed class EnableMotorFaultNotifyCommand : IEnableMotorFaultNotifyCommand,
        IEnableMotorFaultNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableMotorFaultNotifyCommand(Toy toy)
        {
            _toy = toy;
            // Must match the ids passed in both send calls.
            _toy.RegisterApiResponseHandler(0x16, 0x27, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The event carries only a status from the source byte, and it is delivered only when
            // the toy implements the response interface.
            var eventArgs = new EnableMotorFaultNotifyResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnEnableMotorFaultNotifyResponse)?.OnEnableMotorFaultNotifyResponse(eventArgs);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableMotorFaultNotify(bool isEnabled)
        {
            var targetId = (byte) 0xFF;
            EnableMotorFaultNotifyInternal(isEnabled, targetId);
        }

        public void EnableMotorFaultNotify(bool isEnabled, byte targetId)
        {
            EnableMotorFaultNotifyInternal(isEnabled, targetId);
        }

        private void EnableMotorFaultNotifyInternal(bool isEnabled, byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            // True is sent as 0x01 and false as 0x00; no other value is produced.
            apiCommandCommandData.Add((byte) (isEnabled ? 0x01 : 0x00));

            _toy.SendApiCommand(0x16, 0x27, apiCommandCommandData.ToArray(), targetId);
        }

        public async Task EnableMotorFaultNotifyAsync(bool isEnabled)
        {
            var targetId = (byte) 0xFF;
            await EnableMotorFaultNotifyInternalAsync(isEnabled, targetId);
        }

        public async Task EnableMotorFaultNotifyAsync(bool isEnabled, byte targetId)
        {
            await EnableMotorFaultNotifyInternalAsync(isEnabled, targetId);
        }

        private async Task EnableMotorFaultNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            apiCommandCommandData.Add((byte) (isEnabled ? 0x01 : 0x00));

            await _toy.SendApiCommandAsync(0x16, 0x27, apiCommandCommandData.ToArray(),
                targetId);
        }
    }
}
