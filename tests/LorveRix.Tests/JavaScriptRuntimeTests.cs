/*
 * Tests that run JavaScript through the app's bridges inside a Chakra runtime created by the test
 * itself. Host creates a runtime, makes its context current on the test's thread and tears it down
 * again. Every Eval, Run and native callback therefore has to happen on that thread. Bridge
 * returns a JavaScriptRuntimeBridge whose own thread has already ended, so its loop, event posting
 * and error reading run on the test's runtime. The tests check console output, native calls,
 * timers, events posted from another thread and error reporting.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using ChakraHost.Hosting;
using LorveRix.JavaScriptController;

namespace LorveRix.Tests;

/// <summary>
/// Runs programs as JavaScriptRuntimeBridge does: a runtime whose context is current on the test's thread,
/// the controllers registered on it, the app's bundles loaded. RobotManager's constructor is never run: it
/// needs Windows' ApplicationData.
/// </summary>
[Collection(nameof(LorveRix.Manager.RobotManager))]
public class JavaScriptRuntimeTests
{
    private sealed class Host : IDisposable
    {
        private readonly JavaScriptRuntime runtime;
        /// <summary>
        /// Chakra keeps only a native pointer to each function, so this list holds the delegates
        /// for as long as the host lives.
        /// </summary>
        private readonly List<JavaScriptNativeFunction> natives = new();

        public Host()
        {
            Native.JsCreateRuntime(JavaScriptRuntimeAttributes.None, null, out runtime);
            Native.JsCreateContext(runtime, out JavaScriptContext context);
            // Every later Native call in the test relies on this context being current on the
            // thread that created it.
            Native.JsSetCurrentContext(context);
        }

        /// <summary>
        /// Returns the error code instead of asserting, so tests can expect compile and exception
        /// codes.
        /// </summary>
        public JavaScriptErrorCode Run(string script) =>
            Native.JsRunScript(script, JavaScriptSourceContext.FromIntPtr(0), "", out _);

        public string Eval(string script)
        {
            // The result goes through JavaScript's own string conversion, so a number comes back
            // as text such as "42".
            Assert.Equal(JavaScriptErrorCode.NoError, Native.JsRunScript(script, JavaScriptSourceContext.FromIntPtr(0), "", out JavaScriptValue result));
            return result.ConvertToString().ToString();
        }

        public void AddFunction(JavaScriptValue owner, string name, JavaScriptNativeFunction function)
        {
            natives.Add(function);
            owner.SetProperty(JavaScriptPropertyId.FromString(name), JavaScriptValue.CreateFunction(function, 0), true);
        }

        public void Dispose()
        {
            // The context is cleared and execution disabled first, because a runtime can't be
            // disposed while its context is current.
            Native.JsSetCurrentContext(JavaScriptContext.Invalid);
            Native.JsDisableRuntimeExecution(runtime);
            Native.JsDisposeRuntime(runtime);
        }
    }

    /// <summary>
    /// CallerFilePath gives this source file's path at compile time, so the bundles are read from
    /// the source tree rather than from the build output.
    /// </summary>
    private static string Bundle(string name, [CallerFilePath] string here = "") =>
        File.ReadAllText(Path.Combine(Path.GetDirectoryName(here)!, "../../006_SyriDex/Assets/VM", name));

    /// <summary>
    /// A bridge whose own runtime thread has ended: it finds no bundles beside this assembly, so only its
    /// loop, posting and error reading are used, on the test's runtime; the program stays queued.
    /// </summary>
    private static JavaScriptRuntimeBridge Bridge(string program = "")
    {
        var bridge = new JavaScriptRuntimeBridge(program);
        ((Thread)typeof(JavaScriptRuntimeBridge).GetField("javaScriptRuntimeThread", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(bridge)!).Join();
        return bridge;
    }

    [Fact]
    public void ScriptGivesItsResultAndWritesTheConsole()
    {
        using var host = new Host();
        new JavaScriptConsoleBridge().RegisterWithJavascript();

        // The console writes to the app's log; what shows is each argument after this, as JavaScript shows it.
        Assert.Equal("42", host.Eval("var shown = []; function item(n) { return { toString: () => (shown.push(n), n) }; } "
            + "console.log(item('a'), item('b')); console.warn(item('c')); 6 * 7"));
        // Each argument's toString ran once and in argument order, which gives a, b, c.
        Assert.Equal("a,b,c", host.Eval("shown.join()"));
    }

    [Fact]
    public void NativeFunctionGetsThisThenTheArguments()
    {
        using var host = new Host();
        JavaScriptValue calc = JavaScriptValue.CreateObject();
        JavaScriptValue.GlobalObject.SetProperty(JavaScriptPropertyId.FromString("calc"), calc, true);
        host.Eval("calc.base = 100");
        // arguments[0] is `this` (calc, base 100), then '2' and {n: 3}, and argumentCount includes
        // `this`, so the result is 100 + 2 + 3 + 3 = 108.
        host.AddFunction(calc, "add", (callee, isConstructCall, arguments, argumentCount, data) =>
            JavaScriptValue.FromInt32(arguments[0].GetProperty(JavaScriptPropertyId.FromString("base")).ToInt32()
                + arguments[1].ConvertToNumber().ToInt32() + arguments[2].GetIndexedProperty(JavaScriptValue.FromString("n")).ToInt32() + argumentCount));

        Assert.Equal("108", host.Eval("calc.add('2', {n: 3})"));
    }

    [Fact]
    public void SetTimeoutResolvesAnAwaitedPromise()
    {
        using var host = new Host();
        var timers = new JSControllerGlobalInterface();
        timers.RegisterWithJavascript();
        host.Eval("var steps = []; (async () => { steps.push('before'); await new Promise(r => setTimeout(r, 20)); steps.push('after'); })().then(() => steps.push('done'));");

        // The timer callbacks run only when polled here; the three-second deadline keeps a failing
        // test from hanging.
        var until = DateTime.Now.AddSeconds(3);
        while (host.Eval("steps.length") != "3" && DateTime.Now < until)
        {
            timers.InvokeEnqueuedCallbacks(null);
        }

        Assert.Equal("before,after,done", host.Eval("steps.join()"));
    }

    [Fact]
    public void ProgramGetsEventsPostedFromAnotherThreadUntilStopped()
    {
        using var host = new Host();
        var bridge = Bridge();
        new JSControllerNativeInterface(bridge).RegisterWithJavascript();
        host.Eval(Bundle("transformer.bundle.js"));
        host.Eval(Bundle("canvas.bundle.js"));
        // The posting thread waits on this until onColor has run, so StopProgram can't overtake
        // the queued colour event.
        var colorSeen = new ManualResetEventSlim();
        host.AddFunction(JavaScriptValue.GlobalObject, "report", (callee, isConstructCall, arguments, argumentCount, data) =>
        {
            colorSeen.Set();
            return JavaScriptValue.Invalid;
        });
        // Transformer.load returns an object whose code string is then run as the program.
        host.Eval(host.Eval("Transformer.load('var events = []; async function startProgram() { events.push(\"start\"); }').code"));
        host.Eval("function onCollision() { events.push('collision'); } function onColor(c) { events.push(c.r); report(); }");

        // Events are posted while the test thread is blocked inside host.Run, running the bridge's
        // loop.
        new Thread(() =>
        {
            bridge.TriggerEvent("onCollision");
            bridge.TriggerEvent("onColor", "{r: 255, g: 0, b: 7}");
            colorSeen.Wait(3000);
            bridge.StopProgram();
        }).Start();
        // _Native.onLoaded starts the program, and the bridge's loop runs what is posted until StopProgram.
        Assert.Equal(JavaScriptErrorCode.NoError, host.Run("_Canvas.load();"));

        Assert.Equal("start,collision,255", host.Eval("events.join()"));
    }

    [Fact]
    public void ProgramWhoseTopLevelThrowsNeverReachesTheRobot()
    {
        using var host = new Host();
        // The top level reads getSpeed, which is not defined, so the script throws before
        // startProgram could call roll.
        var bridge = Bridge("var s = getSpeed(); async function startProgram() { roll(); }");
        new JSControllerNativeInterface(bridge).RegisterWithJavascript();
        host.Eval(Bundle("transformer.bundle.js"));
        host.Eval(Bundle("canvas.bundle.js"));
        // roll stands for the robot's drive command, which only startProgram sends.
        var rolled = false;
        host.AddFunction(JavaScriptValue.GlobalObject, "roll", (callee, isConstructCall, arguments, argumentCount, data) =>
        {
            rolled = true;
            return JavaScriptValue.Invalid;
        });
        string? error = null;
        bridge.JavaScriptErrorEventHandler += (sender, e) => error = e.message;
        // The canvas type is read from RobotManager.Instance: a manager made without its constructor.
        _ = RobotWrapperTests.Instance.Value;

        // WaitForUserCodeReady is non-public, so it is reached by reflection.
        typeof(JavaScriptRuntimeBridge).GetMethod("WaitForUserCodeReady", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(bridge, null);

        Assert.Equal("getSpeed is not defined", error);
        Assert.False(rolled);
    }

    [Fact]
    public void TextProgramKeepsADoubleSlashInsideAQuotedString()
    {
        using var host = new Host();
        var bridge = Bridge("var site = \"http://x\"; // the site\nasync function startProgram() { roll(site); }");
        new JSControllerNativeInterface(bridge).RegisterWithJavascript();
        host.Eval(Bundle("transformer.bundle.js"));
        host.Eval(Bundle("canvas.bundle.js"));
        string? rolled = null;
        host.AddFunction(JavaScriptValue.GlobalObject, "roll", (callee, isConstructCall, arguments, argumentCount, data) =>
        {
            // arguments[0] is `this`, so arguments[1] is the first value passed to roll.
            rolled = arguments[1].ToString();
            // Stopping from inside the call ends the bridge's loop, so the reflected call returns.
            bridge.StopProgram();
            return JavaScriptValue.Invalid;
        });
        var manager = RobotWrapperTests.Instance.Value;
        // The manager is shared across the collection, so finally resets the canvas type for the
        // other tests.
        manager.CurrentCanvasType = Sytavan.Edu.Models.EduCanvasType.TEXT;
        try
        {
            typeof(JavaScriptRuntimeBridge).GetMethod("WaitForUserCodeReady", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(bridge, null);
        }
        finally
        {
            manager.CurrentCanvasType = null;
        }

        Assert.Equal("http://x", rolled);
    }

    [Theory]
    [InlineData("var a = 1;\n  var b = ;", JavaScriptErrorCode.ScriptCompile, "Unexpected token ';'", 1, 10)]
    [InlineData("var a = 1;\nthrow new Error('boom');", JavaScriptErrorCode.ScriptException, "boom", 1, 1)]
    public void ErrorIsReadWithMessageLineAndColumn(string script, JavaScriptErrorCode code, string message, int line, int column)
    {
        using var host = new Host();

        Assert.Equal(code, host.Run(script));

        // A fresh bridge reads the error that Run left on the current context.
        var error = Bridge().GetAndClearChakraError();
        Assert.Equal((message, line, column), (error.message, error.line, error.column));
    }

    [Fact]
    public void ErrorInATimerCallbackCarriesTheErrorObject()
    {
        using var host = new Host();
        var bridge = Bridge();
        var timers = new JSControllerGlobalInterface();
        timers.RegisterWithJavascript();
        host.Eval("setTimeout(function () { throw new Error('late'); }, 0)");

        // The loop ends either when the callback's error is thrown or when the deadline passes; in
        // the second case thrown is null and the assertion fails.
        var thrown = Record.Exception(() =>
        {
            var until = DateTime.Now.AddSeconds(3);
            while (DateTime.Now < until)
            {
                timers.InvokeEnqueuedCallbacks(bridge);
            }
        });

        // The thrown exception carries the JavaScript error object in its Data, under the bridge's
        // key.
        Assert.Equal("late", ((Sytavan.Edu.Models.JavaScriptErrorObject)thrown!.Data[bridge.JAVASCRIPT_ERROR_OBJECT]!).message);
    }
}
