/*
 * Sends a motion-timeout value (SytavanBasic / SetMotionTimeout) to a toy and relays the reply.
 * Construction registers this object as the toy's handler for that command id. HandleApiReponse
 * builds SetMotionTimeoutResponseEventArgs from the source byte and calls the toy when the toy
 * implements IOnSetMotionTimeoutResponse. The public sync and async overloads, each with or
 * without a target, lead into two private methods that encode the timeout as two bytes.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class SetMotionTimeoutCommand
         : ISetMotionTimeoutCommand
        , ISetMotionTimeoutTargetCommand
        , IApiResponseHandler
    {
        #region Constructors
        internal SetMotionTimeoutCommand(Toy toy)
        {
            _toy = toy;
            // Registration is tied to construction, so responses for SetMotionTimeout are routed
            // here only after this object is built.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetMotionTimeout, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetMotionTimeoutResponseEventArgs(new ResponseStatus(source));
            // Toys that do not implement IOnSetMotionTimeoutResponse get no notification of the
            // reply.
            if (_toy is IOnSetMotionTimeoutResponse onSetMotionTimeoutResponse)
            {
                onSetMotionTimeoutResponse.OnSetMotionTimeoutResponse(e);
            }
        }

        /// <summary>
        /// A failure for this command raises no callback on the toy.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetMotionTimeoutCommand Implementation
        public void SetMotionTimeout(ushort timeout)
        {
            // Omitting the target means 0xFF is sent as the target id.
            byte targetId = 0xFF;
            SetMotionTimeoutInternal(timeout, targetId);
        }
        #endregion

        #region ISetMotionTimeoutTargetCommand Implementation
        public void SetMotionTimeout(ushort timeout, byte targetId)
        {
            SetMotionTimeoutInternal(timeout, targetId);
        }
        #endregion

        #region Internal Methods
        private void SetMotionTimeoutInternal(ushort timeout, byte targetId)
        {
            var commandData = new List<byte>();

            // On a little-endian host, reversing the host-order bytes sends the high byte first:
            // timeout 1000 (0x03E8) becomes 0x03, 0xE8. The payload is always exactly two bytes,
            // with 0 sent as 0x00, 0x00.
            var timeoutBytes = BitConverter.GetBytes(timeout);
            Array.Reverse(timeoutBytes);
            commandData.AddRange(timeoutBytes);

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetMotionTimeout, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetMotionTimeoutCommand Implementation
        public async Task SetMotionTimeoutAsync(ushort timeout)
        {
            byte targetId = 0xFF;
            await SetMotionTimeoutInternalAsync(timeout, targetId);
        }
        #endregion

        #region ISetMotionTimeoutTargetCommand Implementation
        public async Task SetMotionTimeoutAsync(ushort timeout, byte targetId)
        {
            await SetMotionTimeoutInternalAsync(timeout, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetMotionTimeoutInternalAsync(ushort timeout, byte targetId)
        {
            var commandData = new List<byte>();

            // This copies the sync encoding, so any change to the byte layout must be made in both
            // builders.
            var timeoutBytes = BitConverter.GetBytes(timeout);
            Array.Reverse(timeoutBytes);
            commandData.AddRange(timeoutBytes);

            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetMotionTimeout, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
