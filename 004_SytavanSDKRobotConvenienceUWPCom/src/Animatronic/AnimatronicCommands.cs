using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    //*************************************************
    //Enable Head Reset To Zero Notify--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableHeadResetToZeroNotifyCommand
    {
        /// <summary>
        /// Enable Head Reset To Zero Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        void EnableHeadResetToZeroNotify(bool isEnabled);

        /// <summary>
        /// Enable Head Reset To Zero Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        Task EnableHeadResetToZeroNotifyAsync(bool isEnabled);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableHeadResetToZeroNotifyTargetCommand
    {
        /// <summary>
        /// Enable Head Reset To Zero Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        void EnableHeadResetToZeroNotify(bool isEnabled, byte targetId);

        /// <summary>
        /// Enable Head Reset To Zero Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        Task EnableHeadResetToZeroNotifyAsync(bool isEnabled, byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IEnableHeadResetToZeroNotifyResponse
    {
        #nullable enable
        /// <summary>
        /// The public event subscribers listen to. The toy raises it after the internal On method
        /// below is called.
        /// </summary>
        event System.EventHandler<EnableHeadResetToZeroNotifyResponseEventArgs> EnableHeadResetToZeroNotifyResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// Command classes call this internal hook through a cast on the toy. A toy that does not
    /// implement it never raises the public event.
    /// </summary>
    internal interface IOnEnableHeadResetToZeroNotifyResponse
    {
        void OnEnableHeadResetToZeroNotifyResponse(EnableHeadResetToZeroNotifyResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// Only the status is carried. Enable replies return no data.
    /// </summary>
    public sealed class EnableHeadResetToZeroNotifyResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableHeadResetToZeroNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Enable Head Reset To Zero Notify--END
    //*************************************************

    //*************************************************
    //Enable Idle Animations--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableIdleAnimationsCommand
    {
        /// <summary>
        /// Enable Idle Animations
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        void EnableIdleAnimations(bool isEnabled);

        /// <summary>
        /// Enable Idle Animations.
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        Task EnableIdleAnimationsAsync(bool isEnabled);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableIdleAnimationsTargetCommand
    {
        /// <summary>
        /// Enable Idle Animations
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        /// <param name = "targetId">Device to send the command to </param>
        void EnableIdleAnimations(bool isEnabled, byte targetId);

        /// <summary>
        /// Enable Idle Animations.
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        /// <param name = "targetId">Device to send the command to </param>
        Task EnableIdleAnimationsAsync(bool isEnabled, byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IEnableIdleAnimationsResponse
    {
        #nullable enable
        /// <summary>
        /// The public event for idle animation replies. It fires only if the toy also implements
        /// IOnEnableIdleAnimationsResponse.
        /// </summary>
        event System.EventHandler<EnableIdleAnimationsResponseEventArgs> EnableIdleAnimationsResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// The internal hook that EnableIdleAnimationsCommand reaches through a cast on the toy.
    /// </summary>
    internal interface IOnEnableIdleAnimationsResponse
    {
        void OnEnableIdleAnimationsResponse(EnableIdleAnimationsResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// Carries the status only.
    /// </summary>
    public sealed class EnableIdleAnimationsResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableIdleAnimationsResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Enable Idle Animations--END
    //*************************************************

    //*************************************************
    //Enable Leg Action Notify--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableLegActionNotifyCommand
    {
        /// <summary>
        /// Enable Leg Action Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        void EnableLegActionNotify(bool isEnabled);

        /// <summary>
        /// Enable Leg Action Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        Task EnableLegActionNotifyAsync(bool isEnabled);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableLegActionNotifyTargetCommand
    {
        /// <summary>
        /// Enable Leg Action Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        void EnableLegActionNotify(bool isEnabled, byte targetId);

        /// <summary>
        /// Enable Leg Action Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        Task EnableLegActionNotifyAsync(bool isEnabled, byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IEnableLegActionNotifyResponse
    {
        #nullable enable
        /// <summary>
        /// The public event for leg action notify replies. It pairs with the internal interface
        /// below.
        /// </summary>
        event System.EventHandler<EnableLegActionNotifyResponseEventArgs> EnableLegActionNotifyResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// EnableLegActionNotifyCommand calls this hook through a cast. Toys without it drop the reply.
    /// </summary>
    internal interface IOnEnableLegActionNotifyResponse
    {
        void OnEnableLegActionNotifyResponse(EnableLegActionNotifyResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// Carries the status only.
    /// </summary>
    public sealed class EnableLegActionNotifyResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableLegActionNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Enable Leg Action Notify--END
    //*************************************************

    //*************************************************
    //Enable Trophy Mode--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableTrophyModeCommand
    {
        /// <summary>
        /// Enable Trophy Mode
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        void EnableTrophyMode(bool isEnabled);

        /// <summary>
        /// Enable Trophy Mode.
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        Task EnableTrophyModeAsync(bool isEnabled);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IEnableTrophyModeTargetCommand
    {
        /// <summary>
        /// Enable Trophy Mode
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        /// <param name = "targetId">Device to send the command to </param>
        void EnableTrophyMode(bool isEnabled, byte targetId);

        /// <summary>
        /// Enable Trophy Mode.
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        /// <param name = "targetId">Device to send the command to </param>
        Task EnableTrophyModeAsync(bool isEnabled, byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IEnableTrophyModeResponse
    {
        #nullable enable
        /// <summary>
        /// The public event for trophy mode replies. It pairs with IOnEnableTrophyModeResponse.
        /// </summary>
        event System.EventHandler<EnableTrophyModeResponseEventArgs> EnableTrophyModeResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// EnableTrophyModeCommand calls this hook through a cast on the toy.
    /// </summary>
    internal interface IOnEnableTrophyModeResponse
    {
        void OnEnableTrophyModeResponse(EnableTrophyModeResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// Carries the status only. The resulting mode is read with GetTrophyModeEnabled.
    /// </summary>
    public sealed class EnableTrophyModeResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableTrophyModeResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Enable Trophy Mode--END
    //*************************************************

    //*************************************************
    //Get Head Position--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetHeadPositionCommand
    {
        /// <summary>
        /// Get Head Position
        /// </summary>
        void GetHeadPosition();

        /// <summary>
        /// Get Head Position.
        /// </summary>
        Task GetHeadPositionAsync();
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetHeadPositionTargetCommand
    {
        /// <summary>
        /// Get Head Position
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        void GetHeadPosition(byte targetId);

        /// <summary>
        /// Get Head Position.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        Task GetHeadPositionAsync(byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IGetHeadPositionResponse
    {
        #nullable enable
        /// <summary>
        /// The public event that delivers the head position decoded by GetHeadPositionCommand.
        /// </summary>
        event System.EventHandler<GetHeadPositionResponseEventArgs> GetHeadPositionResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// The internal hook that GetHeadPositionCommand reaches through a cast.
    /// </summary>
    internal interface IOnGetHeadPositionResponse
    {
        void OnGetHeadPositionResponse(GetHeadPositionResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// HeadPosition is decoded from the first four reply bytes as a big-endian float.
    /// </summary>
    public sealed class GetHeadPositionResponseEventArgs : System.EventArgs
    {
        public float HeadPosition { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetHeadPositionResponseEventArgs(IResponseStatus responseStatus, float headPosition)
        {
            this.HeadPosition = headPosition;
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Get Head Position--END
    //*************************************************

    //*************************************************
    //Get Leg Action--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetLegActionCommand
    {
        /// <summary>
        /// Get Leg Action
        /// </summary>
        void GetLegAction();

        /// <summary>
        /// Get Leg Action.
        /// </summary>
        Task GetLegActionAsync();
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetLegActionTargetCommand
    {
        /// <summary>
        /// Get Leg Action
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        void GetLegAction(byte targetId);

        /// <summary>
        /// Get Leg Action.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        Task GetLegActionAsync(byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IGetLegActionResponse
    {
        #nullable enable
        /// <summary>
        /// The public event for the current leg action reported by the robot.
        /// </summary>
        event System.EventHandler<GetLegActionResponseEventArgs> GetLegActionResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// The internal hook that GetLegActionCommand reaches through a cast.
    /// </summary>
    internal interface IOnGetLegActionResponse
    {
        void OnGetLegActionResponse(GetLegActionResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// ActionId uses R2DoLegActions, not the R2LegActions type used when sending. It is cast from a
    /// single byte, so values with no named member pass through unchecked.
    /// </summary>
    public sealed class GetLegActionResponseEventArgs : System.EventArgs
    {
        public R2DoLegActions ActionId { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetLegActionResponseEventArgs(IResponseStatus responseStatus, R2DoLegActions actionId)
        {
            this.ActionId = actionId;
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Get Leg Action--END
    //*************************************************

    //*************************************************
    //Get Leg Position--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetLegPositionCommand
    {
        /// <summary>
        /// Get Leg Position
        /// </summary>
        void GetLegPosition();

        /// <summary>
        /// Get Leg Position.
        /// </summary>
        Task GetLegPositionAsync();
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetLegPositionTargetCommand
    {
        /// <summary>
        /// Get Leg Position
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        void GetLegPosition(byte targetId);

        /// <summary>
        /// Get Leg Position.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        Task GetLegPositionAsync(byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IGetLegPositionResponse
    {
        #nullable enable
        /// <summary>
        /// The public event that delivers the decoded leg position.
        /// </summary>
        event System.EventHandler<GetLegPositionResponseEventArgs> GetLegPositionResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// The internal hook that GetLegPositionCommand reaches through a cast.
    /// </summary>
    internal interface IOnGetLegPositionResponse
    {
        void OnGetLegPositionResponse(GetLegPositionResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// LegPosition is decoded from the first four reply bytes as a big-endian float.
    /// </summary>
    public sealed class GetLegPositionResponseEventArgs : System.EventArgs
    {
        public float LegPosition { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetLegPositionResponseEventArgs(IResponseStatus responseStatus, float legPosition)
        {
            this.LegPosition = legPosition;
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Get Leg Position--END
    //*************************************************

    //*************************************************
    //Get Trophy Mode Enabled--START

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetTrophyModeEnabledCommand
    {
        /// <summary>
        /// Get Trophy Mode Enabled
        /// </summary>
        void GetTrophyModeEnabled();

        /// <summary>
        /// Get Trophy Mode Enabled.
        /// </summary>
        Task GetTrophyModeEnabledAsync();
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IGetTrophyModeEnabledTargetCommand
    {
        /// <summary>
        /// Get Trophy Mode Enabled
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        void GetTrophyModeEnabled(byte targetId);

        /// <summary>
        /// Get Trophy Mode Enabled.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        Task GetTrophyModeEnabledAsync(byte targetId);
    }

    /// <summary>
    /// Interface for the response event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IGetTrophyModeEnabledResponse
    {
        #nullable enable
        /// <summary>
        /// The public event for the trophy mode state.
        /// </summary>
        event System.EventHandler<GetTrophyModeEnabledResponseEventArgs> GetTrophyModeEnabledResponseHandler;
        #nullable disable
    }

    /// <summary>
    /// The internal hook that GetTrophyModeEnabledCommand reaches through a cast.
    /// </summary>
    internal interface IOnGetTrophyModeEnabledResponse
    {
        void OnGetTrophyModeEnabledResponse(GetTrophyModeEnabledResponseEventArgs args);
    }

    #nullable enable
    /// <summary>
    /// IsEnabled is true only when the reply byte equals 1. Any other value reads as false.
    /// </summary>
    public sealed class GetTrophyModeEnabledResponseEventArgs : System.EventArgs
    {
        public bool IsEnabled { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetTrophyModeEnabledResponseEventArgs(IResponseStatus responseStatus, bool isEnabled)
        {
            this.IsEnabled = isEnabled;
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable

    //Get Trophy Mode Enabled--END
    //*************************************************
}
