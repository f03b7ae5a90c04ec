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
    internal abstract class SytavanInfraredToy : SytavanV2Toy, ISytavanInfraredToy, IOnEnableChargerStateChangedNotifyResponse, IOnChargerStateChangedNotify, IOnGetChargerStateResponse, IOnMagnetometerCalibrateToNorthResponse, IOnMagnetometerNorthYawNotify, IOnEnableRobotInfraredMessageNotifyResponse, IOnRobotToRobotInfraredMessageReceivedNotify, IOnSendInfraredMessageResponse, IOnGetAmbientLightSensorValueResponse
    {
        private readonly EnableChargerStateChangedNotifyCommand _enableChargerStateChangedNotifyCommand;
        private readonly ChargerStateChangedNotifyCommand _chargerStateChangedNotifyCommand;
        private readonly GetChargerStateCommand _getChargerStateCommand;
        private readonly MagnetometerCalibrateToNorthCommand _magnetometerCalibrateToNorthCommand;
        private readonly MagnetometerNorthYawNotifyCommand _magnetometerNorthYawNotifyCommand;
        private readonly EnableRobotInfraredMessageNotifyCommand _enableRobotInfraredMessageNotifyCommand;
        private readonly RobotToRobotInfraredMessageReceivedNotifyCommand _robotToRobotInfraredMessageReceivedNotifyCommand;
        private readonly SendInfraredMessageCommand _sendInfraredMessageCommand;
        private readonly GetAmbientLightSensorValueCommand _getAmbientLightSensorValueCommand;

        protected SytavanInfraredToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString, bool hasColorSensor)
            : base(nativeBridgeAdapter, nativeToy, discoveryString, hasColorSensor)
        {
            _enableChargerStateChangedNotifyCommand = new EnableChargerStateChangedNotifyCommand(this);
            _chargerStateChangedNotifyCommand = new ChargerStateChangedNotifyCommand(this);
            _getChargerStateCommand = new GetChargerStateCommand(this);
            _magnetometerCalibrateToNorthCommand = new MagnetometerCalibrateToNorthCommand(this);
            _magnetometerNorthYawNotifyCommand = new MagnetometerNorthYawNotifyCommand(this);
            _enableRobotInfraredMessageNotifyCommand = new EnableRobotInfraredMessageNotifyCommand(this);
            _robotToRobotInfraredMessageReceivedNotifyCommand = new RobotToRobotInfraredMessageReceivedNotifyCommand(this);
            _sendInfraredMessageCommand = new SendInfraredMessageCommand(this);
            _getAmbientLightSensorValueCommand = new GetAmbientLightSensorValueCommand(this);
        }

        public event EventHandler<EnableChargerStateChangedNotifyResponseEventArgs> EnableChargerStateChangedNotifyResponseHandler;
        public void EnableChargerStateChangedNotify(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled);
        public void EnableChargerStateChangedNotify(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotify(isEnabled, targetId);
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled);
        public Task EnableChargerStateChangedNotifyAsync(bool isEnabled, byte targetId) => _enableChargerStateChangedNotifyCommand.EnableChargerStateChangedNotifyAsync(isEnabled, targetId);
        void IOnEnableChargerStateChangedNotifyResponse.OnEnableChargerStateChangedNotifyResponse(EnableChargerStateChangedNotifyResponseEventArgs args) => EnableChargerStateChangedNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<ChargerStateChangedNotifyEventArgs> ChargerStateChangedNotifyHandler;
        void IOnChargerStateChangedNotify.OnChargerStateChangedNotify(ChargerStateChangedNotifyEventArgs args) => ChargerStateChangedNotifyHandler?.Invoke(this, args);

        public event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;
        public void GetChargerState() => _getChargerStateCommand.GetChargerState();
        public void GetChargerState(byte targetId) => _getChargerStateCommand.GetChargerState(targetId);
        public Task GetChargerStateAsync() => _getChargerStateCommand.GetChargerStateAsync();
        public Task GetChargerStateAsync(byte targetId) => _getChargerStateCommand.GetChargerStateAsync(targetId);
        void IOnGetChargerStateResponse.OnGetChargerStateResponse(GetChargerStateResponseEventArgs args) => GetChargerStateResponseHandler?.Invoke(this, args);

        public event EventHandler<MagnetometerCalibrateToNorthResponseEventArgs> MagnetometerCalibrateToNorthResponseHandler;
        public void MagnetometerCalibrateToNorth() => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorth();
        public void MagnetometerCalibrateToNorth(byte targetId) => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorth(targetId);
        public Task MagnetometerCalibrateToNorthAsync() => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorthAsync();
        public Task MagnetometerCalibrateToNorthAsync(byte targetId) => _magnetometerCalibrateToNorthCommand.MagnetometerCalibrateToNorthAsync(targetId);
        void IOnMagnetometerCalibrateToNorthResponse.OnMagnetometerCalibrateToNorthResponse(MagnetometerCalibrateToNorthResponseEventArgs args) => MagnetometerCalibrateToNorthResponseHandler?.Invoke(this, args);

        public event EventHandler<MagnetometerNorthYawNotifyEventArgs> MagnetometerNorthYawNotifyHandler;
        void IOnMagnetometerNorthYawNotify.OnMagnetometerNorthYawNotify(MagnetometerNorthYawNotifyEventArgs args) => MagnetometerNorthYawNotifyHandler?.Invoke(this, args);

        public event EventHandler<EnableRobotInfraredMessageNotifyResponseEventArgs> EnableRobotInfraredMessageNotifyResponseHandler;
        public void EnableRobotInfraredMessageNotify(bool isEnabled) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotify(isEnabled);
        public void EnableRobotInfraredMessageNotify(bool isEnabled, byte targetId) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotify(isEnabled, targetId);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotifyAsync(isEnabled);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled, byte targetId) => _enableRobotInfraredMessageNotifyCommand.EnableRobotInfraredMessageNotifyAsync(isEnabled, targetId);
        void IOnEnableRobotInfraredMessageNotifyResponse.OnEnableRobotInfraredMessageNotifyResponse(EnableRobotInfraredMessageNotifyResponseEventArgs args) => EnableRobotInfraredMessageNotifyResponseHandler?.Invoke(this, args);

        public event EventHandler<RobotToRobotInfraredMessageReceivedNotifyEventArgs> RobotToRobotInfraredMessageReceivedNotifyHandler;
        void IOnRobotToRobotInfraredMessageReceivedNotify.OnRobotToRobotInfraredMessageReceivedNotify(RobotToRobotInfraredMessageReceivedNotifyEventArgs args) => RobotToRobotInfraredMessageReceivedNotifyHandler?.Invoke(this, args);

        public event EventHandler<SendInfraredMessageResponseEventArgs> SendInfraredMessageResponseHandler;
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => _sendInfraredMessageCommand.SendInfraredMessage(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength);
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _sendInfraredMessageCommand.SendInfraredMessage(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, targetId);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => _sendInfraredMessageCommand.SendInfraredMessageAsync(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _sendInfraredMessageCommand.SendInfraredMessageAsync(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, targetId);
        void IOnSendInfraredMessageResponse.OnSendInfraredMessageResponse(SendInfraredMessageResponseEventArgs args) => SendInfraredMessageResponseHandler?.Invoke(this, args);

        public event EventHandler<GetAmbientLightSensorValueResponseEventArgs> GetAmbientLightSensorValueResponseHandler;
        public void GetAmbientLightSensorValue() => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValue();
        public void GetAmbientLightSensorValue(byte targetId) => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValue(targetId);
        public Task GetAmbientLightSensorValueAsync() => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValueAsync();
        public Task GetAmbientLightSensorValueAsync(byte targetId) => _getAmbientLightSensorValueCommand.GetAmbientLightSensorValueAsync(targetId);
        void IOnGetAmbientLightSensorValueResponse.OnGetAmbientLightSensorValueResponse(GetAmbientLightSensorValueResponseEventArgs args) => GetAmbientLightSensorValueResponseHandler?.Invoke(this, args);
    }
}
