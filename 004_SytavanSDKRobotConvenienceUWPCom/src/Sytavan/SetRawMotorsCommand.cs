/*
 * Sends raw left and right motor settings (SytavanBasic / SetRawMotorValues) to a toy and relays
 * the toy's reply. The constructor registers this object as the toy's handler for that command id.
 * HandleApiReponse wraps the source byte in a ResponseStatus and hands
 * SetRawMotorsResponseEventArgs to the toy when the toy implements IOnSetRawMotorsResponse. The
 * sync and async overloads, each with an optional target, lead into two private builders that
 * produce the same four-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class SetRawMotorsCommand
         : ISetRawMotorsCommand
         , ISetRawMotorsTargetCommand
         , IApiResponseHandler
    {
        #region Constructors
        internal SetRawMotorsCommand(Toy toy)
        {
            _toy = toy;
            // Only after this call does the toy route SetRawMotorValues replies to this object.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetRawMotorValues, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetRawMotorsResponseEventArgs(new ResponseStatus(source));
            // A toy that does not implement IOnSetRawMotorsResponse is not told about the reply.
            if (_toy is IOnSetRawMotorsResponse onSetRawMotorsResponse)
            {
                onSetRawMotorsResponse.OnSetRawMotorsResponse(e);
            }
        }

        /// <summary>
        /// Failures of the motor command raise no callback on the toy.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetRawMotorsCommand Implementation
        public void SetRawMotors(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
        {
            // When the caller gives no target, 0xFF is used as the target id.
            byte targetId = 0xFF;
            SetRawMotorsInternal(leftMode, leftSpeed, rightMode, rightSpeed, targetId);
        }
        #endregion

        #region ISetRawMotorsTargetCommand Implementation
        public void SetRawMotors(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed, byte targetId)
        {
            SetRawMotorsInternal(leftMode, leftSpeed, rightMode, rightSpeed, targetId);
        }
        #endregion

        #region Internal Methods
        private void SetRawMotorsInternal(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed, byte targetId)
        {
            var commandData = new List<byte>();

            // The payload is left mode, left speed, right mode, right speed, one byte each in that
            // order. For example, left mode value 1 at speed 200 with right mode value 2 at speed
            // 50 is sent as 0x01, 0xC8, 0x02, 0x32. Each mode is sent as its enum value cast to a
            // byte, and speeds are passed through unscaled.
            commandData.Add((byte)leftMode);
            commandData.Add(leftSpeed);
            commandData.Add((byte)rightMode);
            commandData.Add(rightSpeed);

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetRawMotorValues, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetRawMotorsCommand Implementation
        public async Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed)
        {
            byte targetId = 0xFF;
            await SetRawMotorsInternalAsync(leftMode, leftSpeed, rightMode, rightSpeed, targetId);
        }
        #endregion

        #region ISetRawMotorsTargetCommand Implementation
        public async Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed, byte targetId)
        {
            await SetRawMotorsInternalAsync(leftMode, leftSpeed, rightMode, rightSpeed, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetRawMotorsInternalAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed, byte targetId)
        {
            var commandData = new List<byte>();

            // The async path repeats this layout exactly; reordering the bytes in only one builder
            // would make the sync and async calls disagree.
            commandData.Add((byte)leftMode);
            commandData.Add(leftSpeed);
            commandData.Add((byte)rightMode);
            commandData.Add(rightSpeed);

            // The task finishes with the send, not with the toy's reply.
            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetRawMotorValues, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
