/*
 * Gives scripts in the Chakra engine setTimeout and setInterval globals driven by .NET delays,
 * while the callbacks themselves run only inside InvokeEnqueuedCallbacks, which the host loop
 * polls. RegisterWithJavascript installs the four native functions on the global object and marks
 * the engine active. A timeout task waits out its delay and then queues the callback. An interval
 * task sets an event once per interval. ScriptEngineDisposed clears the active flag that keeps
 * both kinds of task producing work.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using ChakraHost.Hosting;
using Sytavan.Edu.Helper;

namespace LorveRix.JavaScriptController
{
    public class JSControllerGlobalInterface
    {

        /// <summary>
        /// Held in fields so each delegate stays reachable while the engine can still call the
        /// function created from it.
        /// </summary>
        private JavaScriptNativeFunction? setTimeoutDelegate;
        private JavaScriptNativeFunction? clearTimeoutDelegate;

        private JavaScriptNativeFunction? setIntervalDelegate;
        private JavaScriptNativeFunction? clearIntervalDelegate;

        /// <summary>
        /// Each entry was AddRef'd before queuing; timer continuations fill the queue and the
        /// polling thread drains it.
        /// </summary>
        private readonly ConcurrentQueue<JavaScriptValue> enqueuedCallbacks = new ConcurrentQueue<JavaScriptValue>();
        /// <summary>
        /// Auto-reset, so ticks between two polls collapse into one run. Example: a 16 ms interval
        /// polled every 50 ms sets it about three times, but the callback runs once.
        /// </summary>
        private readonly AutoResetEvent shouldInvokeIntervalCallback = new AutoResetEvent(false);
        
        private bool scriptEngineActive;
        private JavaScriptValue? intervalCallback = null;

        public void RegisterWithJavascript()
        {
            this.setTimeoutDelegate = SetTimeout;
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(
                JavaScriptValue.GlobalObject,
                "setTimeout",
                setTimeoutDelegate);

            this.clearTimeoutDelegate = ClearTimeout;
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(
                JavaScriptValue.GlobalObject,
                "clearTimeout",
                clearTimeoutDelegate);

            this.setIntervalDelegate = SetInterval;
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(
                JavaScriptValue.GlobalObject,
                "setInterval",
                setIntervalDelegate);

            this.clearIntervalDelegate = ClearInterval;
            JavaScriptUtilities.RegisterNativeFunctionWithJavaScriptObject(
                JavaScriptValue.GlobalObject,
                "clearInterval",
                clearIntervalDelegate);

            this.scriptEngineActive = true;
        }

        private JavaScriptValue SetTimeout(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments,
            ushort argCount, IntPtr data)
        {
            // In a JsRT native function arguments[0] is the this value, so arguments[1] is the
            // callback and arguments[2] the delay in milliseconds. The task is not awaited, so
            // this returns at once.
            _ = EnqueueCallbackAfterDelay(arguments[1], arguments[2].ConvertToNumber().ToInt32());

            // No return value
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Runs every timeout now queued, each with the global object as this, then at most one
        /// interval callback. A failing timeout throws with the engine's error object in Data under
        /// runtimeBridge.JAVASCRIPT_ERROR_OBJECT, and later entries stay queued. A failing interval
        /// callback is only logged.
        /// </summary>
        public void InvokeEnqueuedCallbacks(JavaScriptRuntimeBridge runtimeBridge)
        {
            // timeouts
            while (!enqueuedCallbacks.IsEmpty)
            {
                if (enqueuedCallbacks.TryDequeue(out JavaScriptValue callback))
                {
                    var arguments = new JavaScriptValue[1];
                    arguments[0] = JavaScriptValue.GlobalObject;
                    JavaScriptErrorCode err = Native.JsCallFunction(callback, arguments, 1, out JavaScriptValue result);
                    if (err != JavaScriptErrorCode.NoError)
                    {
                        Logger.Instance.Error("Error in GlobalInterface-enqueuedCallbacks: " + err.ToString(), isCalledFromUIThread: false);

                        var error = runtimeBridge.GetAndClearChakraError();
                        var exception = new Exception($"{err} ({error?.message})");

                        exception.Data[runtimeBridge.JAVASCRIPT_ERROR_OBJECT] = error;
                        throw exception;
                    }

                    if (result.ValueType != JavaScriptValueType.Undefined)
                    {
                        Logger.Instance.Debug("GlobalInterface-enqueuedCallbacks result is: " + result.ConvertToString().ToString());
                    }

                    // Balances the AddRef from EnqueueCallbackAfterDelay.
                    callback.Release();
                }

            }


            // interval/update
            if (shouldInvokeIntervalCallback.WaitOne(0))
            {
                if (intervalCallback != null)
                {
                    var intervalArguments = new JavaScriptValue[1];
                    intervalArguments[0] = JavaScriptValue.GlobalObject;
                    JavaScriptErrorCode intervalError = Native.JsCallFunction(intervalCallback.Value, intervalArguments, 1, out JavaScriptValue intervalResult);
                    if (intervalError != JavaScriptErrorCode.NoError)
                    {
                        Logger.Instance.Error($"Error in GlobalInterface: " + intervalError.ToString(), isCalledFromUIThread: false);
                        return;
                    }

                    if (intervalResult.ValueType != JavaScriptValueType.Undefined)
                    {
                        Logger.Instance.Debug("GlobalInterface result is: " + intervalResult.ConvertToString().ToString());
                    }
                }
            }
        }

        private JavaScriptValue ClearTimeout(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments, ushort argCount,
            IntPtr data)
        {
            Logger.Instance.Debug("CanvasGlobalsBridge.clearTimeout unexpectedly called");

            // No return value
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue SetInterval(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments,
            ushort argCount, IntPtr data)
        {
            // A later setInterval call replaces the stored callback, while the tick loop from the
            // earlier call keeps setting the same event.
            intervalCallback = arguments[1];
            intervalCallback?.AddRef();
            _ = FlagShouldCallIntervalCallbackAtInterval(arguments[2].ConvertToNumber().ToInt32());

            // No return value
            return JavaScriptValue.Invalid;
        }

        private JavaScriptValue ClearInterval(JavaScriptValue callee, bool isConsntructCall, JavaScriptValue[] arguments,
            ushort argCount, IntPtr data)
        {
            Logger.Instance.Debug("CanvasGlobalsBridge.ClearInterval unexpectedly called");

            // No return value
            return JavaScriptValue.Invalid;
        }

        /// <summary>
        /// Tick loops exit after their current delay, and timeouts requested afterwards are not
        /// queued.
        /// </summary>
        public void ScriptEngineDisposed()
        {
            this.scriptEngineActive = false;
        }

        /// <summary>
        /// AddRef runs before the first await, on the calling thread, so the callback survives the
        /// delay. The active flag is read only before waiting.
        /// </summary>
        private async System.Threading.Tasks.Task EnqueueCallbackAfterDelay(JavaScriptValue callback, int delay)
        {
            if (scriptEngineActive)
            {
                callback.AddRef();

                await System.Threading.Tasks.Task.Delay(delay);
                enqueuedCallbacks.Enqueue(callback);
            }
        }

        /// <summary>
        /// Only signals that a run is due; the callback itself runs in InvokeEnqueuedCallbacks.
        /// </summary>
        private async System.Threading.Tasks.Task FlagShouldCallIntervalCallbackAtInterval(int interval)
        {
            while (scriptEngineActive)
            {
                await System.Threading.Tasks.Task.Delay(interval);
                shouldInvokeIntervalCallback.Set();
            }
        }
    }
}
