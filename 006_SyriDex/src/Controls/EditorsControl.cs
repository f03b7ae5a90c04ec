/*
 * Hosts a WebView2 program editor, served from an Assets/Editors folder beside the assembly
 * through a virtual host name, and connects it to the robot manager and the editors-communication
 * hub. The constructor builds the EditorBridge and EditorWebInterface pair and subscribes to robot
 * and menu events. SetProgram and the webview's NavigationCompleted handler can finish in either
 * order: the program's load scripts run from whichever one finds both the page ready
 * (_webviewReady) and a program file stored. Bridge events coming back from the page drive saving,
 * running, help and language changes, while sensor listeners push the robot's colour and ambient
 * light readings into the page. Loading steps check a shared cancellation token source between
 * awaits, and Unload detaches the bridge and singleton subscriptions and closes both webviews.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using LorveRix.Manager;
using LorveRix.Robot;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using SyriDex.Dialogs;
using SyriDex.Editors;
using SyriDex.Extensions;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Provider;
using Windows.System;

namespace SyriDex.Controls
{
    public sealed partial class EditorsControl : UserControl
    {
        /// <summary>
        /// Virtual host name mapped onto EditorsAssetsFolder in
        /// editorsWebView_CoreWebView2Initialized. LocalEditorsUrl is built from it and compared
        /// with the webview's Source in NavigationCompleted, so the mapping and the URL must use
        /// the same name.
        /// </summary>
        private const string LOCAL_EDITORS_DOMAIN = "editors.local.example";
        private string LocalEditorsUrl { get => $"https://{LOCAL_EDITORS_DOMAIN}/index.html"; }
        /// <summary>
        /// Resolves to an Assets/Editors folder inside the directory that holds the executing
        /// assembly file. The virtual host serves the editor page and its files from here.
        /// </summary>
        private string EditorsAssetsFolder { get => Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Assets", "Editors"); }

        /// <summary>
        /// Raised from AppBridge_ProgramLoadComplete with EditorLoadEventArgs that carry the page's
        /// error, or EditorError.None when the page reports no error.
        /// </summary>
        public event EventHandler? ProgramLoaded;
        /// <summary>
        /// Raised only after a save that succeeded and returned a saved program. A failed save logs
        /// and raises nothing.
        /// </summary>
        public event EventHandler? ProgramSaved;

        /// <summary>
        /// Checked before each awaited loading step in SetProgram, NavigationCompleted and
        /// ExecuteAsyncScriptsOnWebView. Once cancellation is requested, these return early, and
        /// helpWebView_NavigationCompleted stops clearing the help loading flag.
        /// </summary>
        public CancellationTokenSource ProgramLoadCancellationTokenSource { get; private set; }

        /// <summary>
        /// Not readonly because Unload sets it to null as its last step.
        /// </summary>
        private EditorsViewModel ViewModel = new EditorsViewModel();
        /// <summary>
        /// Captured from the thread that constructs the control. It is used alongside the inherited
        /// DispatcherQueue property to move work onto the UI thread.
        /// </summary>
        private Microsoft.UI.Dispatching.DispatcherQueue _dispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread();
        /// <summary>
        /// Dialog shown while matrix animation frames are being loaded. It is hidden and cleared
        /// once a frames-loaded response reports Complete.
        /// </summary>
        private MatrixAnimationLoadingDialog? _matrixAnimationLoadingDialog;
        /// <summary>
        /// Wraps editorsWebView and the bridge; every call into the page goes through it.
        /// UserControl_Unloaded shuts it down and sets it to null.
        /// </summary>
        private EditorWebInterface? _editorWebInterface;
        /// <summary>
        /// Bridge that raises events for messages coming from the page. Its handlers are attached
        /// in SetProgram and detached in Unload.
        /// </summary>
        private EditorBridge? _appBridge;
        /// <summary>
        /// These flags make the Set/UnSet listener methods idempotent, so repeated connect events
        /// or SetProgram calls do not attach a handler twice and double the work per event.
        /// </summary>
        private bool _isMatrixListenersSet;
        private bool _isColorListenerSet;
        private bool _isAmientLightListenerSet;
        /// <summary>
        /// Set only after the local editor page has loaded and the interface has initialised.
        /// SetProgram reads it to decide whether it can run the load scripts itself.
        /// </summary>
        private bool _webviewReady;

        /// <summary>
        /// Last colour values sent to the page, per channel. Starting at -1 makes any non-negative
        /// first reading count as a change, so that reading is sent.
        /// </summary>
        private short _red = -1;
        private short _green = -1;
        private short _blue = -1;

        /// <summary>
        /// Canvas type of the program given to SetProgram. JavaScript errors from the robot's VM
        /// are shown only when this is TEXT.
        /// </summary>
        private EduCanvasType _programType;

        public EditorsControl()
        {
            // InitializeComponent must run first so that editorsWebView exists when the
            // EditorWebInterface below is built around it.
            this.InitializeComponent();

            this.Loaded += EditorsControl_Loaded;

            // A fresh source per control. Owners can cancel it through the public property to
            // abort an in-flight load.
            ProgramLoadCancellationTokenSource = new CancellationTokenSource();
            // Paired with EditorsLoaded(false) at the start of Unload.
            EditorsCommunication.Instance.EditorsLoaded(true);

            // The interface takes the bridge at construction, and the bridge then receives the
            // interface back. This two-step order is required because each side needs the other.
            _appBridge = new EditorBridge();
            _editorWebInterface = new EditorWebInterface(editorsWebView, _appBridge);
            _appBridge.SetEditorWebInterface(_editorWebInterface);

            ViewModel.EditorWebInterface = _editorWebInterface;

            // Every subscription made here is removed in Unload. The singletons' events hold
            // references to this control until then.
            RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatus;
            RobotManager.Instance.JavaScriptErrorFromVMHandler += RobotManage_JavaScriptError;
            EditorsCommunication.Instance.StartStopTappedEventHandler += StartStop_Tapped;
            EditorsCommunication.Instance.ReformatCodeMenuItemEventHandler += AutoFormatCodeMenuItem;
            EditorsCommunication.Instance.ResetViewMenuItemEventHandler += ResetViewMenuItem;
            EditorsCommunication.Instance.SensorDataMenuItemEventHandler += SensorData_Clicked;
            EditorsCommunication.Instance.JavaScriptCodeEventHandler += JavaScriptCode_Click;
            EditorsCommunication.Instance.HelpEventHandler += ShowHelp;
            EditorsCommunication.Instance.ScreenLibraryMenuItemEventHandler += ScreenLibraryMenuItem;
            EditorsCommunication.Instance.DownloadProgramEventHandler += DownloadProgramEventHandler;
            EditorsCommunication.Instance.ConvertToPythonEventHandler += ConvertToPythonEventHandler;
            EditorsCommunication.Instance.ConvertToJavaScriptEventHandler += ConvertToJavaScriptEventHandler;
            EditorsCommunication.Instance.ShowAIEventHandler += ShowAIEventHandler;
            RobotManager.Instance.ProgramRunningStatus += Instance_ProgramRunningStatus;
            RobotManager.Instance.RegisterSoftwareButtonHandler += Instance_RegisterSoftwareButtonHandler;
            RobotManager.Instance.DriveHandler += Instance_DriveHandler;

            // These attach listeners only when a supported toy is already present; otherwise
            // ToyConnectionStatus attaches them on connect. Each one is guarded, so a repeat call
            // is harmless.
            SetMatrixListeners();
            SetColorListeners();
            SetAmbientLightListeners();

            // Announces to the robot manager that the editor exists, after all handlers above are
            // in place.
            RobotManager.Instance.FireEditorsLoaded();
        }

        private void EditorsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Takes keyboard focus once the control is in the visual tree.
            this.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Stores the program, attaches the bridge handlers, publishes the program type and
        /// language to the hub, and runs the load scripts at once if the page is already ready. If
        /// the page is not ready, NavigationCompleted runs them later from the stored
        /// ViewModel.EditorProgram. A null program or program file only logs an error. Any
        /// exception is logged and clears the loading flag.
        /// </summary>
        public async Task SetProgram(EditorProgram editorProgram)
        {
            if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;
            try
            {
                Logger.Instance.Debug("EditorsControl - Adding AppBridge");
                if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;
                // Creating the core webview raises CoreWebView2Initialized, which is where
                // navigation to the local editor page starts.
                await editorsWebView.EnsureCoreWebView2Async();

                if (editorProgram?.ProgramFile != null)
                {
                    ViewModel.EditorProgram = editorProgram;
                    // Cleared by AppBridge_ProgramLoadComplete when the page reports the load, or
                    // by the catch below.
                    ViewModel.IsProgramLoading = true;
                    _programType = editorProgram.ProgramFile.CanvasType;

                    if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;
                    // Detached in Unload.
                    _appBridge.ProgramLoadComplete += AppBridge_ProgramLoadComplete;
                    _appBridge.SaveProgramHandler += AppBridge_SaveProgramHandler;
                    _appBridge.ProgramStringReceived += AppBridge_ProgramStringReceived;
                    _appBridge.OpenUrlHandler += AppBridge_OpenUrl;
                    _appBridge.ProgramStartStopShortcutHandler += AppBridge_ProgramStartStopShortcutHandler;
                    _appBridge.LanguageChangedHandler += AppBridge_LanguageChangedHandler;

                    // if toy is already set up before program loaded, send it to editor
                    SetMatrixListeners();
                    
                    // Sent before the language so that listeners know the canvas type when the
                    // language update arrives.
                    EditorsCommunication.Instance.ProgramTypeLoaded(_programType);
                    // TEXT programs report their stored language, with Unknown treated as
                    // JavaScript. All other canvas types report Unknown. Example: TEXT with
                    // Unknown gives JavaScript; a non-TEXT program stored as Python gives Unknown.
                    if (editorProgram.ProgramFile != null &&
                        editorProgram.ProgramFile.CanvasType == EduCanvasType.TEXT)
                    {
                        ProgramLanguage lang = editorProgram.ProgramFile.ProgramLanguage;
                        EditorsCommunication.Instance.ProgramLanguageChanged(lang == ProgramLanguage.Unknown ? ProgramLanguage.JavaScript : lang);
                    }
                    else
                    {
                        EditorsCommunication.Instance.ProgramLanguageChanged(ProgramLanguage.Unknown);
                    }

                    // if webview is ready for a new program, execute new program scripts now. If not, the handler will do this in NavigationCompleted handler.
                    if (_webviewReady)
                    {
                        await ExecuteAsyncScriptsOnWebView();
                    }
                }
                else
                {
                    Logger.Instance.Error("Editor Program is null");
                }
            }
            catch (Exception e)
            {
                // invalid app bridge or other exception
                Logger.Instance.Error(e, "EditorsControl SetProgram Error");
                // Without this reset, a failed load would leave the loading state set.
                ViewModel.IsProgramLoading = false;
            }
        }

        /// <summary>
        /// Raised by the robot manager when a program starts or stops. Sensor capture and graphing
        /// are switched directly on the calling thread, while the UI flags are set through the
        /// dispatcher. Both starting and stopping hide the software buttons and the drive control;
        /// the register handlers show them again when a program asks for them.
        /// </summary>
        private void Instance_ProgramRunningStatus(object sender, bool isProgramRunning)
        {
            if (isProgramRunning)
            {
                RobotManager.Instance.FireProgramRunning();
                ViewModel.StartCapturingSensorData();
                graphControl.StartGraphing(SensorGraphType.Location);
            }
            else
            {
                ViewModel.StopCapturingSensorData();
                RobotManager.Instance.FireProgramStopped();
                graphControl.StopGraphing();
            }

            // Not awaited, so the handler returns before the UI update runs.
            DispatcherQueue.EnqueueAsync(() =>
            {
                ProgressBar.IsIndeterminate = isProgramRunning;
                ViewModel.ShouldShowSoftwareButtons = false;
                ViewModel.ShouldShowDriveControl = false;
            });
        }

        private void AppBridge_ProgramLoadComplete(object sender, ProgramLoadEventArgs args)
        {
            // Whether or not the page reports an error, the loading flag is cleared and
            // ProgramLoaded is raised.
            Logger.Instance.Debug($"EditorsControl - ProgramLoadComplete Success: {args.Success} Error: {args.Error}");

            ViewModel.IsProgramLoading = false;
            // A null error from the page maps to EditorError.None.
            ProgramLoaded?.Invoke(this, new EditorLoadEventArgs(args.Error ?? EditorError.None));
        }

        /// <summary>
        /// Hands program text coming from the page to the robot manager. A null string is ignored.
        /// </summary>
        private void AppBridge_ProgramStringReceived(object sender, ProgramStringEventArgs e)
        {
            if (e.ProgramString != null)
            {
                RobotManager.Instance.SubmitProgram(e.ProgramString);
            }
        }

        /// <summary>
        /// Opens the help pane with a spinner; helpWebView_NavigationCompleted clears the spinner
        /// once the page has loaded.
        /// </summary>
        private void AppBridge_OpenUrl(object sender, OpenUrlEvenArgs e)
        {
            ViewModel.ShouldShowHelp = true;
            ViewModel.IsHelpLoading = true;
            helpWebView!.Source = new Uri(ReplaceDocsAppUrlsWithHelpRedirect(e.OpenUrlString));
        }

        private void AppBridge_ProgramStartStopShortcutHandler(object? sender, EventArgs e)
        {
            StartStop_Tapped(sender, e);
        }

        private void AppBridge_LanguageChangedHandler(object? sender, LanguageChangedEventArgs args)
        {
            Logger.Instance.Debug($"EditorsControl - LanguageChanged Success: {args.Success} Language: {args.Language}");

            // Only a successful change to exactly "python" gives Python. Anything else, including
            // a failed change, gives JavaScript. Example: Success false with "python" gives
            // JavaScript.
            ProgramLanguage lang = args.Success && args.Language == "python" ? ProgramLanguage.Python : ProgramLanguage.JavaScript;
            EditorsCommunication.Instance.ProgramLanguageChanged(lang);
        }

        /// <summary>
        /// Case-insensitive match, so both "wiki-js" and "WIKI-JS" anywhere in the URL return the
        /// configured JavaScript wiki URL. Any other URL is returned unchanged.
        /// </summary>
        private string ReplaceDocsAppUrlsWithHelpRedirect(string url)
        {
            if (url.Contains("wiki-js", StringComparison.OrdinalIgnoreCase))
            {
                return Config.Instance.GetJavascriptWikiUrl();
            }

            return url;
        }

        /// <summary>
        /// Saves the program text sent by the page and then updates the hub's language, the flyouts
        /// and the page's loaded identifier. A failure logs and returns before ProgramSaved is
        /// raised, so listeners only hear about saves that succeeded.
        /// </summary>
        private async void AppBridge_SaveProgramHandler(object sender, ProgramStringEventArgs programStringEventArgs)
        {
            EditorSaveResponse response = await ViewModel.SaveProgram(programStringEventArgs.ProgramString);
            if (!response.Success || response.SavedProgram == null)
            {
                // error saving
                Logger.Instance.Error($"EditorControl SaveProgram Error Success: {response.Success} SavedProgramId: {response.SavedProgram?.CwistId ?? "err"} ErrorMessage: {response.ErrorMessage}", false);
                return;
            }

            ProgramSaved?.Invoke(this, EventArgs.Empty);

            // Same language rule as in SetProgram: TEXT reports its stored language with Unknown
            // read as JavaScript, and every other canvas type reports Unknown.
            if (response.SavedProgram.ProgramFile != null &&
                response.SavedProgram.ProgramFile.CanvasType == EduCanvasType.TEXT)
            {
                ProgramLanguage lang = response.SavedProgram.ProgramFile.ProgramLanguage;
                EditorsCommunication.Instance.ProgramLanguageChanged(lang == ProgramLanguage.Unknown ? ProgramLanguage.JavaScript : lang);
            }
            else
            {
                EditorsCommunication.Instance.ProgramLanguageChanged(ProgramLanguage.Unknown);
            }

            // A save that created a new program from another source is a copy.
            if (response.IsNew && response.IsFromOtherSource)
            {
                // fork
                ShowFlyout("program_copied".GetLocalized(),response.SavedProgram);
            }

            // The loaded editor's identifier is replaced by the saved one (a copy's, or the
            // platform's after an upload) so that later saves target the saved program.
            await _editorWebInterface!.ModifyFieldFromLoadedProgram("identifier", response.SavedProgram.ProgramFile!.Identifier);

            // If both this and the copy flyout apply, this second ShowFlyout call replaces the
            // first one's message and image.
            if (response.AddedToActivity)
            {
                ShowFlyout("program_added_to_activity".GetLocalized(),response.SavedProgram);
            }
        }

        /// <summary>
        /// Picks the flyout icon by canvas type: TEXT and DRAW get their own icons, and anything
        /// else, including a null program, gets the block icon.
        /// </summary>
        private void ShowFlyout(string flyoutMessage, EduProgram? savedProgram)
        {
            ViewModel.FlyoutMessage = flyoutMessage;
            if (savedProgram != null && savedProgram.CanvasType == EduCanvasType.TEXT)
            {
                ViewModel.FlyoutImage = "../Images/view_button_icon_text.png";
            }
            else if (savedProgram != null && savedProgram.CanvasType == EduCanvasType.DRAW)
            {
                ViewModel.FlyoutImage = "../Images/view_button_icon_draw.png";
            }
            else
            {
                ViewModel.FlyoutImage = "../Images/view_button_icon_block.png";
            }

            flyoutControl.Show();
        }

        /// <summary>
        /// Starts Stop Program Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void StartStop_Tapped(object? sender, EventArgs? e = null)
        {
            // Starting removes the colour and ambient light listeners, so no sensor data is
            // streamed into the page while a program runs, and then asks the page for its code.
            // Stopping dismisses the drive control, attaches the listeners again and stops the
            // program. The choice follows ViewModel.IsProgramRunning. Without a connected robot,
            // the connect dialog is shown instead.
            if (RobotManager.Instance.IsRobotConnected)
            {
                if (!ViewModel.IsProgramRunning)
                {
                    UnSetColorListener();
                    UnSetAmbientLightListener();
                    await _editorWebInterface!.RequestCodeFromEditorAsync();
                }
                else
                {
                    driveControl.Dismiss();
                    SetColorListeners();
                    SetAmbientLightListeners();
                    RobotManager.Instance.StopProgram();
                }
            }
            else
            {
                await RobotConnectionHelper.ShowConnectRobot(Content.XamlRoot, RobotConnectionStatus.DISCONNECTED);
            }
        }

        /// <summary>
        /// Shows a modal dialog when the robot manager reports frames being loaded. The awaited
        /// ShowAsync returns when MatrixAnimationFramesLoadedHandler hides the dialog.
        /// </summary>
        private async void RobotManager_MatrixFrameLoadedHandler(object sender, SaveMatrixAnimationsResponse saveMatrixAnimationsResponse)
        {
            await _dispatcherQueue.EnqueueAsync(async () =>
            {
                _matrixAnimationLoadingDialog = new();
                _matrixAnimationLoadingDialog.XamlRoot = this.XamlRoot;

                _ = await _matrixAnimationLoadingDialog.ShowAsync();
            });
        }

        private async void MatrixAnimationFramesLoadedHandler(object sender, AnimationFramesLoadedResponse animationFramesLoadedResponse)
        {
            await _dispatcherQueue.EnqueueAsync(() =>
            {
                // Responses that are not Complete are ignored. Only completion closes the dialog
                // and tells the page that the frames are loaded.
                if (animationFramesLoadedResponse.Complete)
                {
                    _matrixAnimationLoadingDialog?.Hide();
                    _matrixAnimationLoadingDialog = null;
                    _editorWebInterface!.MatrixAnimationFramesLoaded(true);
                }
            });
        }

        private async void RobotManager_AmbientLightDataRecived(object? sender, SensorDataAmbientLightArgs? ambientLightArgs)
        {
            // WebView2 script calls have to be made on the UI thread, so each reading is
            // dispatched there before it is streamed into the page.
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                if (ambientLightArgs != null && _editorWebInterface != null)
                {
                    await _editorWebInterface.StreamAmbientLightData(
                        ambientLightArgs.AmbientLight).ConfigureAwait(false);
                }
            });
        }

        /// <summary>
        /// A reading is sent only when at least one channel differs from the last stored values.
        /// Example: stored (10,20,30) and a new reading (10,20,31) sends the reading and stores it;
        /// a repeat of (10,20,31) is skipped. The stored values are updated before the interface
        /// null check, so a reading dropped for a null interface still counts as the last one.
        /// </summary>
        private async void RobotManager_ColorDataRecived(object? sender, SensorDataColorDetectionArgs? sensorDataColorDetection)
        {
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                if (sensorDataColorDetection != null)
                {
                    if (hasColorChanged(_red, sensorDataColorDetection.Red) ||
                        hasColorChanged(_green, sensorDataColorDetection.Green) ||
                        hasColorChanged(_blue, sensorDataColorDetection.Blue))
                    {
                        _red = sensorDataColorDetection.Red;
                        _green = sensorDataColorDetection.Green;
                        _blue = sensorDataColorDetection.Blue;

                        if (_editorWebInterface != null)
                        {
                            await _editorWebInterface.StreamColorData(
                                sensorDataColorDetection.Red, sensorDataColorDetection.Green,
                                sensorDataColorDetection.Blue).ConfigureAwait(false);
                        }
                    }
                }
            });
        }

        private bool hasColorChanged(short oldColor, short newColor)
        {
            return oldColor != newColor;
        }

        private void RobotManage_JavaScriptError(object? sender, JavaScriptErrorObject errorObject)
        {
            // Errors are shown in the page only for text programs. Errors for other canvas types,
            // and null errors, are ignored.
            if (_programType == EduCanvasType.TEXT && errorObject != null)
            {
                _editorWebInterface!.ShowError(errorObject);
            }
        }

        /// <summary>
        /// Runs each time the core webview is created. It clears browser data, enables dev tools,
        /// host objects and scripts, maps the virtual host onto the assets folder, and then
        /// navigates to the editor page. The loading flag is cleared even when the core is missing.
        /// </summary>
        private void editorsWebView_CoreWebView2Initialized(WebView2 sender, CoreWebView2InitializedEventArgs args)
        {
            Logger.Instance.Debug("EditorsControl - editorsWebView_CoreWebView2Initialized");

            if (editorsWebView != null && editorsWebView.CoreWebView2 != null)
            {
                editorsWebView.ClearBrowserData();

                editorsWebView.CoreWebView2.Settings.AreDevToolsEnabled = true;
                editorsWebView.CoreWebView2.Settings.AreHostObjectsAllowed = true;
                editorsWebView.CoreWebView2.Settings.IsScriptEnabled = true;

                Logger.Instance.Debug("WebView2 Version: " + Microsoft.Web.WebView2.Core.CoreWebView2Environment.GetAvailableBrowserVersionString());

                // With Allow, pages from any origin may load the mapped files, not only the editor
                // page itself.
                editorsWebView.CoreWebView2.SetVirtualHostNameToFolderMapping(LOCAL_EDITORS_DOMAIN,
                    EditorsAssetsFolder, CoreWebView2HostResourceAccessKind.Allow);
                editorsWebView.Source = new Uri(LocalEditorsUrl);
            }

            ViewModel.IsProgramLoading = false;
        }

        /// <summary>
        /// Acts only on navigations that end at the local editor page; other navigations are
        /// ignored. It initialises the interface, marks the page ready, loads any program that
        /// SetProgram stored earlier, sends the AI config and installs the Ctrl+Space shortcut.
        /// </summary>
        private async void editorsWebView_NavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
        {
            if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;
            Logger.Instance.Debug("editorsWebView_NavigationCompleted");
            if (editorsWebView != null && editorsWebView.CoreWebView2 != null)
            {
                // Uri equality compares the current Source with the local editor URL rebuilt from
                // the same constant.
                if (editorsWebView.Source.Equals(new Uri(LocalEditorsUrl)))
                {
                    await _editorWebInterface!.Initialize();

                    _webviewReady = true;

                    // if new program loaded after above code, webview was not ready to get script. Execute here.
                    if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;
                    if (ViewModel.EditorProgram?.ProgramFile != null)
                    {
                        await ExecuteAsyncScriptsOnWebView();
                    }

                    SytavanBotConfig botConfig = LocalUserSettings.Instance.SytavanBotConfig;
                    await _editorWebInterface.LoadAIConfig(botConfig);

                    // Declares a global keydownHandler that posts a startStopProgramShortcut JSON
                    // message through the WebView2 host channel when Ctrl+Space is pressed. Unload
                    // removes the listener by this same global name, so the two names must match.
                    string script = $@"
                        var keydownHandler = function(event) {{
                            if (event.ctrlKey && (event.code === 'Space')) {{
                                const message = JSON.stringify({{ action: 'startStopProgramShortcut' }});
                                window.chrome.webview.postMessage(message);
                            }}
                        }};
                        document.addEventListener('keydown', keydownHandler);
                    ";
                    await editorsWebView.ExecuteScriptAsync(script);
                }
            }
        }

        /// <summary>
        /// Order matters: audio state, theme and connected robot are applied before the program
        /// itself is loaded. Cancellation is checked between the steps, so a cancelled load can
        /// stop partway through.
        /// </summary>
        private async Task ExecuteAsyncScriptsOnWebView()
        {
            if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;

            if (ViewModel.EditorProgram?.ProgramFile != null)
            {
                await editorsWebView.ExecuteScriptAsync("Editor.setAudioState('normal volume')");

                if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;
                
                await _editorWebInterface.SetCurrentTheme();

                if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;

                await _editorWebInterface.SetConnectedRobot();

                if (ProgramLoadCancellationTokenSource.IsCancellationRequested) return;

                await _editorWebInterface.LoadProgram(ViewModel.EditorProgram.ProgramFile);
            }
            else
            {
                Logger.Instance.Error("EditorControl ExecuteAsyncScriptsOnWebView No ProgramFile");
            }
        }

        /// <summary>
        /// Only logs the failure; nothing here restarts or reloads the webview.
        /// </summary>
        private void editorsWebView_CoreProcessFailed(WebView2 sender, CoreWebView2ProcessFailedEventArgs args)
        {
            Logger.Instance.Debug("editorsWebView_CoreProcessFailed");
        }

        /// <summary>
        /// Toy Connected or Disconnected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="robotConnectionStatus"></param>
        private async void ToyConnectionStatus(object sender, RobotConnectionStatus robotConnectionStatus)
        {
            // Runs on the UI thread. CONNECTED refreshes the theme and robot in the page, attaches
            // the listeners that match the toy and fires RobotConnected. DISCONNECTED stops any
            // running program and detaches the listeners. Any other status is ignored.
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                if (robotConnectionStatus == RobotConnectionStatus.CONNECTED)
                {
                    await _editorWebInterface?.SetCurrentTheme()!;
                    await _editorWebInterface?.SetConnectedRobot()!;
                    
                    SetMatrixListeners();
                    SetColorListeners();
                    SetAmbientLightListeners();
                    RobotManager.Instance.FireRobotConnected();
                }
                else if (robotConnectionStatus == RobotConnectionStatus.DISCONNECTED)
                {
                    RobotManager.Instance?.StopProgram();
                    UnSetMatrixListeners();
                    UnSetColorListener();
                    UnSetAmbientLightListener();
                }
            });
        }

        private async void Instance_RegisterSoftwareButtonHandler(object sender, List<string> softwareButtons)
        {
            Logger.Instance.Debug("editorsWebView_Instance_RegisterSoftwareButtonHandler");

            await DispatcherQueue.EnqueueAsync(() => {
                // A count of 2 or 3 shows that many buttons. Any other count shows only the first
                // button with element 0. Example: four names show only the first.
                switch (softwareButtons.Count)
                {
                    case 2:
                        ViewModel.ShouldShowSoftwareButton1 = true;
                        ViewModel.ShouldShowSoftwareButton2 = true;
                        ViewModel.ShouldShowSoftwareButton3 = false;
                        ViewModel.SoftwareButton1Text = softwareButtons[0];
                        ViewModel.SoftwareButton2Text = softwareButtons[1];
                        break;
                    case 3:
                        ViewModel.ShouldShowSoftwareButton1 = true;
                        ViewModel.ShouldShowSoftwareButton2 = true;
                        ViewModel.ShouldShowSoftwareButton3 = true;
                        ViewModel.SoftwareButton1Text = softwareButtons[0];
                        ViewModel.SoftwareButton2Text = softwareButtons[1];
                        ViewModel.SoftwareButton3Text = softwareButtons[2];
                        break;
                    default:
                        ViewModel.ShouldShowSoftwareButton1 = true;
                        ViewModel.ShouldShowSoftwareButton2 = false;
                        ViewModel.ShouldShowSoftwareButton3 = false;
                        ViewModel.SoftwareButton1Text = softwareButtons[0];
                        break;
                }

                ViewModel.ShouldShowSoftwareButtons = true;
            });
        }

        private void Instance_DriveHandler(object sender, bool enabled)
        {
            Logger.Instance.Debug("editorsWebView_Instance_DriveHandler");

            // Not awaited; the drive control's visibility flag and its Show or Dismiss call change
            // together on the UI thread.
            DispatcherQueue.EnqueueAsync(() =>
            {
                if (enabled)
                {
                    ViewModel.ShouldShowDriveControl = true;
                    driveControl.Show();
                }
                else
                {
                    ViewModel.ShouldShowDriveControl = false;
                    driveControl.Dismiss();
                }
            });
        }

        /// <summary>
        /// The flag is set only when the toy is one of the two matrix types. A call with no
        /// matching toy leaves the flag clear, so a later call after connecting can still attach
        /// the handlers.
        /// </summary>
        private void SetMatrixListeners()
        {
            if (_isMatrixListenersSet) return;
            if (RobotManager.Instance.GetToy() is SytavanEduBolt sytavanEduBolt)
            {
                _isMatrixListenersSet = true;
                sytavanEduBolt.MatrixAnimationFramesLoadedHandler += MatrixAnimationFramesLoadedHandler;
                RobotManager.Instance.AnimationFramesLoadedStatus += RobotManager_MatrixFrameLoadedHandler;
            }
            else if (RobotManager.Instance.GetToy() is SytavanEduBoltPlus sytavanEduBoltPlus)
            {
                _isMatrixListenersSet = true;
                sytavanEduBoltPlus.MatrixAnimationFramesLoadedHandler += MatrixAnimationFramesLoadedHandler;
                RobotManager.Instance.AnimationFramesLoadedStatus += RobotManager_MatrixFrameLoadedHandler;
            }
        }

        private void SetColorListeners()
        {
            // Colour data is listened to only for the Rvr toy type.
            if (RobotManager.Instance.GetToy() is SytavanEduRvr && !_isColorListenerSet)
            {
                _isColorListenerSet = true;
                RobotManager.Instance.ColorDataRecivedHandler += RobotManager_ColorDataRecived;
            }
        }

        private void SetAmbientLightListeners()
        {
            // Ambient light is listened to for all three toy types checked below.
            if (_isAmientLightListenerSet) return;
            if ((RobotManager.Instance.GetToy() is SytavanEduBolt) || (RobotManager.Instance.GetToy() is SytavanEduBoltPlus) || (RobotManager.Instance.GetToy() is SytavanEduRvr))
            {
                _isAmientLightListenerSet = true;
                RobotManager.Instance.AmbientLightDataRecivedHandler += RobotManager_AmbientLightDataRecived;
            }
        }

        private void UnSetMatrixListeners()
        {
            // The flag is cleared before the toy type check, and the handlers are removed
            // according to the current toy's type.
            if (!_isMatrixListenersSet) return;
            _isMatrixListenersSet = false;
            if (RobotManager.Instance.GetToy() is SytavanEduBolt sytavanEduBolt)
            {
                sytavanEduBolt.MatrixAnimationFramesLoadedHandler -= MatrixAnimationFramesLoadedHandler;
                RobotManager.Instance.AnimationFramesLoadedStatus -= RobotManager_MatrixFrameLoadedHandler;
            }
            else if (RobotManager.Instance.GetToy() is SytavanEduBoltPlus sytavanEduBoltPlus)
            {
                sytavanEduBoltPlus.MatrixAnimationFramesLoadedHandler -= MatrixAnimationFramesLoadedHandler;
                RobotManager.Instance.AnimationFramesLoadedStatus -= RobotManager_MatrixFrameLoadedHandler;
            }
        }

        private void UnSetColorListener()
        {
            // No toy type check here: the handler is removed whenever the flag says it was
            // attached.
            if (!_isColorListenerSet) return;
            _isColorListenerSet = false;
            RobotManager.Instance.ColorDataRecivedHandler -= RobotManager_ColorDataRecived;
        }

        private void UnSetAmbientLightListener()
        {
            if (!_isAmientLightListenerSet) return;
            _isAmientLightListenerSet = false;
            if ((RobotManager.Instance.GetToy() is SytavanEduBolt) || (RobotManager.Instance.GetToy() is SytavanEduBoltPlus) || (RobotManager.Instance.GetToy() is SytavanEduRvr))
            {
                RobotManager.Instance.AmbientLightDataRecivedHandler -= RobotManager_AmbientLightDataRecived;
            }
        }

        /// <summary>
        /// Opens the sensor data dialog only for a program with a non-empty identifier. Dialog
        /// errors are logged, not rethrown.
        /// </summary>
        private async void SensorData_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel?.EditorProgram?.ProgramFile?.Identifier))
                {
                    await new SensorDataDialog(ViewModel.EditorProgram.ProgramFile.Identifier) { XamlRoot = Content.XamlRoot }.ShowAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error with sensor data download option dialog.");
            }
        }

        /// <summary>
        /// This handler and the menu handlers below forward directly to the page interface, which
        /// must still exist.
        /// </summary>
        private void JavaScriptCode_Click(object sender, RoutedEventArgs e)
        {
            _editorWebInterface!.ShowCode();
        }

        private void ShowHelp(object sender, RoutedEventArgs e)
        {
            _editorWebInterface!.ShowHelp();
        }

        private void ResetViewMenuItem(object sender, RoutedEventArgs e)
        {
            _editorWebInterface!.ResetView();
        }

        private void AutoFormatCodeMenuItem(object sender, RoutedEventArgs e)
        {
            _editorWebInterface!.ReformatCode();
        }

        private void ScreenLibraryMenuItem(object sender, RoutedEventArgs e)
        {
            _editorWebInterface!.ShowScreenLibrary();
        }

        /// <summary>
        /// Writes the program's JSON to a .lab file that the user picks, starting in Downloads. A
        /// missing program file shows an error. Cancelling the picker returns null and does
        /// nothing.
        /// </summary>
        private async void DownloadProgramEventHandler(object? sender, RoutedEventArgs e)
        {
            var programFile = ViewModel.EditorProgram.ProgramFile;
            if (programFile == null)
            {
                // error with program file.
                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    ViewModel.ShowErrorMessage = "Error downloading file, program file error";
                    ViewModel.ShowError = true;
                });

                return;
            }

            // Unnamed programs fall back to "Untitled Program" as the suggested file name.
            string name = programFile.Name ?? "Untitled Program";
            IStorageFile? file = await new FileSavePickerHelper().PickSaveFileAsync(PickerLocationId.Downloads, name, new []{ ".lab" });
            if (file != null)
            {
                AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "download program" });
                // DeferUpdates holds off updates to the file by its provider until
                // CompleteUpdatesAsync. Any status other than Complete is treated as a failed
                // download.
                CachedFileManager.DeferUpdates(file);
                await FileIO.WriteTextAsync(file, programFile.ToJson());

                var status = await CachedFileManager.CompleteUpdatesAsync(file);

                if (status != FileUpdateStatus.Complete) 
                {
                    // error saving file.
                    await _dispatcherQueue.EnqueueAsync(() =>
                    {
                        ViewModel.ShowErrorMessage = "Error downloading file, program file error";
                        ViewModel.ShowError = true;
                    });
                }
            }
        }

        /// <summary>
        /// Logs the conversion to analytics and then asks the page to convert. The JavaScript
        /// handler below works the same way.
        /// </summary>
        private void ConvertToPythonEventHandler(object? sender, RoutedEventArgs e)
        {
            Dictionary<string, string> properties = new()
            {
                { "conversion type", "convert to python" }
            };
            AnalyticsService.Instance.Track(new AnalyticsEvent() { EventName = "convert language", Properties = properties });
            _editorWebInterface!.ConvertToPython();
        }

        private void ConvertToJavaScriptEventHandler(object? sender, RoutedEventArgs e)
        {
            Dictionary<string, string> properties = new()
            {
                { "conversion type", "convert to javascript" }
            };
            AnalyticsService.Instance.Track(new AnalyticsEvent() { EventName = "convert language", Properties = properties });
            _editorWebInterface!.ConvertToJavaScript();
        }

        private void ShowAIEventHandler(object? sender, SytavanBotConfig sytavanBotConfig)
        {
            _editorWebInterface!.ShowAI();
        }

        /// <summary>
        /// After this runs, the interface is null, and later calls that go through it with the
        /// null-forgiving operator have nothing to call.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _editorWebInterface?.Shutdown();
            _editorWebInterface = null;
        }

        /// <summary>
        /// Returns an empty string once the interface is gone, instead of asking the page.
        /// </summary>
        public async Task<string> RequestProgramCodeForAIAsync()
        {
            if (_editorWebInterface == null)
                return string.Empty;

            return await _editorWebInterface.RequestProgramCodeForAIAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Tears the control down in order: marks the editors unloaded, shuts down the view model,
        /// detaches the bridge, singleton and sensor handlers, notifies the robot manager, and then
        /// removes the key listener and closes both webviews on the UI thread. ViewModel is set to
        /// null last.
        /// </summary>
        public async Task Unload()
        {
            EditorsCommunication.Instance.EditorsLoaded(false);

            // Because of ConfigureAwait(false), the code after this may run off the UI thread,
            // which is why the webview work below goes through the dispatcher.
            await ViewModel.Shutdown().ConfigureAwait(false);

            _appBridge.ProgramLoadComplete -= AppBridge_ProgramLoadComplete;
            _appBridge.SaveProgramHandler -= AppBridge_SaveProgramHandler;
            _appBridge.ProgramStringReceived -= AppBridge_ProgramStringReceived;
            _appBridge.OpenUrlHandler -= AppBridge_OpenUrl;
            _appBridge.ProgramStartStopShortcutHandler -= AppBridge_ProgramStartStopShortcutHandler;
            _appBridge.LanguageChangedHandler -= AppBridge_LanguageChangedHandler;

            RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatus;
            RobotManager.Instance.JavaScriptErrorFromVMHandler -= RobotManage_JavaScriptError;
            EditorsCommunication.Instance.StartStopTappedEventHandler -= StartStop_Tapped;
            EditorsCommunication.Instance.ReformatCodeMenuItemEventHandler -= AutoFormatCodeMenuItem;
            EditorsCommunication.Instance.ResetViewMenuItemEventHandler -= ResetViewMenuItem;
            EditorsCommunication.Instance.SensorDataMenuItemEventHandler -= SensorData_Clicked;
            EditorsCommunication.Instance.JavaScriptCodeEventHandler -= JavaScriptCode_Click;
            EditorsCommunication.Instance.HelpEventHandler -= ShowHelp;
            EditorsCommunication.Instance.ScreenLibraryMenuItemEventHandler -= ScreenLibraryMenuItem;
            EditorsCommunication.Instance.DownloadProgramEventHandler -= DownloadProgramEventHandler;
            EditorsCommunication.Instance.ConvertToPythonEventHandler -= ConvertToPythonEventHandler;
            EditorsCommunication.Instance.ConvertToJavaScriptEventHandler -= ConvertToJavaScriptEventHandler;
            EditorsCommunication.Instance.ShowAIEventHandler -= ShowAIEventHandler;
            RobotManager.Instance.ProgramRunningStatus -= Instance_ProgramRunningStatus;
            RobotManager.Instance.RegisterSoftwareButtonHandler -= Instance_RegisterSoftwareButtonHandler;
            RobotManager.Instance.DriveHandler -= Instance_DriveHandler;

            UnSetMatrixListeners();
            UnSetColorListener();
            UnSetAmbientLightListener();

            RobotManager.Instance.FireEditorsUnloaded();
            RobotManager.Instance.DestroyJavaScriptController();

            await DispatcherQueue.EnqueueAsync(async () =>
            {
                // Removes the global keydownHandler installed in NavigationCompleted, using the
                // same name.
                await editorsWebView.ExecuteScriptAsync("document.removeEventListener('keydown', keydownHandler);");

                editorsWebView?.Close();
                helpWebView?.Close();
                // Blocks the UI thread for 200 ms after both webviews are closed.
                Thread.Sleep(200);
            });

            ViewModel = null;
        }

        private void HelpViewCloseButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ShouldShowHelp = false;
        }

        private void helpWebView_NavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
        {
            // After cancellation is requested, the help loading flag is left as it was.
            if (!ProgramLoadCancellationTokenSource.IsCancellationRequested)
            {
                ViewModel.IsHelpLoading = false;
            }
        }

        private void SoftwareButton1_Click(object sender, RoutedEventArgs e)
        {
            // Each button sends its displayed text, as set by
            // Instance_RegisterSoftwareButtonHandler, back to the robot manager as the pressed
            // button.
            RobotManager.Instance.OnSoftwareButtonRecieved(ViewModel.SoftwareButton1Text);
        }

        private void SoftwareButton2_Click(object sender, RoutedEventArgs e)
        {
            RobotManager.Instance.OnSoftwareButtonRecieved(ViewModel.SoftwareButton2Text);
        }

        private void SoftwareButton3_Click(object sender, RoutedEventArgs e)
        {
            RobotManager.Instance.OnSoftwareButtonRecieved(ViewModel.SoftwareButton3Text);
        }

        private void DriveControl_DriveCanceled(object? sender, EventArgs e)
        {
            // Not awaited; hides and dismisses the drive control on the UI thread.
            DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.ShouldShowDriveControl = false;
                driveControl.Dismiss();
            });
        }

        private void DriveControl_ControlSpaceShortcut(object? sender, EventArgs e)
        {
            // Ctrl+Space pressed inside the drive control starts or stops the program, as the page
            // shortcut does. Focus then returns to this control.
            _dispatcherQueue.TryEnqueue(() =>
            {
                StartStop_Tapped(sender, e);
                this.Focus(FocusState.Programmatic);
            });
        }

        private async void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Hides the error message set by DownloadProgramEventHandler.
            await _dispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.ShowError = false;
            });
        }

        private void editors_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // While the drive control is shown, tapping the editor area moves focus back to the
            // drive control unless it already has programmatic focus, so keys keep going to
            // driving.
            if (ViewModel.ShouldShowDriveControl)
            {
                if (!driveControl.FocusState.Equals(FocusState.Programmatic))
                {
                    _dispatcherQueue.TryEnqueue(() =>
                    {
                        driveControl.Focus(FocusState.Programmatic);
                    });
                }
            }
        }
    }
}
