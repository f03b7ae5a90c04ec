/*
 * Adds one LED command to the matrix toy. Callers set a group of LEDs from a brightness array,
 * either blocking or awaitable, and with or without a target id. The command is built once and
 * given this toy, which implements the response interface. A reply therefore comes back through
 * the explicit method at the end and is republished as a public event.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// BOLT toy: v2 protocol on two processors, with the 8x8 LED matrix.
    /// </summary>
    internal sealed class SytavanBoltToy : SytavanMatrixToy, ISytavanBoltToy, IOnSetAllLedsWith8BitMaskResponse
    {
        /// <summary>
        /// Created once per toy and reused, so all four overloads below share the same command
        /// instance.
        /// </summary>
        private readonly SetAllLedsWith8BitMaskCommand _setAllLedsWith8BitMaskCommand;

        public override ToyTypes ToyType => ToyTypes.SytavanBolt;

        public SytavanBoltToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Runs only after the base constructor has finished. Passing this gives the command
            // the object that implements IOnSetAllLedsWith8BitMaskResponse.
            _setAllLedsWith8BitMaskCommand = new SetAllLedsWith8BitMaskCommand(this);
        }

        public event EventHandler<SetAllLedsWith8BitMaskResponseEventArgs> SetAllLedsWith8BitMaskResponseHandler;
        public void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMask(ledGroup, ledBrightnessValues);
        public void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMask(ledGroup, ledBrightnessValues, targetId);
        public Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMaskAsync(ledGroup, ledBrightnessValues);
        public Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        /// <summary>
        /// The explicit implementation keeps this callback off the class's public members. The ?.
        /// operator reads the event once, so a reply that arrives with no subscribers is dropped.
        /// </summary>
        void IOnSetAllLedsWith8BitMaskResponse.OnSetAllLedsWith8BitMaskResponse(SetAllLedsWith8BitMaskResponseEventArgs args) => SetAllLedsWith8BitMaskResponseHandler?.Invoke(this, args);
    }
}
