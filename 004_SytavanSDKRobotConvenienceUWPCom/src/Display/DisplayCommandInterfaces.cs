/*
 * Declares the display command interfaces. SetAnimationIdAndLooping, SetDisplayColor,
 * SetDisplayLiveSensorData, SetDisplayRotation and SetDisplayText each get three public
 * interfaces: one pairs a void method with a Task-returning method that takes the same parameters,
 * a second adds a trailing byte targetId, and a third exposes an EventHandler event for the
 * response. Internal IOn... interfaces declare one callback per response event-args type. Because
 * a callback's argument type matches its public event's, one implementation can receive the
 * callback and raise the event. No state is held and no call order is imposed by these
 * declarations.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    /// <summary>
    /// Internal callback for a display-mode reply. Being internal, it is visible only inside this
    /// assembly, unlike the public command and event interfaces below.
    /// </summary>
    internal interface IOnGetDisplayModeResponse
    {
        void OnGetDisplayModeResponse(GetDisplayModeResponseEventArgs args);
    }

    internal interface IOnGetDisplayProtectionStatusResponse
    {
        void OnGetDisplayProtectionStatusResponse(GetDisplayProtectionStatusResponseEventArgs args);
    }

    internal interface IOnGetDisplayRotationResponse
    {
        void OnGetDisplayRotationResponse(GetDisplayRotationResponseEventArgs args);
    }

    internal interface IOnGetLiveSensorMaskResponse
    {
        void OnGetLiveSensorMaskResponse(GetLiveSensorMaskResponseEventArgs args);
    }

    internal interface IOnGetTextColorResponse
    {
        void OnGetTextColorResponse(GetTextColorResponseEventArgs args);
    }

    /// <summary>
    /// The callback's parameter type is the same as that of
    /// SetAnimationIdAndLoopingResponseHandler, so an implementer can pass the received args
    /// straight to that event.
    /// </summary>
    internal interface IOnSetAnimationIdAndLoopingResponse
    {
        void OnSetAnimationIdAndLoopingResponse(SetAnimationIdAndLoopingResponseEventArgs args);
    }

    internal interface IOnSetDisplayColorResponse
    {
        void OnSetDisplayColorResponse(SetDisplayColorResponseEventArgs args);
    }

    internal interface IOnSetDisplayLiveSensorDataResponse
    {
        void OnSetDisplayLiveSensorDataResponse(SetDisplayLiveSensorDataResponseEventArgs args);
    }

    internal interface IOnSetDisplayRotationResponse
    {
        void OnSetDisplayRotationResponse(SetDisplayRotationResponseEventArgs args);
    }

    internal interface IOnSetDisplayTextResponse
    {
        void OnSetDisplayTextResponse(SetDisplayTextResponseEventArgs args);
    }

    public interface ISetAnimationIdAndLoopingCommand
    {
        /// <summary>
        /// animationId is a full uint, from 0 to 4294967295, and the signature enforces no narrower
        /// range.
        /// </summary>
        void SetAnimationIdAndLooping(uint animationId, bool isLooping);
        System.Threading.Tasks.Task SetAnimationIdAndLoopingAsync(uint animationId, bool isLooping);
    }

    public interface ISetAnimationIdAndLoopingResponse
    {
        event System.EventHandler<SetAnimationIdAndLoopingResponseEventArgs> SetAnimationIdAndLoopingResponseHandler;
    }

    /// <summary>
    /// Target variants repeat the base parameters in the same order and append byte targetId. For
    /// example, SetAnimationIdAndLooping(7, true, 2) addresses target 2.
    /// </summary>
    public interface ISetAnimationIdAndLoopingTargetCommand
    {
        void SetAnimationIdAndLooping(uint animationId, bool isLooping, byte targetId);
        System.Threading.Tasks.Task SetAnimationIdAndLoopingAsync(uint animationId, bool isLooping, byte targetId);
    }

    public interface ISetDisplayColorCommand
    {
        /// <summary>
        /// Each channel is a byte from 0 to 255, so out-of-range values are impossible at compile
        /// time. For example, (255, 128, 0) passes red at its maximum and blue at zero.
        /// </summary>
        void SetDisplayColor(byte red, byte green, byte blue);
        System.Threading.Tasks.Task SetDisplayColorAsync(byte red, byte green, byte blue);
    }

    public interface ISetDisplayColorResponse
    {
        event System.EventHandler<SetDisplayColorResponseEventArgs> SetDisplayColorResponseHandler;
    }

    public interface ISetDisplayColorTargetCommand
    {
        void SetDisplayColor(byte red, byte green, byte blue, byte targetId);
        System.Threading.Tasks.Task SetDisplayColorAsync(byte red, byte green, byte blue, byte targetId);
    }

    public interface ISetDisplayLiveSensorDataCommand
    {
        /// <summary>
        /// sensorMask is a 32-bit uint, so it can carry up to 32 independent bits in one call.
        /// </summary>
        void SetDisplayLiveSensorData(uint sensorMask);
        System.Threading.Tasks.Task SetDisplayLiveSensorDataAsync(uint sensorMask);
    }

    public interface ISetDisplayLiveSensorDataResponse
    {
        event System.EventHandler<SetDisplayLiveSensorDataResponseEventArgs> SetDisplayLiveSensorDataResponseHandler;
    }

    public interface ISetDisplayLiveSensorDataTargetCommand
    {
        void SetDisplayLiveSensorData(uint sensorMask, byte targetId);
        System.Threading.Tasks.Task SetDisplayLiveSensorDataAsync(uint sensorMask, byte targetId);
    }

    public interface ISetDisplayRotationCommand
    {
        /// <summary>
        /// Takes a DisplayRotations value rather than a raw number.
        /// </summary>
        void SetDisplayRotation(DisplayRotations rotation);
        System.Threading.Tasks.Task SetDisplayRotationAsync(DisplayRotations rotation);
    }

    public interface ISetDisplayRotationResponse
    {
        event System.EventHandler<SetDisplayRotationResponseEventArgs> SetDisplayRotationResponseHandler;
    }

    public interface ISetDisplayRotationTargetCommand
    {
        void SetDisplayRotation(DisplayRotations rotation, byte targetId);
        System.Threading.Tasks.Task SetDisplayRotationAsync(DisplayRotations rotation, byte targetId);
    }

    public interface ISetDisplayTextCommand
    {
        /// <summary>
        /// The order is text red, green and blue, then background red, green and blue, then the
        /// FontIndices value. Swapping the two colour triples still compiles, so argument order has
        /// to be checked by hand.
        /// </summary>
        void SetDisplayText(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex);
        System.Threading.Tasks.Task SetDisplayTextAsync(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex);
    }

    public interface ISetDisplayTextResponse
    {
        event System.EventHandler<SetDisplayTextResponseEventArgs> SetDisplayTextResponseHandler;
    }

    public interface ISetDisplayTextTargetCommand
    {
        void SetDisplayText(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId);
        System.Threading.Tasks.Task SetDisplayTextAsync(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId);
    }

    /// <summary>
    /// The members have implicit values 0, 1 and 2 in declaration order. Inserting a member before
    /// ProtectionStatusCritical would renumber it.
    /// </summary>
    public enum ProtectionStatuses
    {
        ProtectionStatusOk,
        ProtectionStatusWarning,
        ProtectionStatusCritical
    }
}
