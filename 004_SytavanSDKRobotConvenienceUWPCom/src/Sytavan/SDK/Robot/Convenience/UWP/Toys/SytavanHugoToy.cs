/*
 * Extends the mini Hugo toy with charger-state commands and 16-bit-mask LED control. Each feature
 * owns one command object, built in the constructor with this toy as its argument, so the toy's
 * explicit interface methods are the route by which replies and notifications are turned into
 * public events. Each request comes as four forwarding overloads: blocking or Task-returning, and
 * with or without a target id.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Hugo toy: the shared commands, its charger state and its LEDs.
    /// </summary>
    internal sealed class SytavanHugoToy : SytavanMiniHugoToy, ISytavanHugoToy, IOnEnableChargerStateChangedNotifyResponse, IOnChargerStateChangedNotify, IOnGetChargerStateResponse, IOnSetAllLedsWith16BitMaskResponse
    {
        /// <summary>
        /// All four commands are readonly and assigned only in the constructor. Each one lives as
        /// long as this toy.
        /// </summary>
        private readonly EnableChargerStateChangedNotifyCommand _enableChargerStateChangedNotifyCommand;
        private readonly ChargerStateChangedNotifyCommand _chargerStateChangedNotifyCommand;
        private readonly GetChargerStateCommand _getChargerStateCommand;
        private readonly SetAllLedsWith16BitMaskCommand _setAllLedsWith16BitMaskCommand;

        public override ToyTypes ToyType => ToyTypes.SytavanHugo;

        public SytavanHugoToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // The base constructor has already run when these lines execute. Each command receives
            // this toy, which implements the matching IOn... interface listed on the class.
            _enableChargerStateChangedNotifyCommand = new EnableChargerStateChangedNotifyCommand(this);
            _chargerStateChangedNotifyCommand = new ChargerStateChangedNotifyCommand(this);
            _getChargerStateCommand = new GetChargerStateCommand(this);
            _setAllLedsWith16BitMaskCommand = new SetAllLedsWith16BitMaskCommand(this);
        }

        public event EventHandler<EnableChargerStateChangedNotifyResponseEventArgs> EnableChargerStateChangedNotifyResponseHandler;
        /// <summary>
        /// Both flags pass through unchanged. The overload without targetId leaves the choice of
        /// target to the command's own overload.
        /// </summary>
        public void EnableChargerStateChangedNotify(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled);
        public void EnableChargerStateChangedNotify(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled, targetId);
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled);
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled, targetId);
        void IOnEnableChargerStateChangedNotifyResponse.OnEnableChargerStateChangedNotifyResponse(EnableChargerStateChangedNotifyResponseEventArgs args) => EnableChargerStateChangedNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<ChargerStateChangedNotifyEventArgs> ChargerStateChangedNotifyHandler;
        /// <summary>
        /// No request method exists for this notification. The event fires only when this explicit
        /// callback is invoked, and the command built above is given this toy to use as its
        /// listener.
        /// </summary>
        void IOnChargerStateChangedNotify.OnChargerStateChangedNotify(ChargerStateChangedNotifyEventArgs args) => ChargerStateChangedNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;
        /// <summary>
        /// Does not return the charger state. The state arrives later through
        /// GetChargerStateResponseHandler.
        /// </summary>
        public void GetChargerState() => _getChargerStateCommand.GetChargerState();
        public void GetChargerState(byte targetId) => _getChargerStateCommand.GetChargerState(targetId);
        public Task GetChargerStateAsync() => _getChargerStateCommand.GetChargerStateAsync();
        public Task GetChargerStateAsync(byte targetId) => _getChargerStateCommand.GetChargerStateAsync(targetId);
        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args) => GetChargerStateResponseHandler?.Invoke(this, args);

        public event EventHandler<SetAllLedsWith16BitMaskResponseEventArgs> SetAllLedsWith16BitMaskResponseHandler;
        /// <summary>
        /// Unlike the Bolt's byte mask, ledGroup here is a ushort, which gives 16 bit positions
        /// instead of 8. The brightness array is forwarded unchecked, so its length and null
        /// handling depend on the command.
        /// </summary>
        public void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMask(ledGroup, ledBrightnessValues);
        public void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMask(ledGroup, ledBrightnessValues, targetId);
        public Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMaskAsync(ledGroup, ledBrightnessValues);
        public Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        /// <summary>
        /// The sender is always this toy, so subscribers can tell apart several connected Hugos
        /// that share one handler.
        /// </summary>
        void IOnSetAllLedsWith16BitMaskResponse.OnSetAllLedsWith16BitMaskResponse(SetAllLedsWith16BitMaskResponseEventArgs args) => SetAllLedsWith16BitMaskResponseHandler?.Invoke(this, args);
    }
}
