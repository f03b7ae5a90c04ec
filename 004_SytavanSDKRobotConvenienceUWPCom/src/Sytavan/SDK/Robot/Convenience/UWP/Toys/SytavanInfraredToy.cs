/*
 * Adds charger state, north calibration, infrared messaging, robot-to-robot infrared behaviours
 * and ambient light to the v2 toy, for subclasses to inherit. The constructor builds one command
 * object per feature, each given this toy. The toy implements every matching IOn... interface
 * explicitly, and each callback raises a public event with this toy as sender. Requests come as
 * four overloads each, blocking or Task-returning and with or without a target id, and all of them
 * forward their arguments in the same order. Notifications have only an event and a callback, with
 * no request method.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// BOLT, BOLT+ and RVR: the v2 toy plus charger state, compass, infrared messages and ambient light.
    /// </summary>
    internal abstract class SytavanInfraredToy : SytavanV2Toy, ISytavanInfraredToy, IOnEnableChargerStateChangedNotifyResponse, IOnChargerStateChangedNotify, IOnGetChargerStateResponse, IOnMagnetometerCalibrateToNorthResponse, IOnMagnetometerNorthYawNotify, IOnEnableRobotInfraredMessageNotifyResponse, IOnRobotToRobotInfraredMessageReceivedNotify, IOnSendInfraredMessageResponse, IOnGetAmbientLightSensorValueResponse, IOnStartRobotToRobotInfraredBroadcastingResponse, IOnStopRobotToRobotInfraredBroadcastingResponse, IOnStartRobotToRobotInfraredFollowingResponse, IOnStopRobotToRobotInfraredFollowingResponse, IOnStartRobotToRobotInfraredEvadingResponse, IOnStopRobotToRobotInfraredEvadingResponse, IOnListenForRobotToRobotInfraredMessageResponse
    {
        /// <summary>
        /// Each field holds one command for the toy's lifetime. They are readonly, so the set of
        /// supported features is fixed once construction ends.
        /// </summary>
        private readonly EnableChargerStateChangedNotifyCommand _enableChargerStateChangedNotifyCommand;
        private readonly ChargerStateChangedNotifyCommand _chargerStateChangedNotifyCommand;
        private readonly GetChargerStateCommand _getChargerStateCommand;
        private readonly MagnetometerCalibrateToNorthCommand _magnetometerCalibrateToNorthCommand;
        private readonly MagnetometerNorthYawNotifyCommand _magnetometerNorthYawNotifyCommand;
        private readonly EnableRobotInfraredMessageNotifyCommand _enableRobotInfraredMessageNotifyCommand;
        /// <summary>
        /// Like the charger and north-yaw notify commands, this command is used only as a listener.
        /// No public method sends through it.
        /// </summary>
        private readonly RobotToRobotInfraredMessageReceivedNotifyCommand _robotToRobotInfraredMessageReceivedNotifyCommand;
        private readonly SendInfraredMessageCommand _sendInfraredMessageCommand;
        private readonly GetAmbientLightSensorValueCommand _getAmbientLightSensorValueCommand;
        private readonly StartRobotToRobotInfraredBroadcastingCommand _startRobotToRobotInfraredBroadcastingCommand;
        private readonly StopRobotToRobotInfraredBroadcastingCommand _stopRobotToRobotInfraredBroadcastingCommand;
        private readonly StartRobotToRobotInfraredFollowingCommand _startRobotToRobotInfraredFollowingCommand;
        private readonly StopRobotToRobotInfraredFollowingCommand _stopRobotToRobotInfraredFollowingCommand;
        private readonly StartRobotToRobotInfraredEvadingCommand _startRobotToRobotInfraredEvadingCommand;
        private readonly StopRobotToRobotInfraredEvadingCommand _stopRobotToRobotInfraredEvadingCommand;
        private readonly ListenForRobotToRobotInfraredMessageCommand _listenForRobotToRobotInfraredMessageCommand;

        /// <summary>
        /// The constructor is protected because the class is abstract and only derived toys
        /// construct it. hasColorSensor is not stored here; it goes straight to the SytavanV2Toy
        /// constructor, which runs before any command below is created.
        /// </summary>
        protected SytavanInfraredToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString, bool hasColorSensor)
            : base(nativeBridgeAdapter, nativeToy, discoveryString, hasColorSensor)
        {
            // Every command below gets this toy as its argument. That is how each command reaches
            // the explicit IOn... callback it pairs with, so the order of these lines does not
            // affect the wiring.
            _enableChargerStateChangedNotifyCommand = new EnableChargerStateChangedNotifyCommand(this);
            _chargerStateChangedNotifyCommand = new ChargerStateChangedNotifyCommand(this);
            _getChargerStateCommand = new GetChargerStateCommand(this);
            _magnetometerCalibrateToNorthCommand = new MagnetometerCalibrateToNorthCommand(this);
            _magnetometerNorthYawNotifyCommand = new MagnetometerNorthYawNotifyCommand(this);
            _enableRobotInfraredMessageNotifyCommand = new EnableRobotInfraredMessageNotifyCommand(this);
            _robotToRobotInfraredMessageReceivedNotifyCommand = new RobotToRobotInfraredMessageReceivedNotifyCommand(this);
            _sendInfraredMessageCommand = new SendInfraredMessageCommand(this);
            _getAmbientLightSensorValueCommand = new GetAmbientLightSensorValueCommand(this);
            _startRobotToRobotInfraredBroadcastingCommand = new StartRobotToRobotInfraredBroadcastingCommand(this);
            _stopRobotToRobotInfraredBroadcastingCommand = new StopRobotToRobotInfraredBroadcastingCommand(this);
            _startRobotToRobotInfraredFollowingCommand = new StartRobotToRobotInfraredFollowingCommand(this);
            _stopRobotToRobotInfraredFollowingCommand = new StopRobotToRobotInfraredFollowingCommand(this);
            _startRobotToRobotInfraredEvadingCommand = new StartRobotToRobotInfraredEvadingCommand(this);
            _stopRobotToRobotInfraredEvadingCommand = new StopRobotToRobotInfraredEvadingCommand(this);
            // After this line all sixteen fields are set. Calls made through a derived toy's
            // public methods therefore never see a null command.
            _listenForRobotToRobotInfraredMessageCommand = new ListenForRobotToRobotInfraredMessageCommand(this);
        }

        /// <summary>
        /// This event is raised only by the explicit callback in this group. Subscribing after the
        /// request has been sent can miss a reply that has already arrived.
        /// </summary>
        public event EventHandler<EnableChargerStateChangedNotifyResponseEventArgs> EnableChargerStateChangedNotifyResponseHandler;
        /// <summary>
        /// isEnabled is forwarded as is, so true and false use the same path. Sending true twice
        /// just sends the request twice; nothing here tracks the current setting.
        /// </summary>
        public void EnableChargerStateChangedNotify(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled);
        public void EnableChargerStateChangedNotify(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled, targetId);
        /// <summary>
        /// The returned Task comes straight from the command. Whether it completes on sending or on
        /// reply is decided there, and the response still comes through the event either way.
        /// </summary>
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled);
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled, targetId);
        /// <summary>
        /// The ?. operator evaluates EnableChargerStateChangedNotifyResponseHandler once before
        /// invoking it. If the last handler is removed at the same moment, the call either uses the
        /// old list or skips the call; it does not throw NullReferenceException.
        /// </summary>
        void IOnEnableChargerStateChangedNotifyResponse.OnEnableChargerStateChangedNotifyResponse(EnableChargerStateChangedNotifyResponseEventArgs args) => EnableChargerStateChangedNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<ChargerStateChangedNotifyEventArgs> ChargerStateChangedNotifyHandler;
        /// <summary>
        /// This is the only producer of ChargerStateChangedNotifyHandler. A caller normally enables
        /// the notification first with EnableChargerStateChangedNotify(true) for this callback to
        /// have anything to deliver.
        /// </summary>
        void IOnChargerStateChangedNotify.OnChargerStateChangedNotify(ChargerStateChangedNotifyEventArgs args) => ChargerStateChangedNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;
        /// <summary>
        /// The method returns void, so the charger state is read only from
        /// GetChargerStateResponseHandler.
        /// </summary>
        public void GetChargerState() => _getChargerStateCommand.GetChargerState();
        public void GetChargerState(byte targetId) => _getChargerStateCommand.GetChargerState(targetId);
        public Task GetChargerStateAsync() => _getChargerStateCommand.GetChargerStateAsync();
        public Task GetChargerStateAsync(byte targetId) => _getChargerStateCommand.GetChargerStateAsync(targetId);
        /// <summary>
        /// Arguments from the command pass to subscribers unchanged, and the sender is always this
        /// toy.
        /// </summary>
        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args) => GetChargerStateResponseHandler?.Invoke(this, args);

        public event EventHandler<MagnetometerCalibrateToNorthResponseEventArgs> MagnetometerCalibrateToNorthResponseHandler;
        /// <summary>
        /// This takes no parameters besides the optional target. The outcome is reported through
        /// MagnetometerCalibrateToNorthResponseHandler, and any north-yaw value through
        /// MagnetometerNorthYawNotifyHandler.
        /// </summary>
        public void MagnetometerCalibrateToNorth() => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorth();
        public void MagnetometerCalibrateToNorth(byte targetId) => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorth(targetId);
        public Task MagnetometerCalibrateToNorthAsync() => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorthAsync();
        public Task MagnetometerCalibrateToNorthAsync(byte targetId) => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorthAsync(targetId);
        void IOnMagnetometerCalibrateToNorthResponse.OnMagnetometerCalibrateToNorthResponse(MagnetometerCalibrateToNorthResponseEventArgs args) => MagnetometerCalibrateToNorthResponseHandler?.Invoke(this, args);

        public event EventHandler<MagnetometerNorthYawNotifyEventArgs> MagnetometerNorthYawNotifyHandler;
        /// <summary>
        /// This notification has no enable method in this class. Its event fires whenever the
        /// paired command invokes this callback.
        /// </summary>
        void IOnMagnetometerNorthYawNotify.OnMagnetometerNorthYawNotify(MagnetometerNorthYawNotifyEventArgs args) => MagnetometerNorthYawNotifyHandler?.Invoke(this, args);

        public event EventHandler<EnableRobotInfraredMessageNotifyResponseEventArgs> EnableRobotInfraredMessageNotifyResponseHandler;
        /// <summary>
        /// This enables or disables only the received-message notification below. It does not start
        /// listening or broadcasting on its own.
        /// </summary>
        public void EnableRobotInfraredMessageNotify(bool isEnabled) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotify(isEnabled);
        public void EnableRobotInfraredMessageNotify(bool isEnabled, byte targetId) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotify(isEnabled, targetId);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotifyAsync(isEnabled);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled, byte targetId) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotifyAsync(isEnabled, targetId);
        void IOnEnableRobotInfraredMessageNotifyResponse.OnEnableRobotInfraredMessageNotifyResponse(EnableRobotInfraredMessageNotifyResponseEventArgs args) => EnableRobotInfraredMessageNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<RobotToRobotInfraredMessageReceivedNotifyEventArgs> RobotToRobotInfraredMessageReceivedNotifyHandler;
        /// <summary>
        /// Received messages surface here. With notifications off, or with no subscribers, nothing
        /// reaches the application from this toy.
        /// </summary>
        void IOnRobotToRobotInfraredMessageReceivedNotify.OnRobotToRobotInfraredMessageReceivedNotify(RobotToRobotInfraredMessageReceivedNotifyEventArgs args) => RobotToRobotInfraredMessageReceivedNotifyHandler?.Invoke(this, args);

        public event EventHandler<SendInfraredMessageResponseEventArgs> SendInfraredMessageResponseHandler;
        /// <summary>
        /// The four strengths are forwarded in the fixed order front, left, right, rear. A caller
        /// who swaps arguments gets the wrong emitter strengths without any error, because all the
        /// values are bytes.
        /// </summary>
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => _sendInfraredMessageCommand.SendInfraredMessage(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength);
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _sendInfraredMessageCommand.SendInfraredMessage(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, targetId);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => _sendInfraredMessageCommand.SendInfraredMessageAsync(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _sendInfraredMessageCommand.SendInfraredMessageAsync(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, targetId);
        /// <summary>
        /// Reports the result of a send. The message is not delivered back to this toy.
        /// </summary>
        void IOnSendInfraredMessageResponse.OnSendInfraredMessageResponse(SendInfraredMessageResponseEventArgs args) => SendInfraredMessageResponseHandler?.Invoke(this, args);

        public event EventHandler<GetAmbientLightSensorValueResponseEventArgs> GetAmbientLightSensorValueResponseHandler;
        /// <summary>
        /// The sensor value is not returned. It arrives later in
        /// GetAmbientLightSensorValueResponseHandler's event args.
        /// </summary>
        public void GetAmbientLightSensorValue() => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValue();
        public void GetAmbientLightSensorValue(byte targetId) => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValue(targetId);
        public Task GetAmbientLightSensorValueAsync() => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValueAsync();
        public Task GetAmbientLightSensorValueAsync(byte targetId) => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValueAsync(targetId);
        void IOnGetAmbientLightSensorValueResponse.OnGetAmbientLightSensorValueResponse(GetAmbientLightSensorValueResponseEventArgs args) => GetAmbientLightSensorValueResponseHandler?.Invoke(this, args);

        public event EventHandler<StartRobotToRobotInfraredBroadcastingResponseEventArgs> StartRobotToRobotInfraredBroadcastingResponseHandler;
        /// <summary>
        /// farCode comes before nearCode in every overload of this method and of the following and
        /// evading methods. Keeping that order matters, since both are bytes and the compiler
        /// cannot catch a swap.
        /// </summary>
        public void StartRobotToRobotInfraredBroadcasting(byte farCode, byte nearCode) => _startRobotToRobotInfraredBroadcastingCommand.StartRobotToRobotInfraredBroadcasting(farCode, nearCode);
        public void StartRobotToRobotInfraredBroadcasting(byte farCode, byte nearCode, byte targetId) => _startRobotToRobotInfraredBroadcastingCommand.StartRobotToRobotInfraredBroadcasting(farCode, nearCode, targetId);
        public Task StartRobotToRobotInfraredBroadcastingAsync(byte farCode, byte nearCode) => _startRobotToRobotInfraredBroadcastingCommand.StartRobotToRobotInfraredBroadcastingAsync(farCode, nearCode);
        public Task StartRobotToRobotInfraredBroadcastingAsync(byte farCode, byte nearCode, byte targetId) => _startRobotToRobotInfraredBroadcastingCommand.StartRobotToRobotInfraredBroadcastingAsync(farCode, nearCode, targetId);
        void IOnStartRobotToRobotInfraredBroadcastingResponse.OnStartRobotToRobotInfraredBroadcastingResponse(StartRobotToRobotInfraredBroadcastingResponseEventArgs args) => StartRobotToRobotInfraredBroadcastingResponseHandler?.Invoke(this, args);

        public event EventHandler<StopRobotToRobotInfraredBroadcastingResponseEventArgs> StopRobotToRobotInfraredBroadcastingResponseHandler;
        /// <summary>
        /// Takes no codes. It is paired with StartRobotToRobotInfraredBroadcasting, and each reply
        /// has its own event.
        /// </summary>
        public void StopRobotToRobotInfraredBroadcasting() => _stopRobotToRobotInfraredBroadcastingCommand.StopRobotToRobotInfraredBroadcasting();
        public void StopRobotToRobotInfraredBroadcasting(byte targetId) => _stopRobotToRobotInfraredBroadcastingCommand.StopRobotToRobotInfraredBroadcasting(targetId);
        public Task StopRobotToRobotInfraredBroadcastingAsync() => _stopRobotToRobotInfraredBroadcastingCommand.StopRobotToRobotInfraredBroadcastingAsync();
        public Task StopRobotToRobotInfraredBroadcastingAsync(byte targetId) => _stopRobotToRobotInfraredBroadcastingCommand.StopRobotToRobotInfraredBroadcastingAsync(targetId);
        void IOnStopRobotToRobotInfraredBroadcastingResponse.OnStopRobotToRobotInfraredBroadcastingResponse(StopRobotToRobotInfraredBroadcastingResponseEventArgs args) => StopRobotToRobotInfraredBroadcastingResponseHandler?.Invoke(this, args);

        public event EventHandler<StartRobotToRobotInfraredFollowingResponseEventArgs> StartRobotToRobotInfraredFollowingResponseHandler;
        /// <summary>
        /// Same argument pattern as broadcasting. It is forwarded to a separate command, so start
        /// and stop replies for following never mix with broadcasting replies.
        /// </summary>
        public void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode) => _startRobotToRobotInfraredFollowingCommand.StartRobotToRobotInfraredFollowing(farCode, nearCode);
        public void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode, byte targetId) => _startRobotToRobotInfraredFollowingCommand.StartRobotToRobotInfraredFollowing(farCode, nearCode, targetId);
        public Task StartRobotToRobotInfraredFollowingAsync(byte farCode, byte nearCode) => _startRobotToRobotInfraredFollowingCommand.StartRobotToRobotInfraredFollowingAsync(farCode, nearCode);
        public Task StartRobotToRobotInfraredFollowingAsync(byte farCode, byte nearCode, byte targetId) => _startRobotToRobotInfraredFollowingCommand.StartRobotToRobotInfraredFollowingAsync(farCode, nearCode, targetId);
        void IOnStartRobotToRobotInfraredFollowingResponse.OnStartRobotToRobotInfraredFollowingResponse(StartRobotToRobotInfraredFollowingResponseEventArgs args) => StartRobotToRobotInfraredFollowingResponseHandler?.Invoke(this, args);

        public event EventHandler<StopRobotToRobotInfraredFollowingResponseEventArgs> StopRobotToRobotInfraredFollowingResponseHandler;
        /// <summary>
        /// Stops following only; broadcasting and evading each have their own stop method.
        /// </summary>
        public void StopRobotToRobotInfraredFollowing() => _stopRobotToRobotInfraredFollowingCommand.StopRobotToRobotInfraredFollowing();
        public void StopRobotToRobotInfraredFollowing(byte targetId) => _stopRobotToRobotInfraredFollowingCommand.StopRobotToRobotInfraredFollowing(targetId);
        public Task StopRobotToRobotInfraredFollowingAsync() => _stopRobotToRobotInfraredFollowingCommand.StopRobotToRobotInfraredFollowingAsync();
        public Task StopRobotToRobotInfraredFollowingAsync(byte targetId) => _stopRobotToRobotInfraredFollowingCommand.StopRobotToRobotInfraredFollowingAsync(targetId);
        void IOnStopRobotToRobotInfraredFollowingResponse.OnStopRobotToRobotInfraredFollowingResponse(StopRobotToRobotInfraredFollowingResponseEventArgs args) => StopRobotToRobotInfraredFollowingResponseHandler?.Invoke(this, args);

        public event EventHandler<StartRobotToRobotInfraredEvadingResponseEventArgs> StartRobotToRobotInfraredEvadingResponseHandler;
        /// <summary>
        /// farCode and nearCode are forwarded in the same order as for broadcasting and following.
        /// </summary>
        public void StartRobotToRobotInfraredEvading(byte farCode, byte nearCode) => _startRobotToRobotInfraredEvadingCommand.StartRobotToRobotInfraredEvading(farCode, nearCode);
        public void StartRobotToRobotInfraredEvading(byte farCode, byte nearCode, byte targetId) => _startRobotToRobotInfraredEvadingCommand.StartRobotToRobotInfraredEvading(farCode, nearCode, targetId);
        public Task StartRobotToRobotInfraredEvadingAsync(byte farCode, byte nearCode) => _startRobotToRobotInfraredEvadingCommand.StartRobotToRobotInfraredEvadingAsync(farCode, nearCode);
        public Task StartRobotToRobotInfraredEvadingAsync(byte farCode, byte nearCode, byte targetId) => _startRobotToRobotInfraredEvadingCommand.StartRobotToRobotInfraredEvadingAsync(farCode, nearCode, targetId);
        void IOnStartRobotToRobotInfraredEvadingResponse.OnStartRobotToRobotInfraredEvadingResponse(StartRobotToRobotInfraredEvadingResponseEventArgs args) => StartRobotToRobotInfraredEvadingResponseHandler?.Invoke(this, args);

        public event EventHandler<StopRobotToRobotInfraredEvadingResponseEventArgs> StopRobotToRobotInfraredEvadingResponseHandler;
        /// <summary>
        /// This is the stop pair for evading. Its reply raises
        /// StopRobotToRobotInfraredEvadingResponseHandler.
        /// </summary>
        public void StopRobotToRobotInfraredEvading() => _stopRobotToRobotInfraredEvadingCommand.StopRobotToRobotInfraredEvading();
        public void StopRobotToRobotInfraredEvading(byte targetId) => _stopRobotToRobotInfraredEvadingCommand.StopRobotToRobotInfraredEvading(targetId);
        public Task StopRobotToRobotInfraredEvadingAsync() => _stopRobotToRobotInfraredEvadingCommand.StopRobotToRobotInfraredEvadingAsync();
        public Task StopRobotToRobotInfraredEvadingAsync(byte targetId) => _stopRobotToRobotInfraredEvadingCommand.StopRobotToRobotInfraredEvadingAsync(targetId);
        void IOnStopRobotToRobotInfraredEvadingResponse.OnStopRobotToRobotInfraredEvadingResponse(StopRobotToRobotInfraredEvadingResponseEventArgs args) => StopRobotToRobotInfraredEvadingResponseHandler?.Invoke(this, args);

        public event EventHandler<ListenForRobotToRobotInfraredMessageResponseEventArgs> ListenForRobotToRobotInfraredMessageResponseHandler;
        /// <summary>
        /// listenDuration is a uint passed through unconverted. Its units and its range checks
        /// belong to the command.
        /// </summary>
        public void ListenForRobotToRobotInfraredMessage(byte infraredCode, uint listenDuration) => _listenForRobotToRobotInfraredMessageCommand.ListenForRobotToRobotInfraredMessage(infraredCode, listenDuration);
        public void ListenForRobotToRobotInfraredMessage(byte infraredCode, uint listenDuration, byte targetId) => _listenForRobotToRobotInfraredMessageCommand.ListenForRobotToRobotInfraredMessage(infraredCode, listenDuration, targetId);
        public Task ListenForRobotToRobotInfraredMessageAsync(byte infraredCode, uint listenDuration) => _listenForRobotToRobotInfraredMessageCommand.ListenForRobotToRobotInfraredMessageAsync(infraredCode, listenDuration);
        public Task ListenForRobotToRobotInfraredMessageAsync(byte infraredCode, uint listenDuration, byte targetId) => _listenForRobotToRobotInfraredMessageCommand.ListenForRobotToRobotInfraredMessageAsync(infraredCode, listenDuration, targetId);
        /// <summary>
        /// The last callback follows the same pattern as the others: it is explicit, raises the
        /// event with this toy as sender, and does nothing when no handler is attached.
        /// </summary>
        void IOnListenForRobotToRobotInfraredMessageResponse.OnListenForRobotToRobotInfraredMessageResponse(ListenForRobotToRobotInfraredMessageResponseEventArgs args) => ListenForRobotToRobotInfraredMessageResponseHandler?.Invoke(this, args);
    }
}
