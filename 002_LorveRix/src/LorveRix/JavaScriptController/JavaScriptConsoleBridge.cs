/*
 * Gives scripts run in the Chakra engine a console object whose log, info, warn and error methods
 * write to the app's Logger. RegisterWithJavascript creates the global console object and attaches
 * one native callback for each method. Each callback joins its script arguments into one string
 * with BuildMessageFromArguments and logs it at a matching level. The delegate fields keep the
 * callbacks alive, so the bridge must stay referenced while scripts can still call console.
 */
using ChakraHost.Hosting;
using Sytavan.Edu.Helper;
using System.Text;

namespace LorveRix.JavaScriptController
{
    public class JavaScriptConsoleBridge
    {
        /// <summary>
        /// These are held in fields because the engine keeps only a native pointer to each
        /// delegate; without a managed reference, the garbage collector could collect a delegate
        /// that script code still calls.
        /// </summary>
        JavaScriptNativeFunction logDelegate;
        JavaScriptNativeFunction infoDelegate;
        JavaScriptNativeFunction warnDelegate;
        JavaScriptNativeFunction errorDelegate;

        public void RegisterWithJavascript()
        {
            // All four native functions are attached to this one object, under the standard
            // console method names.
            JavaScriptValue consoleObj = JavaScriptUtilities.AddObjectToJavaScriptGlobalScope("console");

            logDelegate = new JavaScriptNativeFunction(Log);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(consoleObj, "log", logDelegate);

            infoDelegate = new JavaScriptNativeFunction(Info);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(consoleObj, "info", infoDelegate);

            warnDelegate = new JavaScriptNativeFunction(Warn);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(consoleObj, "warn", warnDelegate);

            errorDelegate = new JavaScriptNativeFunction(Error);
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(consoleObj, "error", errorDelegate);
        }

        JavaScriptValue Log(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments,
            ushort argumentCount,
            System.IntPtr data)
        {
            // log and info both log at Debug level; only warn and error use higher levels. Each
            // message is prefixed CanvasConsoleBridge rather than this class name, so search logs
            // for that text.
            Logger.Instance.Debug("CanvasConsoleBridge.Log - message: " + BuildMessageFromArguments(arguments, argumentCount));
            return JavaScriptValue.Invalid;
        }

        JavaScriptValue Info(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments,
            ushort argumentCount,
        System.IntPtr data)
        {
            Logger.Instance.Debug("CanvasConsoleBridge.Info - message: " + BuildMessageFromArguments(arguments, argumentCount));
            return JavaScriptValue.Invalid;
        }

        JavaScriptValue Warn(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments,
            ushort argumentCount,
        System.IntPtr data)
        {
            Logger.Instance.Warning("CanvasConsoleBridge.Warn - message: " + BuildMessageFromArguments(arguments, argumentCount));
            return JavaScriptValue.Invalid;
        }

        JavaScriptValue Error(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments,
            ushort argumentCount,
        System.IntPtr data)
        {
            Logger.Instance.Error("CanvasConsoleBridge.Error - message: " + BuildMessageFromArguments(arguments, argumentCount), false);
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Skips argument 0, the this value, and joins the rest with single spaces. Example:
        /// console.log("x", 5) arrives with argumentCount 3 and gives x 5. With no script
        /// arguments, the count is 1, the loop never runs and the result is empty.
        /// </summary>
        private string BuildMessageFromArguments(JavaScriptValue[] arguments, ushort argumentCount)
        {
            StringBuilder sb = new StringBuilder();

            //index 1 contains the text to display
            //index 0 contains this
            for (uint argIndex = 1; argIndex < argumentCount; argIndex++)
            {
                if (argIndex > 1) sb.Append(" ");
                // Each argument goes through the engine's string conversion, so numbers and
                // objects appear in their script string form.
                sb.Append(arguments[argIndex].ConvertToString().ToString());
            }

            return sb.ToString();
        }

    }
}
