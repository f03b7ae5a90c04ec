/*
 * Sends a heading command (SytavanBasic / SetRotationYawAngle) to a toy and passes the toy's
 * acknowledgement back to it. The constructor registers this object with the toy as the handler
 * for that command id, so replies arrive in HandleApiReponse. That method wraps the source byte in
 * a ResponseStatus and calls OnSetHeadingResponse when the toy implements IOnSetHeadingResponse.
 * The four public overloads (sync and async, each with or without a target) lead into two private
 * builders that encode the heading in the same way.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// The plain and targeted interfaces share one implementation; the plain overloads differ only
    /// in supplying 0xFF as the target id.
    /// </summary>
    internal sealed class SetHeadingCommand
         : ISetHeadingCommand
         , ISetHeadingTargetCommand
         , IApiResponseHandler
    {
        #region Constructors
        internal SetHeadingCommand(Toy toy)
        {
            _toy = toy;
            // Registration happens during construction, so replies for this command id reach this
            // object once it exists.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetRotationYawAngle, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetHeadingResponseEventArgs(new ResponseStatus(source));
            // If the toy does not implement IOnSetHeadingResponse, the event args are built and
            // then discarded.
            if (_toy is IOnSetHeadingResponse onSetHeadingResponse)
            {
                onSetHeadingResponse.OnSetHeadingResponse(e);
            }
        }

        /// <summary>
        /// A failed heading command raises no callback on the toy.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetHeadingCommand Implementation
        public void SetHeading(ushort heading)
        {
            byte targetId = 0xFF;
            SetHeadingInternal(heading, targetId);
        }
        #endregion

        #region ISetHeadingTargetCommand Implementation
        public void SetHeading(ushort heading, byte targetId)
        {
            SetHeadingInternal(heading, targetId);
        }
        #endregion

        #region Internal Methods
        private void SetHeadingInternal(ushort heading, byte targetId)
        {
            var commandData = new List<byte>();

            // BitConverter yields host byte order. On a little-endian host the reversal puts the
            // high byte first, so heading 270 (0x010E) is sent as 0x01, 0x0E.
            var headingBytes = BitConverter.GetBytes(heading);
            Array.Reverse(headingBytes);
            commandData.AddRange(headingBytes);

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetRotationYawAngle, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetHeadingCommand Implementation
        public async Task SetHeadingAsync(ushort heading)
        {
            byte targetId = 0xFF;
            await SetHeadingInternalAsync(heading, targetId);
        }
        #endregion

        #region ISetHeadingTargetCommand Implementation
        public async Task SetHeadingAsync(ushort heading, byte targetId)
        {
            await SetHeadingInternalAsync(heading, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetHeadingInternalAsync(ushort heading, byte targetId)
        {
            var commandData = new List<byte>();

            var headingBytes = BitConverter.GetBytes(heading);
            Array.Reverse(headingBytes);
            commandData.AddRange(headingBytes);

            // The task completes when the toy's async send completes. The acknowledgement still
            // arrives separately through HandleApiReponse.
            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetRotationYawAngle, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
