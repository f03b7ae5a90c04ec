/*
 * Publishes robot control to scripts in a Chakra JavaScript engine as a global object named _Toy
 * whose methods are native C# callbacks. RegisterWithJavascript must run before any script can
 * call those methods. It wraps each handler in a JavaScriptNativeFunction, stores it in a field
 * and attaches it to _Toy under a camel-case name. Each handler then works the same way: it reads
 * positional script arguments starting at index 1, converts them to the numeric, boolean or string
 * types the RobotManager singleton expects, logs through the Logger singleton and forwards the
 * call. Only GetType, GetSafeInterval and SaveMatrixAnimations return a value; every other handler
 * returns JavaScriptValue.Invalid.
 */
using System;
using System.Linq;
using ChakraHost.Hosting;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using System.Collections.Generic;
using System.Text;

namespace LorveRix.JavaScriptController
{
    /// <summary>
    /// Holds no robot state of its own; everything it changes lives behind RobotManager.Instance.
    /// Handlers index the arguments array directly without checking argCount. If a script passes
    /// fewer arguments than a handler reads, the C# array access throws IndexOutOfRangeException.
    /// PlayMatrixAnimation is the only handler that catches this.
    /// </summary>
    public class JSControllerToyInterface
    {
        /// <summary>
        /// Each delegate is kept in a field rather than a local because the engine holds only a
        /// native pointer to the callback. If the garbage collector reclaimed the managed delegate,
        /// a later script call would jump into freed memory. These fields must therefore outlive
        /// every script use of _Toy.
        /// </summary>
        private JavaScriptNativeFunction getTypeDelegate;
        private JavaScriptNativeFunction getSafeIntervalDelegate;
        private JavaScriptNativeFunction rollDelegate;
        private JavaScriptNativeFunction stopRollDelegate;
        private JavaScriptNativeFunction rollToDistanceDelegate;
        private JavaScriptNativeFunction driveForTimeDelegate;
        private JavaScriptNativeFunction setMainLedDelegate;
        private JavaScriptNativeFunction setFrontLedDelegate;
        private JavaScriptNativeFunction setLedDelegate;
        private JavaScriptNativeFunction setBackLedDelegate;
        private JavaScriptNativeFunction setBackLedBrightnessDelegate;
        private JavaScriptNativeFunction setRawMotorDelegate;
        private JavaScriptNativeFunction setStabilizationDelegate;
        private JavaScriptNativeFunction resetAimDelegate;
        private JavaScriptNativeFunction playSoundDelegate;
        private JavaScriptNativeFunction playAnimationDelegate;
        private JavaScriptNativeFunction setDomePositionDelegate;
        private JavaScriptNativeFunction setShoulderModeDelegate;
        private JavaScriptNativeFunction setHoloProjectorLedDelegate;
        private JavaScriptNativeFunction setLogicDisplayLedsDelegate;
        private JavaScriptNativeFunction setDomeLedsDelegate;
        private JavaScriptNativeFunction startIRBroadcastDelegate;
        private JavaScriptNativeFunction stopIRBroadcastDelegate;
        private JavaScriptNativeFunction startIRFollowDelegate;
        private JavaScriptNativeFunction stopIRFollowDelegate;
        private JavaScriptNativeFunction startIREvadeDelegate;
        private JavaScriptNativeFunction stopIREvadeDelegate;
        private JavaScriptNativeFunction sendIRMessageDelegate;
        private JavaScriptNativeFunction listenForColorSensorDelegate;
        private JavaScriptNativeFunction listenForIRMessageDelegate;
        private JavaScriptNativeFunction clearMatrixDelegate;
        private JavaScriptNativeFunction clearAnimationDelegate;
        private JavaScriptNativeFunction setMatrixRotationDelegate;
        private JavaScriptNativeFunction drawMatrixPixelDelegate;
        private JavaScriptNativeFunction drawMatrixLineDelegate;
        private JavaScriptNativeFunction drawMatrixFillDelegate;
        private JavaScriptNativeFunction scrollMatrixTextDelegate;
        private JavaScriptNativeFunction setMatrixCharacterDelegate;
        private JavaScriptNativeFunction playMatrixAnimationDelegate;
        private JavaScriptNativeFunction pauseMatrixAnimationDelegate;
        private JavaScriptNativeFunction pauseAnimationDelegate;
        private JavaScriptNativeFunction resumeMatrixAnimationDelegate;
        private JavaScriptNativeFunction resumeAnimationDelegate;
        private JavaScriptNativeFunction overrideMatrixAnimationSettingsDelegate;
        private JavaScriptNativeFunction saveMatrixAnimationsDelegate;
        private JavaScriptNativeFunction calibrateMagnetometerDelegate;
        private JavaScriptNativeFunction setLiveSensorDataDelegate;
        private JavaScriptNativeFunction clearDisplayDelegate;
        private JavaScriptNativeFunction setDisplayImageDelegate;
        private JavaScriptNativeFunction setDisplayTextDelegate;
        private JavaScriptNativeFunction setDisplayAnimationDelegate;
        private JavaScriptNativeFunction setDisplayColorDelegate;
        private JavaScriptNativeFunction setDisplayRotationDelegate;
        private JavaScriptNativeFunction listenForAnimationCompleteDelegate;
        private JavaScriptNativeFunction getAnimationCompleteStatusDelegate;

        private JavaScriptNativeFunction getActiveControlSystemDelegate;

        /// <summary>
        /// Creates the _Toy global object first, because every registration attaches to it, then
        /// binds each handler. Script-side names match the C# method names in camel case, with one
        /// exception: rollForTime dispatches to DriveForTime. Apart from toyObject having to exist
        /// first, the order of registrations has no effect on behaviour.
        /// </summary>
        public void RegisterWithJavascript()
        {
            // The returned handle is the object scripts see as _Toy; each handler below becomes
            // one of its function-valued properties.
            JavaScriptValue toyObject = JavaScriptUtilities.AddObjectToJavaScriptGlobalScope("_Toy");

            // GetType resolves here to the private five-parameter overload that matches the
            // delegate signature, not to object.GetType().
            getTypeDelegate = new JavaScriptNativeFunction(GetType);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "getType", getTypeDelegate);

            getSafeIntervalDelegate = new JavaScriptNativeFunction(GetSafeInterval);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "getSafeInterval", getSafeIntervalDelegate);

            rollDelegate = new JavaScriptNativeFunction(Roll);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "roll", rollDelegate);

            stopRollDelegate = new JavaScriptNativeFunction(StopRoll);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "stopRoll", stopRollDelegate);

            rollToDistanceDelegate = new JavaScriptNativeFunction(RollToDistance);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "rollToDistance", rollToDistanceDelegate);

            driveForTimeDelegate = new JavaScriptNativeFunction(DriveForTime);
            // The script name is rollForTime even though the C# handler is DriveForTime, so
            // scripts must call rollForTime.
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "rollForTime", driveForTimeDelegate);
            
            setMainLedDelegate = new JavaScriptNativeFunction(SetMainLed);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setMainLed", setMainLedDelegate);

            setFrontLedDelegate = new JavaScriptNativeFunction(SetFrontLed);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setFrontLed", setFrontLedDelegate);

            setLedDelegate = new JavaScriptNativeFunction(SetLed);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setLed", setLedDelegate);

            setBackLedDelegate = new JavaScriptNativeFunction(SetBackLed);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setBackLed", setBackLedDelegate);

            setBackLedBrightnessDelegate = new JavaScriptNativeFunction(SetBackLedBrightness);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setBackLedBrightness", setBackLedBrightnessDelegate);

            setRawMotorDelegate = new JavaScriptNativeFunction(SetRawMotor);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setRawMotor", setRawMotorDelegate);

            setStabilizationDelegate = new JavaScriptNativeFunction(SetStabilization);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setStabilization", setStabilizationDelegate);
            
            resetAimDelegate = new JavaScriptNativeFunction(ResetAim);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "resetAim", resetAimDelegate);

            playSoundDelegate = new JavaScriptNativeFunction(PlaySound);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "playSound", playSoundDelegate);

            playAnimationDelegate = new JavaScriptNativeFunction(PlayAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "playAnimation", playAnimationDelegate);

            setDomePositionDelegate = new JavaScriptNativeFunction(SetDomePosition);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setDomePosition", setDomePositionDelegate);

            setShoulderModeDelegate = new JavaScriptNativeFunction(SetShoulderMode);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setShoulderMode", setShoulderModeDelegate);

            setHoloProjectorLedDelegate = new JavaScriptNativeFunction(SetHoloProjectorLed);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setHoloProjectorLed", setHoloProjectorLedDelegate);

            setLogicDisplayLedsDelegate = new JavaScriptNativeFunction(SetLogicDisplayLeds);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setLogicDisplayLeds", setLogicDisplayLedsDelegate);

            setDomeLedsDelegate = new JavaScriptNativeFunction(SetDomeLeds);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setDomeLeds", setDomeLedsDelegate);

            startIRBroadcastDelegate = new JavaScriptNativeFunction(StartIRBroadcast);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "startIRBroadcast", startIRBroadcastDelegate);

            stopIRBroadcastDelegate = new JavaScriptNativeFunction(StopIRBroadcast);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "stopIRBroadcast", stopIRBroadcastDelegate);

            startIRFollowDelegate = new JavaScriptNativeFunction(StartIRFollow);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "startIRFollow", startIRFollowDelegate);

            stopIRFollowDelegate = new JavaScriptNativeFunction(StopIRFollow);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "stopIRFollow", stopIRFollowDelegate);

            startIREvadeDelegate = new JavaScriptNativeFunction(StartIREvade);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "startIREvade", startIREvadeDelegate);

            stopIREvadeDelegate = new JavaScriptNativeFunction(StopIREvade);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "stopIREvade", stopIREvadeDelegate);

            sendIRMessageDelegate = new JavaScriptNativeFunction(SendIRMessage);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "sendIRMessage", sendIRMessageDelegate);

            listenForColorSensorDelegate = new JavaScriptNativeFunction(ListenForColorSensor);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "listenForColorSensor", listenForColorSensorDelegate);
            
            listenForIRMessageDelegate = new JavaScriptNativeFunction(ListenForIRMessage);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "listenForIRMessage", listenForIRMessageDelegate);

            clearMatrixDelegate = new JavaScriptNativeFunction(ClearMatrix);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "clearMatrix", clearMatrixDelegate);

            clearAnimationDelegate = new JavaScriptNativeFunction(ClearAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "clearAnimation", clearAnimationDelegate);
            
            setMatrixRotationDelegate = new JavaScriptNativeFunction(SetMatrixRotation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setMatrixRotation", setMatrixRotationDelegate);

            drawMatrixPixelDelegate = new JavaScriptNativeFunction(DrawMatrixPixel);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "drawMatrixPixel", drawMatrixPixelDelegate);

            drawMatrixLineDelegate = new JavaScriptNativeFunction(DrawMatrixLine);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "drawMatrixLine", drawMatrixLineDelegate);

            drawMatrixFillDelegate = new JavaScriptNativeFunction(DrawMatrixFill);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "drawMatrixFill", drawMatrixFillDelegate);

            scrollMatrixTextDelegate = new JavaScriptNativeFunction(ScrollMatrixText);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "scrollMatrixText", scrollMatrixTextDelegate);

            setMatrixCharacterDelegate = new JavaScriptNativeFunction(SetMatrixCharacter);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setMatrixCharacter", setMatrixCharacterDelegate);

            playMatrixAnimationDelegate = new JavaScriptNativeFunction(PlayMatrixAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "playMatrixAnimation", playMatrixAnimationDelegate);

            pauseMatrixAnimationDelegate = new JavaScriptNativeFunction(PauseMatrixAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "pauseMatrixAnimation", pauseMatrixAnimationDelegate);

            pauseAnimationDelegate = new JavaScriptNativeFunction(PauseAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "pauseAnimation", pauseAnimationDelegate);

            resumeMatrixAnimationDelegate = new JavaScriptNativeFunction(ResumeMatrixAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "resumeMatrixAnimation", resumeMatrixAnimationDelegate);

            resumeAnimationDelegate = new JavaScriptNativeFunction(ResumeAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "resumeAnimation", resumeAnimationDelegate);

            overrideMatrixAnimationSettingsDelegate = new JavaScriptNativeFunction(OverrideMatrixAnimationSettings);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "overrideMatrixAnimationSettings", overrideMatrixAnimationSettingsDelegate);

            saveMatrixAnimationsDelegate = new JavaScriptNativeFunction(SaveMatrixAnimations);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "saveMatrixAnimations", saveMatrixAnimationsDelegate);
            
            calibrateMagnetometerDelegate = new JavaScriptNativeFunction(CalibrateMagnetometer);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "calibrateMagnetometer", calibrateMagnetometerDelegate);

            setLiveSensorDataDelegate = new JavaScriptNativeFunction(SetLiveSensorData);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setLiveSensorData", setLiveSensorDataDelegate);

            clearDisplayDelegate = new JavaScriptNativeFunction(ClearDisplay);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "clearDisplay", clearDisplayDelegate);

            setDisplayRotationDelegate = new JavaScriptNativeFunction(SetDisplayRotation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setDisplayRotation", setDisplayRotationDelegate);

            setDisplayImageDelegate = new JavaScriptNativeFunction(SetDisplayImage);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setDisplayImage", setDisplayImageDelegate);

            setDisplayTextDelegate = new JavaScriptNativeFunction(SetDisplayText);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setDisplayText", setDisplayTextDelegate);

            setDisplayAnimationDelegate = new JavaScriptNativeFunction(SetDisplayAnimation);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setDisplayAnimation", setDisplayAnimationDelegate);

            setDisplayColorDelegate = new JavaScriptNativeFunction(SetDisplayColor);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "setDisplayColor", setDisplayColorDelegate);

            listenForAnimationCompleteDelegate = new JavaScriptNativeFunction(ListenForAnimationComplete);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "listenForAnimationComplete", listenForAnimationCompleteDelegate);

            getAnimationCompleteStatusDelegate = new JavaScriptNativeFunction(GetAnimationCompleteStatus);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "getAnimationCompleteStatus", getAnimationCompleteStatusDelegate);

            getActiveControlSystemDelegate = new JavaScriptNativeFunction(GetActiveControlSystem);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(toyObject, "getActiveControlSystem", getActiveControlSystemDelegate);
        }

        /// <summary>
        /// Returns the connected toy's canvas identifier as a JavaScript string. Every step of the
        /// member chain is null-conditional, so a missing toy, robot type, program robot type or
        /// identifier produces an empty string instead of a NullReferenceException.
        /// </summary>
        private JavaScriptValue GetType(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            string type = RobotManager.Instance.GetToy()?.RobotType?.GetProgramRobotType()?.CanvasIdentifier ?? "";
            Logger.Instance.Information("JSControllerToyInterface.GetType: " + type);
            return JavaScriptValue.FromString(type);
        }

        /// <summary>
        /// Reads no arguments and hands the manager's command time slice back to the script
        /// unchanged as a JavaScript number.
        /// </summary>
        private JavaScriptValue GetSafeInterval(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.GetSafeInterval");
            return JavaScriptValue.FromInt32(RobotManager.Instance.GetConnectedRobotCommandTimeSlice());
        }
        
        /// <summary>
        /// The script call is roll(heading, speed, isRotating). The engine puts the this value in
        /// arguments[0], which is why script parameters start at index 1 here and in every other
        /// handler.
        /// </summary>
        private JavaScriptValue Roll(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            int heading = arguments[1].ConvertToNumber().ToInt32();
            int speed = arguments[2].ConvertToNumber().ToInt32();
            // isRotating follows JavaScript truthiness, so 0, an empty string, null or undefined
            // all give false.
            bool isRotating = arguments[3].ConvertToBoolean().ToBoolean();

            Logger.Instance.Information($"JSControllerToyInterface.Roll - heading: {heading}, speed: {speed}, isRotating: {isRotating}");
            // Heading narrows to ushort and speed to short. Under unchecked conversion, a heading
            // of -90 becomes 65446 and a speed of 40000 becomes -25536, so out-of-range script
            // values reach the robot wrapped rather than clamped.
            RobotManager.Instance.Roll((ushort)heading, (short)speed, isRotating);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue StopRoll(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Only a heading is read, and it is narrowed to ushort the same way as in Roll.
            int heading = arguments[1].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.StopRoll heading: {heading}");
            RobotManager.Instance.StopRoll((ushort)heading);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue RollToDistance(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            short heading = (short)arguments[1].ConvertToNumber().ToInt32();
            sbyte speed = (sbyte)arguments[2].ConvertToNumber().ToInt32();
            float distance = (float)arguments[3].ConvertToNumber().ToDouble();
            
            RobotManager.Instance.RollToDistance(heading, speed, distance);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Mirrors RollToDistance, with a duration in place of a distance. The same short and sbyte
        /// narrowing applies, so a speed of 128 arrives as -128. Nothing is logged.
        /// </summary>
        private JavaScriptValue DriveForTime(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            short heading = (short)arguments[1].ConvertToNumber().ToInt32();
            sbyte speed = (sbyte)arguments[2].ConvertToNumber().ToInt32();
            float duration = (float)arguments[3].ConvertToNumber().ToDouble();

            RobotManager.Instance.DriveForTime(heading, speed, duration);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// The single argument is a bit mask narrowed to a byte, so only its low eight bits reach
        /// SetLiveSensorDataWithSensorMask; for example, 257 arrives as 1.
        /// </summary>
        private JavaScriptValue SetLiveSensorData(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            byte sensorMask = (byte)arguments[1].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetLiveSensorData sensorMask: {sensorMask}");
            RobotManager.Instance.SetLiveSensorDataWithSensorMask(sensorMask);

            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// The script call is setMainLed(r, g, b). Each channel is cast to byte, so values outside
        /// 0 to 255 wrap: 256 becomes 0 and -1 becomes 255. This path always passes false as the
        /// fourth argument to SetMainLed.
        /// </summary>
        private JavaScriptValue SetMainLed(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            byte red = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[3].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetMainLed r: {red} g: {green} b: {blue}");
            RobotManager.Instance.SetMainLed(red, green, blue, false);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Uses the same r, g, b layout and byte wrapping as SetMainLed and forwards to
        /// SetFrontLed, which takes no extra flag.
        /// </summary>
        private JavaScriptValue SetFrontLed(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            byte red = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[3].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetFrontLed r: {red} g: {green} b: {blue}");
            RobotManager.Instance.SetFrontLed(red, green, blue);
            return  JavaScriptValue.Invalid;
        }

        /// <summary>
        /// A leading LED name string comes before the three channels, so the colour indices shift
        /// to 2 through 4. The name is passed through untouched; matching it to a physical LED
        /// happens inside RobotManager.SetLed.
        /// </summary>
        private JavaScriptValue SetLed(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            string ledName = arguments[1].ConvertToString().ToString();
            byte red = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[3].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[4].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetLed led: {ledName} r: {red} g: {green} b: {blue}");
            RobotManager.Instance.SetLed(ledName, red, green, blue);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Uses the same r, g, b layout and byte wrapping as SetMainLed and forwards to SetBackLed.
        /// </summary>
        private JavaScriptValue SetBackLed(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            byte red = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[3].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetBackLed: r: {red} g: {green} b: {blue}");
            RobotManager.Instance.SetBackLed(red, green, blue);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Brightness is read as an int and narrowed to byte only at the call. The log therefore
        /// shows the script's value while the robot receives its low eight bits: 300 is logged as
        /// 300 but sent as 44.
        /// </summary>
        private JavaScriptValue SetBackLedBrightness(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            int brightness = arguments[1].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetBackLedBrightness: {brightness}");
            RobotManager.Instance.SetBackLedBrightness((byte)brightness);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Turns signed script speeds into a direction mode plus a magnitude for each side. For
        /// left -120 and right 80, leftReverse becomes true and the left magnitude becomes 120, so
        /// the manager receives Reverse 120 and Forward 80.
        /// </summary>
        private JavaScriptValue SetRawMotor(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            int leftSpeed = arguments[1].ConvertToNumber().ToInt32();
            int rightSpeed = arguments[2].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetRawMotor: left: {leftSpeed} right {rightSpeed}");
            // Zero counts as forward because the test is strictly less than zero.
            bool leftReverse = leftSpeed < 0;
            bool rightReverse = rightSpeed < 0;
            leftSpeed = leftReverse ? -leftSpeed : leftSpeed;
            rightSpeed = rightReverse ? -rightSpeed : rightSpeed;

            // Magnitudes are cast to byte after the sign is removed, so anything above 255 wraps;
            // -300 becomes Reverse with a magnitude of 44.
            RobotManager.Instance.SetRawMotor(leftReverse ? RawMotorModes.Reverse : RawMotorModes.Forward, (byte)leftSpeed, rightReverse ? RawMotorModes.Reverse : RawMotorModes.Forward, (byte)rightSpeed);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetStabilization(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Uses JavaScript truthiness: 0, NaN, an empty string, null and undefined turn
            // stabilization off, and any other value turns it on.
            bool onOff = arguments[1].ConvertToBoolean().ToBoolean();

            Logger.Instance.Information($"JSControllerToyInterface.SetStabilization: {onOff}");
            RobotManager.Instance.SetStabilization(onOff);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Takes no arguments. The script-facing name is resetAim, and it is implemented by the
        /// manager's ResetHeading.
        /// </summary>
        private JavaScriptValue ResetAim(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.ResetAim");
            RobotManager.Instance.ResetHeading();
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue PlaySound(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The script value is converted with JavaScript string rules, so the number 3 arrives
            // as the text 3; the name then goes unchanged to PlayRobotSound.
            string soundName = arguments[1].ConvertToString().ToString();

            Logger.Instance.Information("JSControllerToyInterface.PlaySound: " + soundName);
            RobotManager.Instance.PlayRobotSound(soundName);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue PlayAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Converts the animation name with the same string rules as PlaySound and forwards it
            // unchanged to the manager.
            string animationName = arguments[1].ConvertToString().ToString();

            Logger.Instance.Information("JSControllerToyInterface.PlayAnimation: " + animationName);
            RobotManager.Instance.PlayAnimation(animationName);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue PauseAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.PauseAnimation");
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue ResumeAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.ResumeAnimation");
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue ClearAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.ClearAnimation");
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetDomePosition(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The dome position is passed through as a full int with no narrowing or range check,
            // unlike most numeric arguments in this class.
            int headPosition = arguments[1].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetDomePosition {headPosition}");
            RobotManager.Instance.SetDomePosition(headPosition);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetShoulderMode(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The mode is a free-form string forwarded to SetShoulderPostion; any mapping from
            // text to a shoulder position happens there.
            string mode = arguments[1].ConvertToString().ToString();

            Logger.Instance.Information("JSControllerToyInterface.SetShoulderMode: " + mode);
            RobotManager.Instance.SetShoulderPostion(mode);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetHoloProjectorLed(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Brightness narrows to byte, so 0 to 255 passes through unchanged and larger values
            // wrap.
            byte brightness = (byte)arguments[1].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetHoloProjectorLed: {brightness}");
            RobotManager.Instance.SetHoloProjectorBrightness(brightness);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetLogicDisplayLeds(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Uses the same byte narrowing as SetHoloProjectorLed and forwards to the logic
            // display brightness setter.
            byte brightness = (byte)arguments[1].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetLogicDisplayLeds: {brightness}");
            RobotManager.Instance.SetLogicDisplayBrightness(brightness);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetDomeLeds(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Scales a script level of 0 to 15 onto 0 to 255 with integer arithmetic: 15 gives
            // 255, 8 gives 2040 / 15 = 136 and 1 gives 17. Multiplying before dividing keeps small
            // levels from rounding to zero. Levels above 15 exceed a byte and wrap, so 16 gives
            // 272, which becomes 16.
            byte brightness = (byte)(arguments[1].ConvertToNumber().ToInt32() * 255 / 15);
            
            Logger.Instance.Information($"JSControllerToyInterface.SetDomeLeds: {brightness}");
            RobotManager.Instance.SetHeadLedBrightness(brightness);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue StartIRBroadcast(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Reads argument 1 as the near code and argument 2 as the far code, then passes the
            // far code first to StartRobotToRobotInfraredBroadcasting. The log line follows the
            // manager's order.
            byte nearCode = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte farCode = (byte)arguments[2].ConvertToNumber().ToInt32();
            
            Logger.Instance.Information($"JSControllerToyInterface.StartIRBroadcast: farCode: {farCode}, nearCode: {nearCode}");
            RobotManager.Instance.StartRobotToRobotInfraredBroadcasting(farCode, nearCode);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue StopIRBroadcast(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.StopIRBroadcast");
            RobotManager.Instance.StopRobotToRobotInfraredBroadcasting();
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue StartIRFollow(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Uses the same argument order as StartIRBroadcast: the near code from index 1 and the
            // far code from index 2, with the far code passed first.
            byte nearCode = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte farCode = (byte)arguments[2].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.StartIRFollow: farCode: {farCode}, nearCode: {nearCode}");
            RobotManager.Instance.StartRobotToRobotInfraredFollowing(farCode, nearCode);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue StopIRFollow(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.StopIRFollow");
            RobotManager.Instance.StopRobotToRobotInfraredFollowing();
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue StartIREvade(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Reads argument 1 as the far code and argument 2 as the near code, the opposite index
            // order from StartIRBroadcast and StartIRFollow. Both values still go to the manager
            // with the far code first.
            byte farCode = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte nearCode = (byte)arguments[2].ConvertToNumber().ToInt32();
            
            Logger.Instance.Information($"JSControllerToyInterface.StartIREvade: farCode: {farCode}, nearCode: {nearCode}");
            RobotManager.Instance.StartRobotToRobotInfraredEvading(farCode, nearCode);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue StopIREvade(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.StopIREvade");
            RobotManager.Instance.StopRobotToRobotInfraredEvading();
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SendIRMessage(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Both the message code and the strength narrow to byte before sending, so values
            // above 255 wrap.
            byte irMessageCode = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte strength = (byte)arguments[2].ConvertToNumber().ToInt32();
            
            Logger.Instance.Information($"JSControllerToyInterface.SendIRMessage: code: {irMessageCode}, strength: {strength}");
            RobotManager.Instance.SendRobotToRobotInfraredMessage(irMessageCode, strength);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Collects up to eight message codes from a script array and stops at the first missing
        /// index. For example, [3, 5] yields two codes, a sparse array like [1, , 4] yields only 1,
        /// and an array of ten keeps the first eight.
        /// </summary>
        private JavaScriptValue ListenForIRMessage(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Caps how many codes are read; elements past the cap are ignored without error.
            const int MaximumCodes = 8;
            
            JavaScriptValue messageCodes = arguments[1];
            // Strength goes through its string form and uint.Parse, so the script value must print
            // as a non-negative whole number. 3 works, 2.5 throws FormatException and -1 throws
            // OverflowException, ending the call before any listening starts.
            uint strength = uint.Parse(arguments[2].ConvertToString().ToString());

            var codes = new List<int>();
            for (var i = 0; i < MaximumCodes; i++)
            {
                // Each index is built as a JavaScript number so the lookup reads the array's
                // numeric property.
                var arrayIndexValue = JavaScriptValue.FromInt32(i);
                if (!messageCodes.HasIndexedProperty(arrayIndexValue))
                {
                    break;
                }

                // Elements are read with ToInt32 directly, without the ConvertToNumber step used
                // elsewhere, so they are expected to already be numbers.
                codes.Add(messageCodes.GetIndexedProperty(arrayIndexValue).ToInt32());
            }

            Logger.Instance.Information("JSControllerToyInterface.ListenForIRMessage");
            // An empty script array reaches the manager as an empty list, and strength is passed
            // as a uint.
            RobotManager.Instance.ListenForRobotToRobotInfraredMessage(codes, strength);
            return JavaScriptValue.Invalid;
        }
        
        /// <summary>
        /// Builds a colour palette of at most twelve entries from a script array of objects with r,
        /// g and b properties. Like ListenForIRMessage, it stops at the first missing index. An
        /// empty array passes an empty list to SetActiveColorPalette.
        /// </summary>
        private JavaScriptValue ListenForColorSensor(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The argument count is appended with no separator, so a call with three arguments
            // logs as ListenForColorSensor3.
            Logger.Instance.Information("JSControllerToyInterface.ListenForColorSensor" + arguments.Length.ToString());
            JavaScriptValue colorPalleteArray = arguments[1];
            int maximumColors = 12;

            // The property keys are created once outside the loop and reused for every palette
            // entry.
            JavaScriptValue redKey = JavaScriptValue.FromString("r");
            JavaScriptValue greenKey = JavaScriptValue.FromString("g");
            JavaScriptValue blueKey = JavaScriptValue.FromString("b");

            var colorPallete = new List<RobotColor>();
            for (var i = 0; i < maximumColors; i++)
            {
                var arrayIndexValue = JavaScriptValue.FromInt32(i);
                if (!colorPalleteArray.HasIndexedProperty(arrayIndexValue))
                {
                    break;
                }

                // Each element is converted to an object. Passing the string keys to
                // GetIndexedProperty looks up properties the way obj["r"] would in script.
                var colorObject = colorPalleteArray.GetIndexedProperty(arrayIndexValue).ConvertToObject();
                // Channels narrow to byte, so a component of 256 becomes 0 and -1 becomes 255.
                var red = (byte)colorObject.GetIndexedProperty(redKey).ToInt32();
                var green = (byte)colorObject.GetIndexedProperty(greenKey).ToInt32();
                var blue = (byte)colorObject.GetIndexedProperty(blueKey).ToInt32();

                var color = new RobotColor();
                color.Red = red;
                color.Green = green;
                color.Blue = blue;

                colorPallete.Add(color);
            }

            // The list keeps the script array's order.
            RobotManager.Instance.SetActiveColorPalette(colorPallete);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Clears the matrix by resetting the compressed frame player animation; no other manager
        /// call is made.
        /// </summary>
        private JavaScriptValue ClearMatrix(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.ClearMatrix");
            RobotManager.Instance.ResetCompressedFramePlayerAnimation();
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetMatrixRotation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            int matrixRotation = arguments[1].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetMatrixRotation {matrixRotation} degrees");
            Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FrameRotationOptions frameRotation;
            // Only exactly 90, 180 and 270 select a rotation. 0 and every other value, such as 45,
            // -90 or 360, fall through to Normal.
            switch(matrixRotation) {
                case 90 :
                    frameRotation = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FrameRotationOptions.Rotate90Degrees;
                    break;
                case 180 :
                    frameRotation = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FrameRotationOptions.Rotate180Degrees;
                    break;
                case 270 :
                    frameRotation = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FrameRotationOptions.Rotate270Degrees;
                    break;
                case 0 :
                default :
                    frameRotation = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FrameRotationOptions.Normal;
                    break;
            }
            // The chosen option is applied through the compressed frame player, the same player
            // used by the other matrix drawing calls.
            RobotManager.Instance.SetCompressedFramePlayerFrameRotation(frameRotation);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue DrawMatrixPixel(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The script order is r, g, b, x, y, but SetCompressedFramePlayerPixel takes
            // coordinates first, so the values are reordered at the call. All five narrow to byte.
            byte red = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[3].ConvertToNumber().ToInt32();
            byte x = (byte)arguments[4].ConvertToNumber().ToInt32();
            byte y = (byte)arguments[5].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.DrawMatrixPixel r: {red}, g: {green}, b: {blue}, x: {x}, y: {y}");
            RobotManager.Instance.SetCompressedFramePlayerPixel(x, y, red, green, blue);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue DrawMatrixLine(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The script order is colour, then start point, then end point. The manager call puts
            // both points first and the colour last, and all seven values narrow to byte.
            byte red = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[3].ConvertToNumber().ToInt32();
            byte startX = (byte)arguments[4].ConvertToNumber().ToInt32();
            byte startY = (byte)arguments[5].ConvertToNumber().ToInt32();
            byte endX = (byte)arguments[6].ConvertToNumber().ToInt32();
            byte endY = (byte)arguments[7].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.DrawMatrixLine r: {red}, g: {green}, b: {blue}, x0: {startX}, y0: {startY},  x1: {endX}, y1: {endY}");
            RobotManager.Instance.DrawCompressedFramePlayerLineCommand(startX, startY, endX, endY, red, green, blue);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue DrawMatrixFill(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Uses the same seven-argument layout and reordering as DrawMatrixLine and forwards to
            // the fill command with the two corners first.
            byte red = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[3].ConvertToNumber().ToInt32();
            byte startX = (byte)arguments[4].ConvertToNumber().ToInt32();
            byte startY = (byte)arguments[5].ConvertToNumber().ToInt32();
            byte endX = (byte)arguments[6].ConvertToNumber().ToInt32();
            byte endY = (byte)arguments[7].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.DrawMatrixFill  r: {red}, g: {green}, b: {blue}, x0: {startX}, y0: {startY},  x1: {endX}, y1: {endY}");
            RobotManager.Instance.DrawCompressedFramePlayerFillCommand(startX, startY, endX, endY, red, green, blue);

            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue ScrollMatrixText(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The text comes first from the script but is passed last to the manager, after the
            // colour and speed. Speed narrows to byte like the colour channels.
            string text = arguments[1].ConvertToString().ToString();
            byte red = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[3].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[4].ConvertToNumber().ToInt32();
            byte speed = (byte)arguments[5].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.ScrollMatrixText text: {text}, r: {red}, g: {green}, b: {blue}, speed: {speed}");
            RobotManager.Instance.SetCompressedFramePlayerTextScrollingCommand(red, green, blue, speed, text);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetMatrixCharacter(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Only the first character's ASCII byte is sent. Encoding.ASCII replaces characters
            // outside 0 to 127 with a question mark, so é is sent as 63, and a longer string such
            // as AB sends only 65.
            string character = arguments[1].ConvertToString().ToString();
            byte red = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[3].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[4].ConvertToNumber().ToInt32();
            var characterCodePoint = Encoding.ASCII.GetBytes(character);

            // An empty string produces no bytes, so characterCodePoint[0] throws
            // IndexOutOfRangeException. Logging comes after this call, so such a failure leaves no
            // log entry from this handler.
            RobotManager.Instance.SetCompressedFramePlayerSingleCharacterCommand(red, green, blue, characterCodePoint[0]);
            Logger.Instance.Information($"JSControllerToyInterface.SetMatrixCharacter {character} r: {red} g: {green} b: {blue}");
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// The only handler that tolerates missing arguments: if reading index 1 fails, the
        /// animation index defaults to 0, and if reading index 2 fails, looping defaults to true.
        /// Calling playMatrixAnimation() with no arguments therefore plays animation 0 on a loop.
        /// </summary>
        private JavaScriptValue PlayMatrixAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.PlayMatrixAnimation");
            int index;
            try
            {
                index = arguments[1].ConvertToNumber().ToInt32();
            }
            catch
            {
                index = 0;
            }

            bool loop;
            try
            {
                // An explicitly passed undefined does not throw; it converts to false. So
                // playMatrixAnimation(2, undefined) does not loop, while playMatrixAnimation(2)
                // does.
                loop = arguments[2].ConvertToBoolean().ToBoolean();
            }
            catch
            {
                loop = true;
            }

            // The index narrows to byte, so 256 plays animation 0.
            RobotManager.Instance.PlayCompressedFramePlayerAnimation((byte)index, loop);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue PauseMatrixAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.PauseMatrixAnimation");
            RobotManager.Instance.PauseCompressedFramePlayerAnimation();

            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue ResumeMatrixAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.ResumeMatrixAnimation");
            // Pausing and resuming use differently named manager methods: pause calls
            // PauseCompressedFramePlayerAnimation and resume calls ResumeMatrixAnimation.
            RobotManager.Instance.ResumeMatrixAnimation();
            return JavaScriptValue.Invalid;
        }
        
        private JavaScriptValue OverrideMatrixAnimationSettings(
           JavaScriptValue callee,
           bool isConsntructCall,
           JavaScriptValue[] arguments,
           ushort argCount,
           IntPtr data)
        {
            // The frame rate narrows to byte, so values above 255 wrap.
            byte fps = (byte)arguments[1].ConvertToNumber().ToInt32();
            string transition = arguments[2].ConvertToString().ToString();

            Logger.Instance.Information($"JSControllerToyInterface.OverrideMatrixAnimationSettings: fps: {fps}, transition: {transition}");
            Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FadeOverrideOptions fadeOption;
            // The comparison is exact and case-sensitive. Only fade enables fading; none, Fade and
            // any other text all choose NoFading.
            switch (transition) {
                case "none" :
                    fadeOption = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FadeOverrideOptions.NoFading;
                    break;
                case "fade" :
                    fadeOption = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FadeOverrideOptions.FadingAnimations;
                    break;
                default:
                    fadeOption = Sytavan.SDK.Robot.Convenience.UWP.Commands.Io.FadeOverrideOptions.NoFading;
                    break;
            }
            RobotManager.Instance.OverrideMatrixAnimationGlobalSettings(fps, fadeOption);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Parses a JSON string of matrix animations and saves them only when
        /// GetFrameCountExceededErrorMessage returns null. On success, the response reports the
        /// total frames across all animations; for example, animations of 3 and 5 frames give
        /// NumberFrames 8.
        /// </summary>
        private JavaScriptValue SaveMatrixAnimations(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            string animationsJson = arguments[1].ConvertToString().ToString();

            Logger.Instance.Information("JSControllerToyInterface.SaveMatrixAnimations");
            // No exception from parsing is caught here, so one leaves this handler before the
            // frame check runs.
            List<Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations.Animation> storedAnimations = AnimationExtentions.AnimationsFromJson(animationsJson);
            var errorMessage = AnimationExtentions.GetFrameCountExceededErrorMessage(storedAnimations);

            if (errorMessage == null)
            {
                // Select and Sum count the frames of each animation; an empty animation list gives
                // NumberFrames 0.
                RobotManager.Instance.SaveMatrixAnimations(storedAnimations, new SaveMatrixAnimationsResponse { Success = true, NumberFrames = storedAnimations.Select(a => a.Frames.Count()).Sum() });
            }
            else 
            {
                // When the frame-limit check returns a message, nothing is saved and the running
                // program is stopped. The message text is not passed on from here.
                RobotManager.Instance.StopProgram();
            }

            // Returns JavaScript true on both branches.
            return JavaScriptValue.True;
        }

        private JavaScriptValue ClearDisplay(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // argCount includes the engine-supplied this argument, and it is logged even though no
            // arguments are read.
            Logger.Instance.Information($"JSControllerToyInterface.ClearDisplay: {argCount}");
            RobotManager.Instance.ClearDisplay();
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetDisplayRotation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            int rotation = arguments[1].ConvertToNumber().ToInt32();
            Logger.Instance.Information($"JSControllerToyInterface.SetDisplayRotation rotation: {rotation}");
            // The integer is cast straight to DisplayRotations without validation, so a number
            // with no matching enum member still passes through as that raw value.
            RobotManager.Instance.SetDisplayRotation((DisplayRotations)rotation);
            
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetDisplayImage(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // The image name is converted with JavaScript string rules and forwarded unchanged.
            string name = arguments[1].ConvertToString().ToString();
            
            Logger.Instance.Information($"JSControllerToyInterface.SetDisplayImage: {argCount} {name}");
            RobotManager.Instance.SetDisplayImage(name);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetDisplayText(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Trims surrounding whitespace, then turns each two-character sequence of a backslash
            // followed by n into a real newline. A value made of two spaces, Hi, backslash, n,
            // There and a trailing space becomes Hi, a newline, then There. Because Trim runs
            // first, an escaped sequence at the very end survives as a trailing newline.
            string text = arguments[1].ConvertToString().ToString().Trim().Replace("\\n", "\n");

            JavaScriptValue redKey = JavaScriptValue.FromString("r");
            JavaScriptValue greenKey = JavaScriptValue.FromString("g");
            JavaScriptValue blueKey = JavaScriptValue.FromString("b");

            // Text and background colours arrive as objects with r, g and b properties. They are
            // read by key like the palette entries in ListenForColorSensor, and each channel
            // narrows to byte.
            JavaScriptValue textColorObject = arguments[2].ConvertToObject();
            byte textRed = (byte)textColorObject.GetIndexedProperty(redKey).ToInt32();
            byte textGreen = (byte)textColorObject.GetIndexedProperty(greenKey).ToInt32();
            byte textBlue = (byte)textColorObject.GetIndexedProperty(blueKey).ToInt32();

            JavaScriptValue backgroundColorObject = arguments[3].ConvertToObject();
            byte backgroundRed = (byte)backgroundColorObject.GetIndexedProperty(redKey).ToInt32();
            byte backgroundGreen = (byte)backgroundColorObject.GetIndexedProperty(greenKey).ToInt32();
            byte backgroundBlue = (byte)backgroundColorObject.GetIndexedProperty(blueKey).ToInt32();

            string fontName = arguments[4].ConvertToString().ToString();
            FontIndices fontIndex;
            // The TryParse result is ignored: for an unknown name, fontIndex keeps
            // default(FontIndices), the value 0. Parsing is case-sensitive and also accepts
            // numeric text, so 2 yields the enum value 2.
            Enum.TryParse(fontName, out fontIndex);

            // Only the red components are logged, not the full colours or the font.
            Logger.Instance.Information($"JSControllerToyInterface.SetDisplayText: {argCount} textRed: {textRed} backgroundRed: {backgroundRed} text: {text}");
            RobotManager.Instance.SetDisplayText(text, textRed, textGreen, textBlue, backgroundRed, backgroundGreen, backgroundBlue, fontIndex);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetDisplayAnimation(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            string animationName = arguments[1].ConvertToString().ToString();
            // Looping follows JavaScript truthiness, so 1 or any non-empty string loops, while 0
            // or false does not.
            bool loop = arguments[2].ConvertToBoolean().ToBoolean();

            Logger.Instance.Information($"JSControllerToyInterface.SetDisplayAnimation: {argCount} {animationName} {loop}");
            // The animation name goes to the manager unchanged, together with the loop flag.
            RobotManager.Instance.SetDisplayAnimation(animationName, loop);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetDisplayColor(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Uses the same r, g, b byte layout as SetMainLed and applies it to the display
            // colour.
            byte red = (byte)arguments[1].ConvertToNumber().ToInt32();
            byte green = (byte)arguments[2].ConvertToNumber().ToInt32();
            byte blue = (byte)arguments[3].ConvertToNumber().ToInt32();

            Logger.Instance.Information($"JSControllerToyInterface.SetDisplayColor: {argCount} {red} {green} {blue}");
            RobotManager.Instance.SetDisplayColor(red, green, blue);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue ListenForAnimationComplete(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            // Truthiness decides whether listening is turned on; false, 0 or an empty string turns
            // it off.
            bool enabled = arguments[1].ConvertToBoolean().ToBoolean();
            
            Logger.Instance.Information($"JSControllerToyInterface.ListenForAnimationComplete: {argCount} enabled: {enabled}");
            RobotManager.Instance.ListenForAnimationComplete(enabled);
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue GetAnimationCompleteStatus(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.GetAnimationCompleteStatus");
            RobotManager.Instance.GetAnimationCompleteStatus();
            return JavaScriptValue.Invalid;
        }
        /// <summary>
        /// Takes no arguments and triggers the manager's calibrate-to-north command.
        /// </summary>
        private JavaScriptValue CalibrateMagnetometer(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.CalibrateMagnetometer");
            RobotManager.Instance.MagnetometerCalibrateToNorthCommand();
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue GetActiveControlSystem(
            JavaScriptValue callee,
            bool isConsntructCall,
            JavaScriptValue[] arguments,
            ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Information("JSControllerToyInterface.GetActiveControlSystem");

            RobotManager.Instance.GetActiveControlSystem();

            return JavaScriptValue.Invalid;
        }
    }
}
