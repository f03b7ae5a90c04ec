/*
 * Adds battery state notification and a byte-masked LED call to SytavanMiniHugoToy, and reports
 * its ToyType as SytavanMini. The constructor runs after the Mini/Hugo base has built its own
 * commands and creates three more, each given this toy. Each operation forwards unchanged to its
 * command, and replies come back through explicit interface implementations that raise the
 * matching public event. The battery state change has only an event, paired by name with
 * EnableBatteryStateChangedNotify.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Mini toy: the shared commands and its body LEDs.
    /// </summary>
    internal sealed class SytavanMiniToy : SytavanMiniHugoToy, ISytavanMiniToy, IOnEnableBatteryStateChangedNotifyResponse, IOnBatteryStateChangedNotify, IOnSetAllLedsWith8BitMaskResponse
    {
        private readonly EnableBatteryStateChangedNotifyCommand _enableBatteryStateChangedNotifyCommand;
        private readonly BatteryStateChangedNotifyCommand _batteryStateChangedNotifyCommand;
        private readonly SetAllLedsWith8BitMaskCommand _setAllLedsWith8BitMaskCommand;

        /// <summary>
        /// Fixed per class: every instance reports SytavanMini, whatever discovery string it was
        /// created from.
        /// </summary>
        public override ToyTypes ToyType => ToyTypes.SytavanMini;

        /// <summary>
        /// Public in a sealed class, so this is where a Mini toy is actually created. The three
        /// arguments pass unchanged through SytavanMiniHugoToy, which adds the base's last
        /// argument.
        /// </summary>
        public SytavanMiniToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
            // Built after the base constructors have finished, so model number and chassis id
            // commands already exist. Each command here receives this toy, which implements the
            // matching response interface.
            _enableBatteryStateChangedNotifyCommand = new EnableBatteryStateChangedNotifyCommand(this);
            _batteryStateChangedNotifyCommand = new BatteryStateChangedNotifyCommand(this);
            _setAllLedsWith8BitMaskCommand = new SetAllLedsWith8BitMaskCommand(this);
        }

        public event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;
        /// <summary>
        /// The reply to the enable request comes on EnableBatteryStateChangedNotifyResponseHandler,
        /// while battery notifies arrive separately on BatteryStateChangedNotifyHandler.
        /// </summary>
        public void EnableBatteryStateChangedNotify(bool isEnabled) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled);
        public void EnableBatteryStateChangedNotify(bool isEnabled, byte targetId) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled, targetId);
        public Task EnableBatteryStateChangedNotifyAsync(bool isEnabled) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled);
        public Task EnableBatteryStateChangedNotifyAsync(bool isEnabled, byte targetId) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled, targetId);
        void IOnEnableBatteryStateChangedNotifyResponse.OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args) => EnableBatteryStateChangedNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// No method sends this notify; it is raised only from the IOnBatteryStateChangedNotify
        /// callback, and dropped when no handler is attached.
        /// </summary>
        public event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;
        void IOnBatteryStateChangedNotify.OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args) => BatteryStateChangedNotifyHandler?.Invoke(this, args);

        public event EventHandler<SetAllLedsWith8BitMaskResponseEventArgs> SetAllLedsWith8BitMaskResponseHandler;
        /// <summary>
        /// ledGroup here is a single byte mask, narrower than the uint mask in the RVR's 32-bit
        /// variant. ledBrightnessValues is forwarded as given, null included, with no comparison
        /// against the mask.
        /// </summary>
        public void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMask(ledGroup, ledBrightnessValues);
        public void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMask(ledGroup, ledBrightnessValues, targetId);
        public Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMaskAsync(ledGroup, ledBrightnessValues);
        public Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        /// <summary>
        /// Raises the LED response with this toy as sender.
        /// </summary>
        void IOnSetAllLedsWith8BitMaskResponse.OnSetAllLedsWith8BitMaskResponse(SetAllLedsWith8BitMaskResponseEventArgs args) => SetAllLedsWith8BitMaskResponseHandler?.Invoke(this, args);
    }
}
