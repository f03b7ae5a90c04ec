/*
 * Exposes C# handlers to scripts running in the Chakra engine by putting a `_Native` object in the
 * JavaScript global scope with twelve named functions. Script code calls these functions, and each
 * handler reads its input from `arguments[1]` and forwards it to the `RobotManager` singleton,
 * usually only when `IsProgramRunning` is true. The constructor only stores the runtime bridge, so
 * `RegisterWithJavascript` must run before any script calls `_Native`. `OnLoaded` is the one
 * handler that calls back into the bridge, to start the program.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ChakraHost.Hosting;
using LorveRix.Manager;
using Sytavan.Edu.Helper;

namespace LorveRix.JavaScriptController;

/// <summary>
/// Every handler returns `JavaScriptValue.Invalid` except `GetTimeSlice`, so scripts get no result
/// from the robot calls.
/// </summary>
public class JSControllerNativeInterface
{
    /// <summary>
    /// Each handler delegate is kept in a field so it stays reachable as long as this object lives,
    /// since a delegate given to the native engine and held only in a local variable could be
    /// garbage collected while script code can still call it.
    /// </summary>
    private JavaScriptNativeFunction getTimeSliceDelegate;
    private JavaScriptNativeFunction onLoadedDelegate;
    private JavaScriptNativeFunction onStartedDelegate;
    private JavaScriptNativeFunction playSoundDelegate;
    private JavaScriptNativeFunction speakDelegate;
    private JavaScriptNativeFunction exitProgramDelegate;
    private JavaScriptNativeFunction onConsoleLogDelegate;
    private JavaScriptNativeFunction returnRequestHeadingDelegate;
    private JavaScriptNativeFunction returnElapsedTimeDelegate;
    private JavaScriptNativeFunction returnRequestSpeedDelegate;
    private JavaScriptNativeFunction registerSoftwareButtonDelegate;
    private JavaScriptNativeFunction driveDelegate;

    /// <summary>
    /// Receives `DoStartProgram` when the script reports that it has loaded.
    /// </summary>
    private JavaScriptRuntimeBridge javaScriptRuntimeBridge;
        
    public JSControllerNativeInterface(JavaScriptRuntimeBridge javaScriptRuntimeBridge)
    {
        this.javaScriptRuntimeBridge = javaScriptRuntimeBridge;
    }


    /// <summary>
    /// Creates `_Native` first, because each registration attaches its function to that object.
    /// Each delegate is assigned to its field before it is registered, so the engine never holds a
    /// delegate that nothing on the C# side references.
    /// </summary>
    public void RegisterWithJavascript()
    {
        // Register object

        JavaScriptValue jsObject = JavaScriptUtilities.AddObjectToJavaScriptGlobalScope("_Native");

        getTimeSliceDelegate = this.GetTimeSlice;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "getTimeSlice", getTimeSliceDelegate);

        onLoadedDelegate = this.OnLoaded;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "onLoaded", onLoadedDelegate);

        onStartedDelegate = this.OnStarted;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "onStarted", onStartedDelegate);

        playSoundDelegate = this.PlaySound;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "playSound", playSoundDelegate);
            
        speakDelegate = this.Speak;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "speak", speakDelegate);

        exitProgramDelegate = this.ExitProgram;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "exitProgram", exitProgramDelegate);

        onConsoleLogDelegate = this.OnConsoleLog;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "onConsoleLog", onConsoleLogDelegate);

        returnRequestHeadingDelegate = this.ReturnRequestHeading;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "returnRequestHeading", returnRequestHeadingDelegate);
            
        returnElapsedTimeDelegate = this.ReturnElapsedTime;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "returnElapsedTime", returnElapsedTimeDelegate);
            
        returnRequestSpeedDelegate = this.ReturnRequestSpeed;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "returnRequestSpeed", returnRequestSpeedDelegate);
            
        registerSoftwareButtonDelegate = this.RegisterSoftwareButton;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "registerSoftwareButton", registerSoftwareButtonDelegate);
            
        driveDelegate = this.Drive;
        JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(jsObject, "drive", driveDelegate);
    }

    /// <summary>
    /// Ignores its arguments and always returns the fixed integer 30.
    /// </summary>
    private JavaScriptValue GetTimeSlice(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.GetTimeSlice");
        return JavaScriptValue.FromInt32(30);
    }

    private JavaScriptValue OnLoaded(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.OnLoaded");
        // Script loading triggers the program start here, so the start depends on the script
        // calling `onLoaded`.
        javaScriptRuntimeBridge.DoStartProgram();
        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue OnStarted(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.OnStarted");
        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue PlaySound(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        // Index 0 holds the JavaScript `this` value, so the first script argument is at index 1.
        // The value is converted and logged even when no program is running.
        var sound = arguments[1].ConvertToString().ToString();

        Logger.Instance.Debug($"JSControllerNativeInterface.PlaySound ({sound})");

        // The sound plays only while a program is running. Otherwise the call only logs.
        if (RobotManager.Instance.IsProgramRunning)
            RobotManager.Instance.PlayNativeSound(sound, true, null);

        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue Speak(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount,
        IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.Speak");
            
        if (RobotManager.Instance.IsProgramRunning)
        {
            // The message is converted only inside the running check, unlike `PlaySound`, which
            // converts its argument first.
            var message = arguments[1].ConvertToString().ToString();
            RobotManager.Instance.Speak(message);
        }

        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue ExitProgram(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.ExitProgram " + Thread.CurrentThread.Name);

        // Stops the program without checking `IsProgramRunning`, unlike the other robot calls.
        RobotManager.Instance.StopProgram();
            
        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue OnConsoleLog(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        // Any script value is turned into a string before logging, so objects and numbers are
        // logged in their JavaScript string form.
        var message = arguments[1].ConvertToString().ToString();
        Logger.Instance.Debug("JSControllerNativeInterface.OnConsoleLog message: " + message);
            
        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue ReturnRequestHeading(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.ReturnRequestHeading " + Thread.CurrentThread.Name);

        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue ReturnElapsedTime(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.ReturnElapsedTime " + Thread.CurrentThread.Name);

        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue ReturnRequestSpeed(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.ReturnRequestSpeed " + Thread.CurrentThread.Name);

        return JavaScriptValue.Invalid;
    }

    private JavaScriptValue RegisterSoftwareButton(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        Logger.Instance.Debug("JSControllerNativeInterface.RegisterSoftwareButton");

        // When no program is running, the argument is never read and no buttons are registered.
        if (RobotManager.Instance.IsProgramRunning)
        {
            var buttonList = new List<string>();
            
            var text = arguments[1].ConvertToString().ToString();

            // Splits on commas with no trimming and no removal of empty entries. For example, "a,
            // b" gives "a" and " b", and an empty string gives one empty entry.
            foreach (var button in text.Split(","))
            {
                buttonList.Add(button);
            }
            
            RobotManager.Instance.RegisterSoftwareButton(buttonList);
        }

        return JavaScriptValue.Invalid;
    }
        
    private JavaScriptValue Drive(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount, IntPtr data)
    {
        // Unlike the other handlers, this one logs only when a program is running.
        if (RobotManager.Instance.IsProgramRunning)
        {
            // Uses JavaScript truthiness, so `0`, an empty string, `null` and `undefined` all
            // become false, and any non-empty string becomes true.
            var value = arguments[1].ConvertToBoolean().ToBoolean();
            
            Logger.Instance.Debug($"JSControllerNativeInterface.Drive({value})");

            RobotManager.Instance.Drive(value);
        }

        return JavaScriptValue.Invalid;
    }
}
