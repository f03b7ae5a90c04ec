/*
 * Holds script snippets and function names as string constants; their forms differ, so a caller
 * must know which ones are complete statements and which need more text.
 */
namespace LorveRix.JavaScriptController
{
    public static class CanvasCallbackScripts
    {
        /// <summary>
        /// This is only an opening prefix, so a caller must append the argument and the closing
        /// parenthesis.
        /// </summary>
        public const string TRANSFORMER = "Transformer.load(";
        /// <summary>
        /// This is a complete statement ending in a semicolon and can run as it stands.
        /// </summary>
        public const string LOAD = "_Canvas.load();";
        public const string START = "_Canvas.start();";
        public const string ON_NATIVE_AUDIO_FINISHED = "_Canvas.onNativeAudioFinished()";
        public const string ON_ROLL_TO_DISTANCE_FINISHED = "_Canvas.onRollToDistanceFinished();";
        public const string ON_DRIVE_FOR_TIME_FINISHED = "_Canvas.onRollForTimeFinished();";
        /// <summary>
        /// This member path has no parentheses, so a caller supplies the call and any arguments.
        /// </summary>
        public const string ON_GET_ACTIVE_CONTROL_SYSTEM_RESPONSE = "_Canvas.onGetActiveControlSystemResponse";
        public const string ON_MATRIX_ANIMATION_SAVED = "_Canvas.onMatrixAnimationsSaved();";
        public const string ON_MATRIX_TEXT_FINISED = "_Canvas.onMatrixTextFinished();";
        /// <summary>
        /// From here to ON_SOFTWARE_BUTTON the constants are bare names, with neither the _Canvas
        /// prefix nor call syntax.
        /// </summary>
        public const string ON_COLLISION = "onCollision";
        public const string ON_CHARGING = "onCharging";
        public const string ON_NOT_CHARGING = "onNotCharging";
        public const string ON_GYRO_MAX = "onGyroMax";
        public const string ON_COLOR = "onColor";
        public const string ON_IR_MESSAGE = "onIRMessage";
        public const string ON_AMBIENT_LIGHT = "onAmbientLight";
        public const string ON_TOTAL_DISTANCE = "onTotalDistance";
        public const string ON_SOFTWARE_BUTTON = "onSoftwareButton";

        /// <summary>
        /// This path has no call parentheses; the caller adds them, as with the last two constants
        /// below.
        /// </summary>
        public const string ON_MAGNETOMETER_CALIBRATED = "_Canvas.onMagnetometerCalibrated";
        public const string ON_ANIMATION_FINISHED = "_Canvas.onAnimationFinished();";
        public const string ON_ANIMATION_COMPLETE_ASYNC = "_Canvas.onAnimationCompleteAsync";
        public const string ON_GET_ANIMATION_COMPLETE_STATUS = "_Canvas.onGetAnimationCompleteStatus";
    }
}
