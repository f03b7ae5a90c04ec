/*
 * The constructor builds one command object per R2 capability, hands each of them this toy, and
 * keeps them in readonly fields for the toy's lifetime. Each public method is a one-line
 * pass-through to its command object, in four shapes: blocking or Task-returning, and with or
 * without an explicit targetId. Replies come back the other way, through the explicit IOn...
 * interface implementations, which re-raise each payload as a public event whose sender is the
 * concrete R2D2Toy or R2Q5Toy. Four notifications have events here but no sending method. The
 * class holds no state of its own beyond these fields and the event subscriptions.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// R2-D2 and R2-Q5 toys: the common v2 commands plus animations, head, legs and audio.
    /// </summary>
    internal abstract class R2Toy : SytavanV2Toy, IOnGetSecondaryMainAppVersionResponse, IOnGetSecondaryMainAppVersionNotify, IOnEnableBatteryStateChangedNotifyResponse, IOnBatteryStateChangedNotify, IOnPlayAnimationResponse, IOnPlayAnimationCompleteNotify, IOnStopAnimationResponse, IOnPerformLegActionResponse, IOnSetHeadPositionResponse, IOnGetHeadPositionResponse, IOnSetLegPositionResponse, IOnGetLegPositionResponse, IOnGetLegActionResponse, IOnEnableLegActionNotifyResponse, IOnLegActionCompleteNotify, IOnEnableIdleAnimationsResponse, IOnEnableTrophyModeResponse, IOnGetTrophyModeEnabledResponse, IOnSetAllLedsWith16BitMaskResponse, IOnPlayAudioFile, IOnSetAudioVolumeResponse, IOnStopAllAudioResponse, IOnGetAudioVolumeResponse
    {
        /// <summary>
        /// There is one command object per capability. Each is created once in the constructor and
        /// never replaced, because every field is readonly.
        /// </summary>
        private readonly GetSecondaryMainAppVersionCommand _getSecondaryMainAppVersionCommand;
        /// <summary>
        /// This command object pairs with GetSecondaryMainAppVersionNotifyHandler. No public method
        /// in this class calls it, and the same holds for the battery, animation-complete and
        /// leg-action-complete notify commands below.
        /// </summary>
        private readonly GetSecondaryMainAppVersionNotifyCommand _getSecondaryMainAppVersionNotifyCommand;
        private readonly EnableBatteryStateChangedNotifyCommand _enableBatteryStateChangedNotifyCommand;
        private readonly BatteryStateChangedNotifyCommand _batteryStateChangedNotifyCommand;
        private readonly PlayAnimationCommand _playAnimationCommand;
        private readonly PlayAnimationCompleteNotifyCommand _playAnimationCompleteNotifyCommand;
        private readonly StopAnimationCommand _stopAnimationCommand;
        private readonly PerformLegActionCommand _performLegActionCommand;
        private readonly SetHeadPositionCommand _setHeadPositionCommand;
        private readonly GetHeadPositionCommand _getHeadPositionCommand;
        private readonly SetLegPositionCommand _setLegPositionCommand;
        private readonly GetLegPositionCommand _getLegPositionCommand;
        private readonly GetLegActionCommand _getLegActionCommand;
        private readonly EnableLegActionNotifyCommand _enableLegActionNotifyCommand;
        private readonly LegActionCompleteNotifyCommand _legActionCompleteNotifyCommand;
        private readonly EnableIdleAnimationsCommand _enableIdleAnimationsCommand;
        private readonly EnableTrophyModeCommand _enableTrophyModeCommand;
        private readonly GetTrophyModeEnabledCommand _getTrophyModeEnabledCommand;
        /// <summary>
        /// R2 toys carry the 16-bit mask form, as ISytavanHugoToy does, while ISytavanBoltToy and
        /// ISytavanMiniToy use the 8-bit form and BOLT+ and RVR use the 32-bit form.
        /// </summary>
        private readonly SetAllLedsWith16BitMaskCommand _setAllLedsWith16BitMaskCommand;
        private readonly PlayAudioFileCommand _playAudioFileCommand;
        private readonly SetAudioVolumeCommand _setAudioVolumeCommand;
        private readonly StopAllAudioCommand _stopAllAudioCommand;
        private readonly GetAudioVolumeCommand _getAudioVolumeCommand;

        /// <summary>
        /// Both R2 toys reach SytavanV2Toy only through this constructor, so both pass false as its
        /// fourth argument. The constructor makes no null check on nativeBridgeAdapter or
        /// discoveryString; they go to the base as given.
        /// </summary>
        protected R2Toy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString, false)
        {
            // The fields are assigned only after base(...) returns, so they are null until
            // construction finishes, and the pass-through methods depend on them being set. Each
            // command object is given this same instance.
            _getSecondaryMainAppVersionCommand = new GetSecondaryMainAppVersionCommand(this);
            _getSecondaryMainAppVersionNotifyCommand = new GetSecondaryMainAppVersionNotifyCommand(this);
            _enableBatteryStateChangedNotifyCommand = new EnableBatteryStateChangedNotifyCommand(this);
            _batteryStateChangedNotifyCommand = new BatteryStateChangedNotifyCommand(this);
            _playAnimationCommand = new PlayAnimationCommand(this);
            _playAnimationCompleteNotifyCommand = new PlayAnimationCompleteNotifyCommand(this);
            _stopAnimationCommand = new StopAnimationCommand(this);
            _performLegActionCommand = new PerformLegActionCommand(this);
            _setHeadPositionCommand = new SetHeadPositionCommand(this);
            _getHeadPositionCommand = new GetHeadPositionCommand(this);
            _setLegPositionCommand = new SetLegPositionCommand(this);
            _getLegPositionCommand = new GetLegPositionCommand(this);
            _getLegActionCommand = new GetLegActionCommand(this);
            _enableLegActionNotifyCommand = new EnableLegActionNotifyCommand(this);
            _legActionCompleteNotifyCommand = new LegActionCompleteNotifyCommand(this);
            _enableIdleAnimationsCommand = new EnableIdleAnimationsCommand(this);
            _enableTrophyModeCommand = new EnableTrophyModeCommand(this);
            _getTrophyModeEnabledCommand = new GetTrophyModeEnabledCommand(this);
            _setAllLedsWith16BitMaskCommand = new SetAllLedsWith16BitMaskCommand(this);
            _playAudioFileCommand = new PlayAudioFileCommand(this);
            _setAudioVolumeCommand = new SetAudioVolumeCommand(this);
            _stopAllAudioCommand = new StopAllAudioCommand(this);
            _getAudioVolumeCommand = new GetAudioVolumeCommand(this);
        }

        /// <summary>
        /// This event is raised when a GetSecondaryMainAppVersion reply comes in. The sender is
        /// this toy, so a handler shared by both R2 models can read ToyType to tell them apart.
        /// </summary>
        public event EventHandler<GetSecondaryMainAppVersionResponseEventArgs> GetSecondaryMainAppVersionResponseHandler;
        /// <summary>
        /// The overload without targetId leaves addressing to the command object, while the byte
        /// overload names a target from 0 to 255. The method returns void, so the version reaches
        /// the caller only through the event above.
        /// </summary>
        public void GetSecondaryMainAppVersion() => _getSecondaryMainAppVersionCommand.GetSecondaryMainAppVersion();
        public void GetSecondaryMainAppVersion(byte targetId) => _getSecondaryMainAppVersionCommand.GetSecondaryMainAppVersion(targetId);
        /// <summary>
        /// The Async forms return the command object's Task as is, without awaiting or wrapping it,
        /// so any exception the Task holds reaches the caller at its own await.
        /// </summary>
        public Task GetSecondaryMainAppVersionAsync() => _getSecondaryMainAppVersionCommand.GetSecondaryMainAppVersionAsync();
        public Task GetSecondaryMainAppVersionAsync(byte targetId) => _getSecondaryMainAppVersionCommand.GetSecondaryMainAppVersionAsync(targetId);
        /// <summary>
        /// This explicit implementation can be called only through
        /// IOnGetSecondaryMainAppVersionResponse. ?.Invoke reads the delegate once, so with no
        /// subscriber the reply is dropped, and a concurrent unsubscribe cannot cause a null
        /// reference. Handlers run synchronously on the thread that makes this call.
        /// </summary>
        void IOnGetSecondaryMainAppVersionResponse.OnGetSecondaryMainAppVersionResponse(GetSecondaryMainAppVersionResponseEventArgs args) => GetSecondaryMainAppVersionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This event is notification-only: the class has no method that sends it and only forwards
        /// what arrives through the interface below.
        /// </summary>
        public event EventHandler<GetSecondaryMainAppVersionNotifyEventArgs> GetSecondaryMainAppVersionNotifyHandler;
        void IOnGetSecondaryMainAppVersionNotify.OnGetSecondaryMainAppVersionNotify(GetSecondaryMainAppVersionNotifyEventArgs args) => GetSecondaryMainAppVersionNotifyHandler?.Invoke(this, args);

        /// <summary>
        /// This is the reply to EnableBatteryStateChangedNotify. It is a separate event from
        /// BatteryStateChangedNotifyHandler further down, so a subscriber to one does not see the
        /// other.
        /// </summary>
        public event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;
        /// <summary>
        /// isEnabled goes through unchanged, so turning the notifications off is the same call with
        /// false.
        /// </summary>
        public void EnableBatteryStateChangedNotify(bool isEnabled) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled);
        public void EnableBatteryStateChangedNotify(bool isEnabled, byte targetId) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotify(isEnabled, targetId);
        public Task EnableBatteryStateChangedNotifyAsync(bool isEnabled) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled);
        public Task EnableBatteryStateChangedNotifyAsync(bool isEnabled, byte targetId) => _enableBatteryStateChangedNotifyCommand.EnableBatteryStateChangedNotifyAsync(isEnabled, targetId);
        /// <summary>
        /// The reply is dropped when no handler is attached, exactly as with every other event in
        /// this class.
        /// </summary>
        void IOnEnableBatteryStateChangedNotifyResponse.OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args) => EnableBatteryStateChangedNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This event is fed only through IOnBatteryStateChangedNotify. Subscribing to it sends
        /// nothing to the toy.
        /// </summary>
        public event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;
        void IOnBatteryStateChangedNotify.OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args) => BatteryStateChangedNotifyHandler?.Invoke(this, args);

        /// <summary>
        /// This event carries the reply to PlayAnimation, not the end of the animation, which has
        /// its own event below.
        /// </summary>
        public event EventHandler<PlayAnimationResponseEventArgs> PlayAnimationResponseHandler;
        /// <summary>
        /// animationIndex is a ushort, so it ranges from 0 to 65535. This class does not check it
        /// against any set of animations before forwarding it.
        /// </summary>
        public void PlayAnimation(ushort animationIndex) => _playAnimationCommand.PlayAnimation(animationIndex);
        public void PlayAnimation(ushort animationIndex, byte targetId) => _playAnimationCommand.PlayAnimation(animationIndex, targetId);
        public Task PlayAnimationAsync(ushort animationIndex) => _playAnimationCommand.PlayAnimationAsync(animationIndex);
        public Task PlayAnimationAsync(ushort animationIndex, byte targetId) => _playAnimationCommand.PlayAnimationAsync(animationIndex, targetId);
        void IOnPlayAnimationResponse.OnPlayAnimationResponse(PlayAnimationResponseEventArgs args) => PlayAnimationResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This event is separate from PlayAnimationResponseHandler, so a caller that needs both
        /// the reply and the completion must subscribe to both. There is no sending method for it
        /// here.
        /// </summary>
        public event EventHandler<PlayAnimationCompleteNotifyEventArgs> PlayAnimationCompleteNotifyHandler;
        void IOnPlayAnimationCompleteNotify.OnPlayAnimationCompleteNotify(PlayAnimationCompleteNotifyEventArgs args) => PlayAnimationCompleteNotifyHandler?.Invoke(this, args);

        /// <summary>
        /// StopAnimation takes no argument apart from the optional targetId.
        /// </summary>
        public event EventHandler<StopAnimationResponseEventArgs> StopAnimationResponseHandler;
        public void StopAnimation() => _stopAnimationCommand.StopAnimation();
        public void StopAnimation(byte targetId) => _stopAnimationCommand.StopAnimation(targetId);
        public Task StopAnimationAsync() => _stopAnimationCommand.StopAnimationAsync();
        public Task StopAnimationAsync(byte targetId) => _stopAnimationCommand.StopAnimationAsync(targetId);
        void IOnStopAnimationResponse.OnStopAnimationResponse(StopAnimationResponseEventArgs args) => StopAnimationResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This is the reply to PerformLegAction. No completion arrives here; that comes through
        /// LegActionCompleteNotifyHandler further down.
        /// </summary>
        public event EventHandler<PerformLegActionResponseEventArgs> PerformLegActionResponseHandler;
        /// <summary>
        /// actionId is an R2LegActions value. C# lets any integer of the enum's underlying type be
        /// cast to it, and this class passes such values on without checking that they are named
        /// members.
        /// </summary>
        public void PerformLegAction(R2LegActions actionId) => _performLegActionCommand.PerformLegAction(actionId);
        public void PerformLegAction(R2LegActions actionId, byte targetId) => _performLegActionCommand.PerformLegAction(actionId, targetId);
        public Task PerformLegActionAsync(R2LegActions actionId) => _performLegActionCommand.PerformLegActionAsync(actionId);
        public Task PerformLegActionAsync(R2LegActions actionId, byte targetId) => _performLegActionCommand.PerformLegActionAsync(actionId, targetId);
        void IOnPerformLegActionResponse.OnPerformLegActionResponse(PerformLegActionResponseEventArgs args) => PerformLegActionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// A value written with SetHeadPosition can be read back with GetHeadPosition, whose reply
        /// arrives on GetHeadPositionResponseHandler.
        /// </summary>
        public event EventHandler<SetHeadPositionResponseEventArgs> SetHeadPositionResponseHandler;
        /// <summary>
        /// headPosition is a float forwarded unchanged, so NaN, infinities and out-of-range numbers
        /// are not filtered here.
        /// </summary>
        public void SetHeadPosition(float headPosition) => _setHeadPositionCommand.SetHeadPosition(headPosition);
        public void SetHeadPosition(float headPosition, byte targetId) => _setHeadPositionCommand.SetHeadPosition(headPosition, targetId);
        public Task SetHeadPositionAsync(float headPosition) => _setHeadPositionCommand.SetHeadPositionAsync(headPosition);
        public Task SetHeadPositionAsync(float headPosition, byte targetId) => _setHeadPositionCommand.SetHeadPositionAsync(headPosition, targetId);
        void IOnSetHeadPositionResponse.OnSetHeadPositionResponse(SetHeadPositionResponseEventArgs args) => SetHeadPositionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// The head position is reported only through this event; the GetHeadPosition methods
        /// themselves return nothing or a bare Task.
        /// </summary>
        public event EventHandler<GetHeadPositionResponseEventArgs> GetHeadPositionResponseHandler;
        public void GetHeadPosition() => _getHeadPositionCommand.GetHeadPosition();
        public void GetHeadPosition(byte targetId) => _getHeadPositionCommand.GetHeadPosition(targetId);
        public Task GetHeadPositionAsync() => _getHeadPositionCommand.GetHeadPositionAsync();
        public Task GetHeadPositionAsync(byte targetId) => _getHeadPositionCommand.GetHeadPositionAsync(targetId);
        void IOnGetHeadPositionResponse.OnGetHeadPositionResponse(GetHeadPositionResponseEventArgs args) => GetHeadPositionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This event pairs with GetLegPositionResponseHandler in the same way the head events pair
        /// with each other.
        /// </summary>
        public event EventHandler<SetLegPositionResponseEventArgs> SetLegPositionResponseHandler;
        /// <summary>
        /// legPosition is a float and is passed on as is, with no clamping or validation in this
        /// class.
        /// </summary>
        public void SetLegPosition(float legPosition) => _setLegPositionCommand.SetLegPosition(legPosition);
        public void SetLegPosition(float legPosition, byte targetId) => _setLegPositionCommand.SetLegPosition(legPosition, targetId);
        public Task SetLegPositionAsync(float legPosition) => _setLegPositionCommand.SetLegPositionAsync(legPosition);
        public Task SetLegPositionAsync(float legPosition, byte targetId) => _setLegPositionCommand.SetLegPositionAsync(legPosition, targetId);
        void IOnSetLegPositionResponse.OnSetLegPositionResponse(SetLegPositionResponseEventArgs args) => SetLegPositionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// The leg position value arrives only in the event args, not as a return value.
        /// </summary>
        public event EventHandler<GetLegPositionResponseEventArgs> GetLegPositionResponseHandler;
        public void GetLegPosition() => _getLegPositionCommand.GetLegPosition();
        public void GetLegPosition(byte targetId) => _getLegPositionCommand.GetLegPosition(targetId);
        public Task GetLegPositionAsync() => _getLegPositionCommand.GetLegPositionAsync();
        public Task GetLegPositionAsync(byte targetId) => _getLegPositionCommand.GetLegPositionAsync(targetId);
        void IOnGetLegPositionResponse.OnGetLegPositionResponse(GetLegPositionResponseEventArgs args) => GetLegPositionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// GetLegAction asks for the current leg action. Its answer comes here, separate from
        /// LegActionCompleteNotifyHandler.
        /// </summary>
        public event EventHandler<GetLegActionResponseEventArgs> GetLegActionResponseHandler;
        public void GetLegAction() => _getLegActionCommand.GetLegAction();
        public void GetLegAction(byte targetId) => _getLegActionCommand.GetLegAction(targetId);
        public Task GetLegActionAsync() => _getLegActionCommand.GetLegActionAsync();
        public Task GetLegActionAsync(byte targetId) => _getLegActionCommand.GetLegActionAsync(targetId);
        void IOnGetLegActionResponse.OnGetLegActionResponse(GetLegActionResponseEventArgs args) => GetLegActionResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This is the reply to EnableLegActionNotify; the notifications it governs by name arrive
        /// on LegActionCompleteNotifyHandler.
        /// </summary>
        public event EventHandler<EnableLegActionNotifyResponseEventArgs> EnableLegActionNotifyResponseHandler;
        public void EnableLegActionNotify(bool isEnabled) => _enableLegActionNotifyCommand.EnableLegActionNotify(isEnabled);
        public void EnableLegActionNotify(bool isEnabled, byte targetId) => _enableLegActionNotifyCommand.EnableLegActionNotify(isEnabled, targetId);
        public Task EnableLegActionNotifyAsync(bool isEnabled) => _enableLegActionNotifyCommand.EnableLegActionNotifyAsync(isEnabled);
        public Task EnableLegActionNotifyAsync(bool isEnabled, byte targetId) => _enableLegActionNotifyCommand.EnableLegActionNotifyAsync(isEnabled, targetId);
        void IOnEnableLegActionNotifyResponse.OnEnableLegActionNotifyResponse(EnableLegActionNotifyResponseEventArgs args) => EnableLegActionNotifyResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This event is notification-only. Like the other three notify events, it has no matching
        /// method in this class.
        /// </summary>
        public event EventHandler<LegActionCompleteNotifyEventArgs> LegActionCompleteNotifyHandler;
        void IOnLegActionCompleteNotify.OnLegActionCompleteNotify(LegActionCompleteNotifyEventArgs args) => LegActionCompleteNotifyHandler?.Invoke(this, args);

        /// <summary>
        /// Both true and false go through the same command object, so idle animations are switched
        /// off by calling EnableIdleAnimations with false.
        /// </summary>
        public event EventHandler<EnableIdleAnimationsResponseEventArgs> EnableIdleAnimationsResponseHandler;
        public void EnableIdleAnimations(bool isEnabled) => _enableIdleAnimationsCommand.EnableIdleAnimations(isEnabled);
        public void EnableIdleAnimations(bool isEnabled, byte targetId) => _enableIdleAnimationsCommand.EnableIdleAnimations(isEnabled, targetId);
        public Task EnableIdleAnimationsAsync(bool isEnabled) => _enableIdleAnimationsCommand.EnableIdleAnimationsAsync(isEnabled);
        public Task EnableIdleAnimationsAsync(bool isEnabled, byte targetId) => _enableIdleAnimationsCommand.EnableIdleAnimationsAsync(isEnabled, targetId);
        void IOnEnableIdleAnimationsResponse.OnEnableIdleAnimationsResponse(EnableIdleAnimationsResponseEventArgs args) => EnableIdleAnimationsResponseHandler?.Invoke(this, args);

        /// <summary>
        /// The reply to EnableTrophyMode arrives here. To read the current setting back, use
        /// GetTrophyModeEnabled, whose reply has its own event.
        /// </summary>
        public event EventHandler<EnableTrophyModeResponseEventArgs> EnableTrophyModeResponseHandler;
        public void EnableTrophyMode(bool isEnabled) => _enableTrophyModeCommand.EnableTrophyMode(isEnabled);
        public void EnableTrophyMode(bool isEnabled, byte targetId) => _enableTrophyModeCommand.EnableTrophyMode(isEnabled, targetId);
        public Task EnableTrophyModeAsync(bool isEnabled) => _enableTrophyModeCommand.EnableTrophyModeAsync(isEnabled);
        public Task EnableTrophyModeAsync(bool isEnabled, byte targetId) => _enableTrophyModeCommand.EnableTrophyModeAsync(isEnabled, targetId);
        void IOnEnableTrophyModeResponse.OnEnableTrophyModeResponse(EnableTrophyModeResponseEventArgs args) => EnableTrophyModeResponseHandler?.Invoke(this, args);

        /// <summary>
        /// The enabled flag is reported only through this event.
        /// </summary>
        public event EventHandler<GetTrophyModeEnabledResponseEventArgs> GetTrophyModeEnabledResponseHandler;
        public void GetTrophyModeEnabled() => _getTrophyModeEnabledCommand.GetTrophyModeEnabled();
        public void GetTrophyModeEnabled(byte targetId) => _getTrophyModeEnabledCommand.GetTrophyModeEnabled(targetId);
        public Task GetTrophyModeEnabledAsync() => _getTrophyModeEnabledCommand.GetTrophyModeEnabledAsync();
        public Task GetTrophyModeEnabledAsync(byte targetId) => _getTrophyModeEnabledCommand.GetTrophyModeEnabledAsync(targetId);
        void IOnGetTrophyModeEnabledResponse.OnGetTrophyModeEnabledResponse(GetTrophyModeEnabledResponseEventArgs args) => GetTrophyModeEnabledResponseHandler?.Invoke(this, args);

        /// <summary>
        /// This is the reply to SetAllLedsWith16BitMask; it does not echo the values that were
        /// sent.
        /// </summary>
        public event EventHandler<SetAllLedsWith16BitMaskResponseEventArgs> SetAllLedsWith16BitMaskResponseHandler;
        /// <summary>
        /// ledGroup is a ushort, which gives 16 bits. This class checks neither ledGroup nor the
        /// length or nullness of ledBrightnessValues; both reach the command object as given, and
        /// the array is passed by reference, so changes the caller makes to it afterward are
        /// visible to the command.
        /// </summary>
        public void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMask(ledGroup, ledBrightnessValues);
        public void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMask(ledGroup, ledBrightnessValues, targetId);
        public Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMaskAsync(ledGroup, ledBrightnessValues);
        public Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues, byte targetId) => _setAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMaskAsync(ledGroup, ledBrightnessValues, targetId);
        void IOnSetAllLedsWith16BitMaskResponse.OnSetAllLedsWith16BitMaskResponse(SetAllLedsWith16BitMaskResponseEventArgs args) => SetAllLedsWith16BitMaskResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Unlike its neighbours, this event's name has no "Response" in it. It is raised from
        /// IOnPlayAudioFile.OnPlayAudioFile.
        /// </summary>
        public event EventHandler<PlayAudioFileEventArgs> PlayAudioFileHandler;
        /// <summary>
        /// startingSector is a ushort, so it ranges from 0 to 65535. audioPlaybackMode is an
        /// AudioPlaybackModes value, and both are forwarded without checks.
        /// </summary>
        public void PlayAudioFile(ushort startingSector, AudioPlaybackModes audioPlaybackMode) => _playAudioFileCommand.PlayAudioFile(startingSector, audioPlaybackMode);
        public void PlayAudioFile(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId) => _playAudioFileCommand.PlayAudioFile(startingSector, audioPlaybackMode, targetId);
        public Task PlayAudioFileAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode) => _playAudioFileCommand.PlayAudioFileAsync(startingSector, audioPlaybackMode);
        public Task PlayAudioFileAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId) => _playAudioFileCommand.PlayAudioFileAsync(startingSector, audioPlaybackMode, targetId);
        void IOnPlayAudioFile.OnPlayAudioFile(PlayAudioFileEventArgs args) => PlayAudioFileHandler?.Invoke(this, args);

        /// <summary>
        /// This is the reply to SetAudioVolume. The volume that is now set is read back through
        /// GetAudioVolume.
        /// </summary>
        public event EventHandler<SetAudioVolumeResponseEventArgs> SetAudioVolumeResponseHandler;
        /// <summary>
        /// audioVolume is a byte, so the type alone limits it to 0 to 255. No scaling or clamping
        /// happens here.
        /// </summary>
        public void SetAudioVolume(byte audioVolume) => _setAudioVolumeCommand.SetAudioVolume(audioVolume);
        public void SetAudioVolume(byte audioVolume, byte targetId) => _setAudioVolumeCommand.SetAudioVolume(audioVolume, targetId);
        public Task SetAudioVolumeAsync(byte audioVolume) => _setAudioVolumeCommand.SetAudioVolumeAsync(audioVolume);
        public Task SetAudioVolumeAsync(byte audioVolume, byte targetId) => _setAudioVolumeCommand.SetAudioVolumeAsync(audioVolume, targetId);
        void IOnSetAudioVolumeResponse.OnSetAudioVolumeResponse(SetAudioVolumeResponseEventArgs args) => SetAudioVolumeResponseHandler?.Invoke(this, args);

        /// <summary>
        /// StopAllAudio has no parameters other than the optional targetId, and its reply arrives
        /// on this event.
        /// </summary>
        public event EventHandler<StopAllAudioResponseEventArgs> StopAllAudioResponseHandler;
        public void StopAllAudio() => _stopAllAudioCommand.StopAllAudio();
        public void StopAllAudio(byte targetId) => _stopAllAudioCommand.StopAllAudio(targetId);
        public Task StopAllAudioAsync() => _stopAllAudioCommand.StopAllAudioAsync();
        public Task StopAllAudioAsync(byte targetId) => _stopAllAudioCommand.StopAllAudioAsync(targetId);
        void IOnStopAllAudioResponse.OnStopAllAudioResponse(StopAllAudioResponseEventArgs args) => StopAllAudioResponseHandler?.Invoke(this, args);

        /// <summary>
        /// The volume reading arrives only in this event's args.
        /// </summary>
        public event EventHandler<GetAudioVolumeResponseEventArgs> GetAudioVolumeResponseHandler;
        /// <summary>
        /// GetAudioVolume follows the same four-overload pattern as every other command in the
        /// class.
        /// </summary>
        public void GetAudioVolume() => _getAudioVolumeCommand.GetAudioVolume();
        public void GetAudioVolume(byte targetId) => _getAudioVolumeCommand.GetAudioVolume(targetId);
        public Task GetAudioVolumeAsync() => _getAudioVolumeCommand.GetAudioVolumeAsync();
        public Task GetAudioVolumeAsync(byte targetId) => _getAudioVolumeCommand.GetAudioVolumeAsync(targetId);
        /// <summary>
        /// This last forwarder raises its event with this toy as sender, like every other IOn...
        /// implementation here, so the sender is always the R2D2Toy or R2Q5Toy instance.
        /// </summary>
        void IOnGetAudioVolumeResponse.OnGetAudioVolumeResponse(GetAudioVolumeResponseEventArgs args) => GetAudioVolumeResponseHandler?.Invoke(this, args);
    }
}
