/*
 * Bridges a code editor page hosted in a WebView2 with the native app in both directions.
 * Initialize injects a script that defines an AppBridge object; its methods post JSON messages of
 * the form {action, param, data}, and CoreWebView2_WebMessageReceived decodes each one and passes
 * it to the matching EditorBridge method. In the other direction, the public methods become
 * `Editor.<command>(args)` JavaScript through SendCommandToEditorAsync and run on the dispatcher
 * queue captured at construction. RequestProgramCodeForAIAsync pairs an outbound request with an
 * inbound reply event and a timeout. Initialize needs CoreWebView2 to exist already, and Shutdown
 * detaches the message handler again.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.ViewManagement;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using LorveRix.Extensions;
using SyriDex.Extensions;
using SyriDex.Models;

namespace SyriDex.Editors;

public class EditorWebInterface
{
    /// <summary>
    /// Name of the page's global object that every outbound command is called on, for example
    /// `Editor.resetView()`.
    /// </summary>
    private const string EDITOR_NAME = "Editor";
    /// <summary>
    /// The catch clause of every generated command calls `NativeAppBridge.log`, written as the same
    /// literal text as this value.
    /// </summary>
    public const string INTERFACE_NAME = "NativeAppBridge";
    /// <summary>
    /// Longest time RequestProgramCodeForAIAsync waits for the editor's reply before it returns an
    /// empty string.
    /// </summary>
    private static readonly TimeSpan ProgramCodeRequestTimeout = TimeSpan.FromSeconds(15);

    private WebView2 _editorWebView;
    private EditorBridge _appBridge;
    /// <summary>
    /// Kept in a field so the ColorValuesChanged subscription made in the constructor lasts as long
    /// as this object.
    /// </summary>
    private UISettings uiSettings = new UISettings();
    /// <summary>
    /// Taken from the constructing thread, so the object must be created on a thread that has a
    /// DispatcherQueue; all script execution and theme reads are marshalled onto it.
    /// </summary>
    private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    public EditorWebInterface(WebView2 editorWebView, EditorBridge appBridge)
    {
        _editorWebView = editorWebView;
        _appBridge = appBridge;

        // SetCurrentTheme moves its work onto the captured dispatcher queue, so this event may be
        // raised on any thread.
        uiSettings.ColorValuesChanged += UiSettings_ColorValuesChanged;
    }

    /// <summary>
    /// Order matters: the message handler is attached first, then the bridge script is injected,
    /// the locale and direction are computed, the animation library is loaded, and only then is
    /// Editor.init called with the injected AppBridge. This throws if CoreWebView2 has not been
    /// created yet.
    /// </summary>
    public async Task Initialize()
    {
        // Attached before any script runs so that messages posted during injection or init are not
        // lost.
        _editorWebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
        // Each method wraps its arguments as {action, param, data}, JSON-encodes them and posts
        // the result as a string, so TryGetWebMessageAsString can read it. Object arguments are
        // stringified in JS, so Data reaches C# as a JSON string. The text is placed inside a
        // double-quoted JS literal below, so it must contain no double quotes or backslashes.
        var source = "class EditorAppBridge { sendMessage(action, param, data) { var msgObject = { action: action, param: param, data: data }; var json = JSON.stringify(msgObject); window.chrome.webview.postMessage(json); }log(message) { this.sendMessage('log', null, message); } editorScrolled(scrollInfo) { this.sendMessage('editorScrolled', null, JSON.stringify(scrollInfo)); }saveProgram(program) { this.sendMessage('saveProgram', null, JSON.stringify(program)); }setRobotLED(led, value) { this.sendMessage('setRobotLED', led, JSON.stringify(value)); }trackAnalyticsEvent(eventName, properties) { this.sendMessage('trackAnalyticsEvent', eventName, properties ? JSON.stringify(properties) : null); }persistData(key, data) { this.sendMessage('persistData', key, data ? JSON.stringify(data) : null); }returnRequestCode(code) { this.sendMessage('returnRequestCode', null, code); }turnOnRobotLEDs() { this.sendMessage('turnOnRobotLEDs', null, null); }turnOffRobotLEDs() { this.sendMessage('turnOffRobotLEDs', null, null); }playSound(soundName) { this.sendMessage('playSound', null, soundName); }stopSound() { this.sendMessage('stopSound', null, null); }playRobotAnimation(animationName) { this.sendMessage('playRobotAnimation', null, animationName); }stopRobotAnimation() { this.sendMessage('stopRobotAnimation', null, null); }playRobotSound(soundName) { this.sendMessage('playRobotSound', null, soundName); }saveMatrixAnimations(animation) { this.sendMessage('saveMatrixAnimations', null, animation); }stopRobotSound() { this.sendMessage('stopRobotSound', null, null); }openUrl(url, title) { this.sendMessage('openUrl',null, url, title); }setToolbarState(enabled) { this.sendMessage('setToolbarState', null, enabled); }programLoadError(error) { this.sendMessage('programLoadError', null, error); }programLoaded() { this.sendMessage('programLoaded', null, null); }enableColorSensor(enable) { this.sendMessage('enableColorSensor', null, enable); }setAdvancedCanvas(isAdvanced) { this.sendMessage('setAdvancedCanvas', null, isAdvanced); }enableAmbientLightSensor(enabled) { this.sendMessage('enableAmbientLightSensor', null, enabled); }setDisplayImage(imageId) { this.sendMessage('setDisplayImage', null, imageId); }setDisplayAnimation(animationId) { this.sendMessage('setDisplayAnimation', null, animationId); }restoreDisplay() { this.sendMessage('restoreDisplay', null, null); }languageChanged(language) { this.sendMessage('languageChanged', null, language); }askAI(request) { this.sendMessage('askAI', null, JSON.stringify(request)); }handleAIResponse(response) { this.sendMessage('handleAIResponse', null, JSON.stringify(response)); }cancelAIRequest() { this.sendMessage('cancelAIRequest', null, null); }showAI() { this.sendMessage('showAI', null, null); }loadAIConfig(config) { this.sendMessage('loadAIConfig', null, JSON.stringify(config)); }requestProgramCodeForAIRequest() { this.sendMessage('requestProgramCodeForAIRequest', null, null); }returnProgramCodeForAIRequest(code) { this.sendMessage('returnProgramCodeForAIRequest', null, code); }};const AppBridge = new EditorAppBridge();";

        // Creates a script element with the source as its text node; the class and the `AppBridge`
        // constant then become globals of the page.
        var codeString = "var newScript = document.createElement(\"script\");var inlineScript = document.createTextNode(\"" + source + "\");" + "newScript.appendChild(inlineScript);document.body.appendChild(newScript)";
        SendToWebviewAsync(codeString);

        var locale = CultureInfoExtentions.GetCanvasLocalString(CultureInfo.CurrentUICulture);
        // Lower-casing turns "True" or "False" into a bare JS boolean literal.
        var rtl = CultureInfo.CurrentCulture.TextInfo.IsRightToLeft.ToString().ToLowerInvariant();

        await GetBoltMatrixAnimationLibrary();
        // The doubled braces are literal braces in the interpolated string. The result has the
        // form `Editor.init(AppBridge, { readOnly: false, locale: '…', rtl: false, persistedData:
        // {}, maxFramesPerAnimation: 600, allowDrawResize: true});`.
        var initString = $"Editor.init(AppBridge, {{ readOnly: false, locale: '{locale}', rtl: {rtl}, persistedData: {{}}, " +
                         "maxFramesPerAnimation: 600, allowDrawResize: true";
        // Closes both the options object and the init call.
        initString += "});";

        SendToWebviewAsync(initString);
    }

    /// <summary>
    /// Does nothing when the view or its core is null; only the web message handler is removed
    /// here.
    /// </summary>
    public void Shutdown()
    {
        if (_editorWebView?.CoreWebView2 != null)
        {
            _editorWebView.CoreWebView2.WebMessageReceived -= CoreWebView2_WebMessageReceived;
        }
    }

    /// <summary>
    /// Every exception in the try block is logged and swallowed, including bad JSON or a null
    /// message (where reading message.Action throws), so one bad message never propagates back into
    /// WebView2.
    /// </summary>
    private void CoreWebView2_WebMessageReceived(CoreWebView2 sender,
        CoreWebView2WebMessageReceivedEventArgs args)
    {
        try
        {
            // The injected bridge always posts a JSON string, which is decoded into the Action,
            // Param and Data fields used by the switch.
            WebMessage message = JsonConvert.DeserializeObject<WebMessage>(args.TryGetWebMessageAsString());
            Logger.Instance.Debug($"CoreWebView2_WebMessageReceived Source: {message.Action} Param: {message.Param} Data: {message.Data}");
            switch (message.Action)
            {
                case "log":
                    _appBridge.log(message.Data);
                    break;
                case "cancelAIRequest":
                    _appBridge.cancelAIRequest();
                    break;
                case "editorScrolled":
                    _appBridge.editorScrolled(message.Data);
                    break;
                case "saveProgram":
                    _appBridge.saveProgram(message.Data);
                    break;
                case "setRobotLED":
                    // Param carries the LED identifier and Data carries the JSON-stringified
                    // value.
                    _appBridge.setRobotLED(message.Param, message.Data);
                    break;
                case "trackAnalyticsEvent":
                    _appBridge.trackAnalyticsEvent(message.Param, message.Data);
                    break;
                case "persistData":
                    // Param is the storage key; Data is the JSON-stringified value, or null when
                    // the page passed nothing.
                    _appBridge.persistData(message.Param, message.Data);
                    break;
                case "returnRequestCode":
                    _appBridge.returnRequestCode(message.Data);
                    break;
                case "turnOnRobotLEDs":
                    _appBridge.turnOnRobotLEDs();
                    break;
                case "turnOffRobotLEDs":
                    _appBridge.turnOffRobotLEDs();
                    break;
                case "playSound":
                    _appBridge.playSound(message.Data);
                    break;
                case "stopSound":
                    _appBridge.stopSound();
                    break;
                case "playRobotAnimation":
                    _appBridge.playRobotAnimation(message.Data);
                    break;
                case "stopRobotAnimation":
                    _appBridge.stopRobotAnimation();
                    break;
                case "playRobotSound":
                    _appBridge.playRobotSound(message.Data);
                    break;
                case "saveMatrixAnimations":
                    Sytavan.Edu.Helper.Logger.Instance.Debug("saveMatrixAnimations called and no implementation");
                    break;
                case "stopRobotSound":
                    _appBridge.stopRobotSound();
                    break;
                case "openUrl":
                    _appBridge.openUrl(message.Data, "\"\"");
                    break;
                case "setToolbarState":
                    _appBridge.setToolbarState(message.Data);
                    break;
                case "programLoadError":
                    _appBridge.programLoadError(message.Data);
                    break;
                case "programLoaded":
                    _appBridge.programLoaded();
                    break;
                case "enableColorSensor":
                    _appBridge.enableColorSensor(message.Data);
                    break;
                case "enableAmbientLightSensor":
                    _appBridge.enableAmbientLightSensor(message.Data);
                    break;
                case "setAdvancedCanvas":
                    _appBridge.setAdvancedCanvas(message.Data);
                    break;
                case "setDisplayImage":
                    _appBridge.setDisplayImage(message.Data);
                    break;
                case "setDisplayAnimation":
                    _appBridge.setDisplayAnimation(message.Data);
                    break;
                case "restoreDisplay":
                    _appBridge.restoreDisplay();
                    break;
                case "languageChanged":
                    _appBridge.languageChanged(message.Data);
                    break;
                case "askAI":
                    _appBridge.askAI(message.Data);
                    break;
                case "startStopProgramShortcut":
                    _appBridge.startStopProgramShortcut();
                    break;
                case "returnProgramCodeForAIRequest":
                    _appBridge.returnProgramCodeForAIRequest(message.Data);
                    break;
                // Unknown action names are logged and otherwise ignored.
                default:
                    Logger.Instance.Debug("CoreWebView2_WebMessageReceived received message with invalid action: " + message.Action);
                    break;
            }
        }
        catch (Exception exception)
        {
            Logger.Instance.Error(exception, "CoreWebView2_WebMessageReceived Error", false);
        }
    }

    /// <summary>
    /// Numeric arguments are written unquoted, for example `Editor.streamColorData(255, 0, 10)`.
    /// </summary>
    public async Task StreamColorData(short red, short green, short blue)
    {
        await SendCommandToEditorAsync("streamColorData", red, green, blue).ConfigureAwait(false);
    }

    public async Task StreamAmbientLightData(float ambientLight)
    {
        await SendCommandToEditorAsync("streamAmbientLightData", ambientLight).ConfigureAwait(false);
    }

    /// <summary>
    /// The editor's answer comes back later as a separate returnRequestCode message, handled in the
    /// switch above, and is not returned from this task.
    /// </summary>
    public async Task RequestCodeFromEditorAsync()
    {
        await SendCommandToEditorAsync("requestCode").ConfigureAwait(false);
    }

    /// <summary>
    /// Returns the editor's program code, or an empty string on timeout, on error, or when the
    /// reply carries null; it never throws. The timeout timer starts before the request is sent, so
    /// the 15 seconds include the send.
    /// </summary>
    public async Task<string> RequestProgramCodeForAIAsync()
    {
        var tcs = new TaskCompletionSource<string>();
        // Declared as null first so the lambda can refer to itself when it unsubscribes.
        EventHandler<ProgramStringEventArgs> handler = null;
        var timeoutTask = Task.Delay(ProgramCodeRequestTimeout);

        // A one-shot handler: it removes itself on the first reply, so later replies cannot reach
        // this request.
        handler = (sender, e) =>
        {
            _appBridge.ProgramCodeForAIReceived -= handler;
            tcs.TrySetResult(e.ProgramString ?? string.Empty);
        };

        // Subscribed before the request is sent, so a very fast reply is not missed.
        _appBridge.ProgramCodeForAIReceived += handler;

        try
        {
            await SendCommandToEditorAsync("requestProgramCodeForAIRequest").ConfigureAwait(false);

            var completedTask = await Task.WhenAny(tcs.Task, timeoutTask).ConfigureAwait(false);

            // On timeout the handler is removed and the source is completed, which turns any late
            // reply into a no-op TrySetResult.
            if (completedTask == timeoutTask)
            {
                _appBridge.ProgramCodeForAIReceived -= handler;
                tcs.TrySetResult(string.Empty);
                Logger.Instance.Warning($"Timeout waiting for program code from editor after {ProgramCodeRequestTimeout.TotalSeconds} seconds");
                return string.Empty;
            }

            // The source has already completed at this point, so this await returns at once.
            return await tcs.Task.ConfigureAwait(false);
        }
        catch (Exception ex)
        {            
            _appBridge.ProgramCodeForAIReceived -= handler;
            tcs.TrySetResult(string.Empty);
            Logger.Instance.Error(ex, "Error requesting program code for AI", false);
            return string.Empty;
        }
    }

    public async Task ModifyFieldFromLoadedProgram(string fieldName, string newValue)
    {
        // Both strings are quoted and escaped, for example `Editor.modifyProgram('name',
        // 'It\'s')`.
        await SendCommandToEditorAsync("modifyProgram", fieldName , newValue);
    }

    public async Task LoadProgram(IEditorProgramFile program, bool isTutorial = false)
    {
        // The program object is sent as `JSON.parse('…')` and the flag as a bare boolean, for
        // example `Editor.loadProgram(JSON.parse('{…}'), false)`.
        await SendCommandToEditorAsync("loadProgram", program, isTutorial);
    }

    public async Task UnloadProgram()
    {
        await SendCommandToEditorAsync("unloadProgram");
    }

    public async Task ResetView()
    {
        await SendCommandToEditorAsync("resetView");
    }

    public async Task ReformatCode()
    {
        await SendCommandToEditorAsync("reformatCode");
    }

    public async Task ShowCode()
    {
        await SendCommandToEditorAsync("showCode");
    }

    public async Task ShowHelp()
    {
        await SendCommandToEditorAsync("showHelp");
    }

    public async Task ShowScreenLibrary()
    {
        await SendCommandToEditorAsync("showScreenLibrary");
    }

    public async Task ShowAI()
    {
        await SendCommandToEditorAsync("showAI");
    }

    public async Task HandleAIResponse(SytavanBotResponse sytavanBotResponse)
    {
        await SendCommandToEditorAsync("handleAIResponse", sytavanBotResponse);
    }

    public async Task LoadAIConfig(SytavanBotConfig config)
    {
        await SendCommandToEditorAsync("loadAIConfig", config);
    }

    public async Task CancelAIRequest()
    {
        await SendCommandToEditorAsync("cancelAIRequest");
    }

    public async Task SetConnectedRobot()
    {
        var toy = RobotManager.Instance.GetToy();

        // Falls back to ProgramRobot.NONE when no toy is connected or it has no robot type, so the
        // editor still receives an id and a name.
        var robotType = toy?.RobotType?.GetProgramRobotType() ?? Sytavan.Edu.Models.ProgramRobot.NONE;
        
        Logger.Instance.Information("EditorWebInterface - " + robotType.DisplayName + " connected to Canvas");
       
        var eProgRobot = new EditorRobot()
        {
            id = robotType.RobotId,
            name = robotType.CanvasIdentifier
        };
        await SendCommandToEditorAsync("setConnectedRobot", eProgRobot);
    }

    public async Task SetCurrentTheme()
    {
        // RequestedTheme is read inside the queued callback so that the application object is
        // accessed on the UI thread.
        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            var isDark = Application.Current.RequestedTheme == ApplicationTheme.Dark;
            await SendCommandToEditorAsync("setCurrentTheme", isDark ? "dark" : "light");
        });
    }

    public async Task ConvertToPython()
    {
        await SendCommandToEditorAsync("setLanguage", "python");
    }

    public async Task ConvertToJavaScript()
    {
        await SendCommandToEditorAsync("setLanguage", "javascript");
    }

    /// <summary>
    /// Must return void to match the event signature; any failure while sending is logged inside
    /// SendToWebviewAsync.
    /// </summary>
    private async void UiSettings_ColorValuesChanged(UISettings sender, object args)
    {
        await SetCurrentTheme();
    }

    /// <summary>
    /// Returns void, so callers cannot await it or observe when the command has been sent.
    /// </summary>
    public async void MatrixAnimationFramesLoaded(bool successful)
    {
        await SendCommandToEditorAsync("setAnimationFramesLoaded", successful);
    }

    /// <summary>
    /// Builds `try { Editor.&lt;command&gt;(a, b, …); } catch (err) { NativeAppBridge.log(err); }`
    /// and runs it. Each argument is encoded by its runtime type: strings as single-quoted
    /// literals, booleans as lower-case literals, numbers in invariant form, and everything else as
    /// JSON passed through JSON.parse.
    /// </summary>
    private async Task SendCommandToEditorAsync(string commandName, params object[] args)
    {
        var javaScript = new StringBuilder();

        javaScript.Append("try { ")
            .Append(EDITOR_NAME)
            .Append(".")
            .Append(commandName)
            .Append("(");

        // The array is null only when a caller passes null explicitly; the command is then called
        // with no arguments.
        if (args != null)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0)
                {
                    javaScript.Append(", ");
                }
                if (args[i] is string)
                {
                    javaScript.Append("'");
                    // Backslashes are escaped before quotes so the added escapes are not doubled
                    // again; O'Neil becomes 'O\'Neil' and a\b becomes 'a\\b'.
                    javaScript.Append(((string)args[i]).Replace("\\", "\\\\").Replace("'", "\\'"));
                    javaScript.Append("'");
                }
                else if (args[i] is bool)
                {
                    // bool.ToString gives "True"/"False", which JS only accepts in lower case.
                    javaScript.Append(args[i].ToString().ToLowerInvariant());
                }
                else if (args[i].IsNumeric())
                {
                    // Numbers are written invariantly, so 0.5f stays 0.5 in a culture with a
                    // decimal comma instead of becoming two arguments.
                    javaScript.Append(Convert.ToString(args[i], CultureInfo.InvariantCulture));
                }
                else
                {
                    var json = JsonConvert.SerializeObject(
                        args[i],
                        Formatting.None,
                        new JsonSerializerSettings()
                        {
                            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                        }
                    ).Replace(
                        "\\", "\\\\"
                    ).Replace(
                        "'", "\\'"
                    ).Replace(
                        "%", "\\u0025" // Fix error in tutorial with % symbol being treated like a query string param.
                    );

                    javaScript.Append("JSON.parse('");
                    javaScript.Append(json); 
                    javaScript.Append("')");
                }
                
            }
        }

        // Catching in the page keeps a failing editor command from escaping into
        // ExecuteScriptAsync and hands the error to the page's log call.
        javaScript.Append("); } catch (err) { NativeAppBridge.log(err); }");

        await SendToWebviewAsync(javaScript.ToString());
    }

    /// <summary>
    /// Returns without running anything when the view is null. ExecuteScriptAsync is dispatched to
    /// the captured queue because WebView2 must be used on its UI thread. The script result is
    /// discarded, and exceptions are logged, not rethrown.
    /// </summary>
    private async Task SendToWebviewAsync(string script)
    {
        try
        {
            if (_editorWebView == null)
            {
                Logger.Instance.Error("EditorWebInterface.SendToWebView _editorWebView", false);
                return;
            }
            
            await _dispatcherQueue.EnqueueAsync(async () => await _editorWebView.ExecuteScriptAsync(script));
        }
        catch (Exception Ex)
        {
            Logger.Instance.Error(Ex, false);
        }
    }

    public void ShowError(JavaScriptErrorObject error)
    {
        // Fire-and-forget: the error object is serialized and sent to `Editor.runtimeError`, and
        // ShowError returns before the script runs.
        SendCommandToEditorAsync("runtimeError", error).ConfigureAwait(false);
    }

    /// <summary>
    /// Reads the packaged animations.json and parses it as a JSON array, so content that is not an
    /// array throws. It returns the array as compact JSON, or null when the file is missing or any
    /// step fails.
    /// </summary>
    private async Task<string> GetBoltMatrixAnimationLibrary()
    {
        try
        {
            var jsonFile = await StorageFile.GetFileFromApplicationUriAsync(
                new Uri("ms-appx:///Assets/Animations/animations.json")
            );
            if (jsonFile == null)
            {
                return null;
            }

            var jsonFileContents = await FileIO.ReadTextAsync(jsonFile);
            var jsonArray = JArray.Parse(jsonFileContents);
            return jsonArray.ToString(Formatting.None);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, false);
            return null;
        }
    }
}
