/*
 * Runs a user's canvas program in a Chakra runtime on a thread of its own. The constructor queues
 * the program and starts that thread. The thread loads the transformer and canvas bundles,
 * registers the native interfaces and runs the program, first passing text programs through
 * Transformer.load. It then calls _Canvas.load() in a loop that pumps promise jobs, scripts posted
 * with PostToCanvas and timer callbacks. The loop lasts while runtimeIsActive is true; StopProgram
 * or a failing script clears it, after which RestartJavaScriptRuntime disposes the runtime. Script
 * errors reach listeners through JavaScriptErrorEventHandler.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using ChakraHost.Hosting;
using Sytavan.Edu.Helper;

namespace LorveRix.JavaScriptController
{

    public sealed class JavaScriptRuntimeBridge
    {
        [AllowNull]
        private JavaScriptContext javaScriptContext;

        [AllowNull]
        private JavaScriptConsoleBridge canvasConsoleBridge;

        [AllowNull]
        private JSControllerNativeInterface JSControllerNativeInterface;

        [AllowNull]
        private JSControllerGlobalInterface JSControllerGloalInerface;

        [AllowNull]
        private JSControllerToyInterface JSControllerToyInterface;


        /// <summary>
        /// Signalled by the constructor once the program is queued; the runtime thread blocks on it
        /// after loading the bundles.
        /// </summary>
        private readonly AutoResetEvent userCodeReady = new AutoResetEvent(false);
        /// <summary>
        /// Set when a timeout callback throws; the run loop then restarts the runtime, which also
        /// ends the loop.
        /// </summary>
        private readonly AutoResetEvent shouldAbortExecution = new AutoResetEvent(false);
        private readonly ConcurrentQueue<string> userCodeQueue = new ConcurrentQueue<string>();

        [AllowNull]
        private Thread javaScriptRuntimeThread;

        private JavaScriptRuntime javaScriptRuntime;
        private JavaScriptSourceContext currentSourceContext;

        /// <summary>
        /// Static and shared by all instances: taskQueue holds promise jobs from the engine, and
        /// callbackScriptQueue holds script text posted from outside. The constructor and
        /// RestartJavaScriptRuntime clear both.
        /// </summary>
        private static Queue taskQueue = new Queue();
        private static Queue callbackScriptQueue = new Queue();
        /// <summary>
        /// Kept in a static field so the delegate handed to JsSetPromiseContinuationCallback stays
        /// reachable while the engine can call it.
        /// </summary>
        private static readonly JavaScriptPromiseContinuationCallback promiseContinuationDelegate = promiseContinuationCallback;

        public event EventHandler<string> CommandSentToToy;
        public event EventHandler<SaveMatrixAnimationsResponse> SaveMatrixAnimationsHandler;
        public event EventHandler<JavaScriptErrorObject> JavaScriptErrorEventHandler;

        /// <summary>
        /// Key under which InvokeEnqueuedCallbacks stores the engine's error object in an
        /// exception's Data; the run loop reads it back.
        /// </summary>
        public string JAVASCRIPT_ERROR_OBJECT = "JAVASCRIPT_ERROR_OBJECT";

        private bool runtimeIsActive;
        private bool _executingUserCode = false;

        /// <summary>
        /// _executingUserCode is false on a new instance, so the constructor always queues the
        /// program and starts the runtime thread. Clearing the static queues first drops work left
        /// by an earlier bridge.
        /// </summary>
        public JavaScriptRuntimeBridge(string javascriptProgram)
        {
            ClearQueues();

            if(!_executingUserCode)
            {
                userCodeQueue.Enqueue(javascriptProgram);
                userCodeReady.Set();
                InitializeJavaScriptRuntimeThread();
            }
        }

        /// <summary>
        /// Only clears flags; the run loop sees this on its next pass and returns, and the runtime
        /// thread then disposes the runtime.
        /// </summary>
        public void StopProgram()
        {
            runtimeIsActive = false;
            _executingUserCode = false;
        }

        /// <summary>
        /// Called by the engine when a promise job is ready. AddRef keeps the job alive until the
        /// run loop calls and releases it.
        /// </summary>
        static void promiseContinuationCallback(JavaScriptValue task, IntPtr callbackState)
        {
            taskQueue.Enqueue(task);
            task.AddRef();
        }

        /// <summary>
        /// Runs once on the runtime thread. For a TEXT canvas, the wrapper script's completion
        /// value is Transformer.load's result, and its code property holds the program to run.
        /// Other canvas types run the program as given.
        /// </summary>
        private void WaitForUserCodeReady()
        {
            userCodeReady.WaitOne();

            if (userCodeQueue.TryDequeue(out string userCode))
            {
                if (!string.IsNullOrEmpty(userCode))
                {

                    var jsProgramToExecute = userCode;
                    if (LorveRix.Manager.RobotManager.Instance.CurrentCanvasType == EduCanvasType.TEXT)
                    {
                        var code = TransformUserCode(userCode);

                        RunScript(code, currentSourceContext, out JavaScriptValue scriptResult);

                        string transformedCode = "";
                        try
                        {
                            JavaScriptPropertyId prop = JavaScriptPropertyId.FromString("code");
                            JavaScriptValue res = scriptResult.GetProperty(prop);
                            var convertRes = res.ConvertToString();
                            transformedCode = convertRes.ToString();
                        }
                        catch (Exception e)
                        {
                            var error = GetAndClearChakraError();

                            Logger.Instance.Error(e, "JavaScriptRuntime Bridge: transformcode error", isCalledFromUIThread: false);

                            JavaScriptErrorEventHandler?.Invoke(this, error);
                            return;
                        }

                        if (transformedCode == "undefined")
                        {
                            JavaScriptPropertyId errorMessageId = JavaScriptPropertyId.FromString("errorMessage");
                            JavaScriptValue err = scriptResult.GetProperty(errorMessageId);
                            JavaScriptPropertyId errorLineId = JavaScriptPropertyId.FromString("errorLine");
                            JavaScriptValue lineNum = scriptResult.GetProperty(errorLineId);
                            JavaScriptPropertyId errorColumnId = JavaScriptPropertyId.FromString("errorColumn");
                            JavaScriptValue columnNum = scriptResult.GetProperty(errorColumnId);
                            var errConvert = err.ConvertToString();
                            var lineNumConvert = lineNum.ConvertToNumber();
                            var columnNumConvert = columnNum.ConvertToNumber();
                            var errStruct = new JavaScriptErrorObject(errConvert.ToString(), lineNumConvert.ToInt32(),
                                columnNumConvert.ToInt32());
                            Logger.Instance.Error("UserCode: " + userCode + "\nError: " + err.ConvertToString().ToString()
                                                                                         + " Line: " + lineNum.ConvertToNumber().ToInt32()
                                                                                         + " Column: " + columnNum.ConvertToNumber().ToInt32(), isCalledFromUIThread: false);
                            JavaScriptErrorEventHandler?.Invoke(this, errStruct);
                            return;

                        }

                        jsProgramToExecute = transformedCode;
                    }

                    RunScript(jsProgramToExecute, currentSourceContext, out JavaScriptValue result);


                    Logger.Instance.Debug("JavaScriptRunitmeBridge: transformed code: " + jsProgramToExecute);

                    // An error in the program's top level was reported and ended the run, so the
                    // canvas is not started.
                    if (!runtimeIsActive)
                        return;


                    // loopUntilDone turns this call into the run loop, so it returns only after
                    // runtimeIsActive becomes false.
                    RunScript("_Canvas.load();", currentSourceContext, out JavaScriptValue result1, true);
                }
            }
        }

        /// <summary>
        /// Like the load step, this runs with loopUntilDone and returns to its caller only when
        /// runtimeIsActive turns false.
        /// </summary>
        public void DoStartProgram()
        {

            _executingUserCode = true;

            this.RunScript("_Canvas.start();", currentSourceContext, out JavaScriptValue result, true);

        }

        private void InitializeJavaScriptRuntimeThread()
        {

            javaScriptRuntimeThread = new Thread(SetUpJavascriptRuntime);
            javaScriptRuntimeThread.Name = $"JavaScriptRuntimeThread - {DateTime.Now.TimeOfDay.TotalSeconds}";
            javaScriptRuntimeThread.Start();
        }

        /// <summary>
        /// Runtime thread body. If either bundle cannot be read or is empty, the thread ends before
        /// any runtime is created. The context is made current for this thread, and every later
        /// engine call here and in the run loop relies on it.
        /// </summary>
        private void SetUpJavascriptRuntime()
        {
            runtimeIsActive = true;

            string? transformerBundleJs;
            try
            {
                transformerBundleJs = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\Assets\\VM\\transformer.bundle.js");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, isCalledFromUIThread: false);
                transformerBundleJs = null;
            }

            if (string.IsNullOrEmpty(transformerBundleJs))
            {
                return;
            }

            string? canvasBundleJs;
            try
            {
                canvasBundleJs = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\Assets\\VM\\canvas.bundle.js");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, isCalledFromUIThread: false);
                canvasBundleJs = null;
            }

            if (string.IsNullOrEmpty(canvasBundleJs))
            {
                return;
            }

            Native.JsCreateRuntime(JavaScriptRuntimeAttributes.None, null, out javaScriptRuntime);
            Native.JsCreateContext(javaScriptRuntime, out javaScriptContext);
            Native.JsSetCurrentContext(javaScriptContext);
            currentSourceContext = JavaScriptSourceContext.FromIntPtr(IntPtr.Zero);

            // Without this callback, promise jobs never reach taskQueue; a failure is only logged
            // and setup continues.
            JavaScriptErrorCode err = Native.JsSetPromiseContinuationCallback(promiseContinuationDelegate, IntPtr.Zero);
            if (err != JavaScriptErrorCode.NoError)
            {

                Logger.Instance.Debug("Failed to set up callback for ES6 Promise.");
            }

            // All four interfaces are registered before any script runs, so their globals exist
            // when the bundles and the program execute.
            JSControllerGloalInerface = new JSControllerGlobalInterface();
            JSControllerGloalInerface.RegisterWithJavascript();

            canvasConsoleBridge = new JavaScriptConsoleBridge();
            canvasConsoleBridge.RegisterWithJavascript();

            JSControllerNativeInterface = new JSControllerNativeInterface(this);
            JSControllerNativeInterface.RegisterWithJavascript();

            JSControllerToyInterface = new JSControllerToyInterface();
            JSControllerToyInterface.RegisterWithJavascript();

            // The transformer bundle runs before the canvas bundle. Neither uses the loop, so each
            // call returns when its top level finishes.
            RunScript(transformerBundleJs, currentSourceContext, out JavaScriptValue result);
            // We should be able to run this synchronously
            RunScript(canvasBundleJs, currentSourceContext, out result);

            // Blocks until the program is queued, runs it and the load loop, then disposes the
            // runtime once that loop has ended.
            WaitForUserCodeReady();
            RestartJavaScriptRuntime();

            Logger.Instance.Debug("JavaScriptRuntimeThread SetUpJavascriptRuntime Complete");
        }

        public void PostToCanvas(String script)
        {
            callbackScriptQueue.Enqueue( script );
        }

        /// <summary>
        /// The event name goes between single quotes as given, and args is inserted as a JavaScript
        /// expression. Example: TriggerEvent("tap", "{x: 1}") posts _Canvas.onEvent('tap', {x:
        /// 1});.
        /// </summary>
        public void TriggerEvent( String e, String? args = null)
        {
            if (args != null)
            {
                PostToCanvas($"_Canvas.onEvent('{e}', {args});");
            } else
            {
                PostToCanvas($"_Canvas.onEvent('{e}');");
            }
        }

        /// <summary>
        /// Reports failure by clearing runtimeIsActive and raising JavaScriptErrorEventHandler.
        /// With loopUntilDone, each pass runs at most one promise job and one posted script, plus
        /// the due timers. Posted scripts go through a nested call without the loop, so an error in
        /// one ends the outer loop.
        /// </summary>
        private void RunScript(string? script, JavaScriptSourceContext currentSourceContext, out JavaScriptValue result, bool loopUntilDone = false)
        {
            result = JavaScriptValue.Null;
            if (string.IsNullOrEmpty(script))
            {
                Logger.Instance.Warning("JavaScriptRuntimeBridge.RunScript - error script is null or empty");
                return;
            }

            // The parameter shadows the field, so the post-increment changes only this call's copy
            // and the field keeps its value.
            var err = Native.JsRunScript(script, currentSourceContext++, "", out result);
            // Terminated only by RestartJavaScriptRuntime, after the error that made it stop was reported.
            if (err == JavaScriptErrorCode.ScriptTerminated)
            {
                this.runtimeIsActive = false;
                return;
            }
            if (err != JavaScriptErrorCode.NoError)
            {
                JavaScriptErrorObject errorObject = GetAndClearChakraError();
                Logger.Instance.Error($"Script: {script} ErrorCode: {err} Exception: {errorObject?.message}", isCalledFromUIThread: false);
                JavaScriptErrorEventHandler?.Invoke(this, !string.IsNullOrEmpty(errorObject?.message)
                    ? errorObject
                    : new JavaScriptErrorObject(err.ToString(), 1, 1));

                this.runtimeIsActive = false;
                return;
            }

            if (result.ValueType != JavaScriptValueType.Undefined)
            {
                Logger.Instance.Debug("Script: " + script + " returned: " + result.ConvertToString().ToString());
            }

            if (loopUntilDone)
            {
                while (this.runtimeIsActive)
                {
                    // TaskQueue

                    try
                    {
                        if (taskQueue.Count > 0)
                        {
                            // The job is called with the global object as this, and Release
                            // balances the AddRef from promiseContinuationCallback.
                            var task = (JavaScriptValue)taskQueue.Dequeue();

                            Native.JsGetGlobalObject(out JavaScriptValue globalObject);
                            var arguments = new JavaScriptValue[1];
                            arguments[0] = globalObject;

                            Native.JsCallFunction(task, arguments, 1, out JavaScriptValue promiseResult);

                            task.Release();
                        }

                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "JavaScriptRuntimeBridge RunScript (taskQueue)", isCalledFromUIThread: false);
                    }

                    //Script Engine

                    try
                    {
                        if (callbackScriptQueue.Count > 0)
                        {
                            string? callbackScript = (string?)callbackScriptQueue.Dequeue();
                            RunScript(callbackScript, currentSourceContext, out result);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "JavaScriptRuntimeBridge RunScript (callbackScriptQueue)", isCalledFromUIThread: false);

                    }

                    // Global Enqueued Callbacks
                    try
                    {
                        JSControllerGloalInerface?.InvokeEnqueuedCallbacks(this);

                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "JavaScriptRuntimeBridge RunScript", isCalledFromUIThread: false);
                        // The cast reads the error object stored by InvokeEnqueuedCallbacks.
                        // Setting shouldAbortExecution makes the check below restart the runtime
                        // on this same pass.
                        this.JavaScriptErrorEventHandler?.Invoke(this, (JavaScriptErrorObject)e.Data[JAVASCRIPT_ERROR_OBJECT]);
                        shouldAbortExecution.Set();
                    }

                    if (shouldAbortExecution.WaitOne(0))
                    {
                        // RestartJavaScriptRuntime clears runtimeIsActive, so the loop ends after
                        // this pass.
                        RestartJavaScriptRuntime();
                    }
                }

                Logger.Instance.Debug("JavaScriptRuntimeThread RunScript Complete");
            }
        }

        /// <summary>
        /// Takes the pending engine exception, clearing it, and builds a JavaScriptErrorObject from
        /// it. Returns null when no exception could be fetched. A missing line or column becomes 1,
        /// and an empty message falls back to the stack text.
        /// </summary>
        public JavaScriptErrorObject GetAndClearChakraError()
        {
            JavaScriptErrorCode err = Native.JsGetAndClearException(out JavaScriptValue exc);
            if (err != JavaScriptErrorCode.NoError)
            {
                Logger.Instance.Error("JavaScriptRuntimeBridge.GetAndClearChakraError - Failed to get and clear exception", isCalledFromUIThread: false);
                return null;
            }

            JavaScriptPropertyId sourceProp = JavaScriptPropertyId.FromString("source");
            JavaScriptPropertyId messageProp = JavaScriptPropertyId.FromString("message");
            JavaScriptPropertyId lineProp = JavaScriptPropertyId.FromString("line");
            JavaScriptPropertyId columnProp = JavaScriptPropertyId.FromString("column");
            JavaScriptPropertyId stackProp = JavaScriptPropertyId.FromString("stack");

            // A thrown value need not be an object, and only a compile error carries source, line
            // and column: a runtime error has them undefined.
            exc = exc.ConvertToObject();
            bool IsSet(JavaScriptValue value) => value.IsValid && value.ValueType != JavaScriptValueType.Null && value.ValueType != JavaScriptValueType.Undefined;

            JavaScriptValue sourceValue = exc.GetProperty(sourceProp);
            JavaScriptValue messageValue = exc.GetProperty(messageProp);
            JavaScriptValue lineValue = exc.GetProperty(lineProp);
            JavaScriptValue columnValue = exc.GetProperty(columnProp);
            JavaScriptValue stackValue = exc.GetProperty(stackProp);

            string source = IsSet(sourceValue)
                ? sourceValue.ToString()
                : string.Empty;
            string message = IsSet(messageValue)
                ? messageValue.ToString()
                : string.Empty;
            string stack = IsSet(stackValue)
                ? stackValue.ToString()
                : string.Empty;
            var lineNumber = IsSet(lineValue) ? lineValue.ToInt32() : 1;
            var columnNumber = IsSet(columnValue) ? columnValue.ToInt32() : 1;

            if (string.IsNullOrEmpty(message))
            {
                message = stack; // no message, but includes error information
            }

            return new JavaScriptErrorObject(message, lineNumber, columnNumber);
        }

        private void ClearQueues()
        {
            taskQueue.Clear();
            callbackScriptQueue.Clear();
        }

        /// <summary>
        /// After disposal, the interfaces are dropped, the timer loops are told to stop, the flags
        /// are reset and the static queues are emptied.
        /// </summary>
        private void RestartJavaScriptRuntime()
        {
            // It is very important to disable this thread's context first and then dispose of the runtime.
            // Otherwise we get a master void that digests every fun thing we try to do.
            Native.JsSetCurrentContext(JavaScriptContext.Invalid);
            Native.JsDisableRuntimeExecution(javaScriptRuntime);
            Native.JsDisposeRuntime(javaScriptRuntime);
            canvasConsoleBridge = null;

            if (JSControllerGloalInerface != null)
            {
                JSControllerGloalInerface.ScriptEngineDisposed();
                JSControllerGloalInerface = null;
            }

            JSControllerNativeInterface = null;
            JSControllerToyInterface = null;

            runtimeIsActive = false;
            _executingUserCode = false;

            ClearQueues();
        }


        private string TransformUserCode(string jsCode)
        {
            var escapedCode = RemoveComments(jsCode);
            escapedCode = escapedCode
                .Replace("\\", "\\\\")
                .Replace("'", "\\'")
                .Replace("%", "\\u0025")
                .Replace("\t", " ")
                .ReplaceLineEndings("\\n");

            return new StringBuilder()
                .Append("try { ")
                .Append("Transformer.load(")
                .Append("'")
                .Append(escapedCode)
                .Append("'")
                .Append("); } catch (err) { NativeAppBridge.log(err); }")
                .ToString();

        }

        /// <summary>
        /// Quoted strings and text inside backticks are kept through group 1, so comment-like text
        /// in string and template literals survives.
        /// </summary>
        private string RemoveComments(string jsCode)
        {
            // Each position is tried from left to right, so a string that starts before a comment
            // marker is consumed whole by group 1 and kept. Example: x = "//a"; // b becomes x =
            // "//a"; with only the trailing comment removed. Comments directly beside a backtick
            // stay in place.
            var regex = @"(""(?:[^""\\\r\n]|\\.)*""|'(?:[^'\\\r\n]|\\.)*'|`[^`]*`)|(?<!`)(//.*(?=\n|\r|$)|/\*[\s\S]*?\*/)(?!`)";
            return Regex.Replace(jsCode, regex, match => match.Groups[1].Success ? match.Value : "");
        }

        /// <summary>
        /// Has the EventHandler signature; the posted script runs on a later pass of the run loop.
        /// </summary>
        public void SoundCompletionCallback(object sender, EventArgs e)
        {
            this.PostToCanvas("_Canvas.onNativeAudioFinished()");
            Logger.Instance.Debug("SoundCompletionCallback");
        }

    }

    /// <summary>
    /// These helpers act on the context that is current on the calling thread, so they run on the
    /// runtime thread after JsSetCurrentContext.
    /// </summary>
    static class JavaScriptUtilities
    {
        public static void RegisterNativeFunctionWithJavaScriptObject(
            JavaScriptValue owningObject,
            string functionName,
            JavaScriptNativeFunction nativeFunction)
        {
            JavaScriptPropertyId functionNamePropertyId = JavaScriptPropertyId.FromString(functionName);
            JavaScriptValue functionValue = JavaScriptValue.CreateFunction(nativeFunction, IntPtr.Zero);
            // With strict-mode rules, a property that cannot be written makes the call fail
            // instead of being skipped silently.
            owningObject.SetProperty(functionNamePropertyId, functionValue, true);
        }

        /// <summary>
        /// Returns the new empty object so callers can attach native functions to it through
        /// RegisterNativeFunctionWithJavaScriptObject.
        /// </summary>
        public static JavaScriptValue AddObjectToJavaScriptGlobalScope(string objectName)
        {
            JavaScriptValue bridgeObject = JavaScriptValue.CreateObject();
            JavaScriptPropertyId bridgePropertyId = JavaScriptPropertyId.FromString(objectName);
            JavaScriptValue.GlobalObject.SetProperty(bridgePropertyId, bridgeObject, true);
            return bridgeObject;
        }
    }
}
