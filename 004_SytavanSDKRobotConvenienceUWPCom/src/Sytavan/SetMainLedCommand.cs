/*
 * Sends a main LED colour command (SytavanBasic / SetMainLed) to a toy and passes the toy's reply
 * back to it. The constructor registers this object as the toy's handler for that command id.
 * HandleApiReponse turns the source byte into a ResponseStatus and forwards it to the toy only if
 * the toy implements IOnSetMainLedResponse. The sync and async overloads, each with an optional
 * target, lead into two private builders that produce the same three-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class SetMainLedCommand
         : ISetMainLedCommand
         , ISetMainLedTargetCommand
         , IApiResponseHandler
    {
        #region Constructors
        internal SetMainLedCommand(Toy toy)
        {
            _toy = toy;
            // Until this runs, replies to SetMainLed have no handler on this object.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetMainLed, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetMainLedResponseEventArgs(new ResponseStatus(source));
            // A toy lacking IOnSetMainLedResponse receives nothing, and the response is dropped.
            if (_toy is IOnSetMainLedResponse onSetMainLedResponse)
            {
                onSetMainLedResponse.OnSetMainLedResponse(e);
            }
        }

        /// <summary>
        /// Failures for the LED command are not reported to the toy from here.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetMainLedCommand Implementation
        public void SetMainLed(byte red, byte green, byte blue)
        {
            // When no target is given, 0xFF is passed as the target id. The targeted overload
            // passes the caller's byte through unchanged.
            byte targetId = 0xFF;
            SetMainLedInternal(red, green, blue, targetId);
        }
        #endregion

        #region ISetMainLedTargetCommand Implementation
        public void SetMainLed(byte red, byte green, byte blue, byte targetId)
        {
            SetMainLedInternal(red, green, blue, targetId);
        }
        #endregion

        #region Internal Methods
        private void SetMainLedInternal(byte red, byte green, byte blue, byte targetId)
        {
            var commandData = new List<byte>();

            // The payload is red, green, blue, one byte each in that order, so (255, 128, 0) is
            // sent as 0xFF, 0x80, 0x00. No scaling or range check is applied.
            commandData.Add(red);
            commandData.Add(green);
            commandData.Add(blue);

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetMainLed, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetMainLedCommand Implementation
        public async Task SetMainLedAsync(byte red, byte green, byte blue)
        {
            byte targetId = 0xFF;
            await SetMainLedInternalAsync(red, green, blue, targetId);
        }
        #endregion

        #region ISetMainLedTargetCommand Implementation
        public async Task SetMainLedAsync(byte red, byte green, byte blue, byte targetId)
        {
            await SetMainLedInternalAsync(red, green, blue, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetMainLedInternalAsync(byte red, byte green, byte blue, byte targetId)
        {
            var commandData = new List<byte>();

            commandData.Add(red);
            commandData.Add(green);
            commandData.Add(blue);

            // Awaiting covers only the send; the toy's reply comes back through HandleApiReponse.
            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetMainLed, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
