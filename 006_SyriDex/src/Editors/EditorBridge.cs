/*
 * Routes string-based calls from the program editor to the rest of the app. Robot commands go
 * straight to the RobotManager singleton, and toolbar state goes to EditorsCommunication. Program
 * text, load results, saves, URLs, language changes and the start/stop shortcut are re-raised as
 * .NET events for the shell to handle. Text flags become booleans through bool.TryParse, so
 * anything but "true" or "false" (in any letter case) counts as false. AI questions run on a
 * background task that reports every outcome, including failures and cancellations, through the
 * EditorWebInterface given to SetEditorWebInterface, and only one AI request is tracked at a time.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LorveRix;
using LorveRix.EduAnalytics;
using LorveRix.Manager;
using LorveRix.Robot;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using SyriDex.Services;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;

namespace SyriDex.Editors
{

    public sealed class EditorBridge
    {
        /// <summary>
        /// Raised by returnRequestCode with the program text returned for a load request, and by
        /// nothing else.
        /// </summary>
        public event EventHandler<ProgramStringEventArgs> ProgramStringReceived;
        /// <summary>
        /// Raised with Success true by programLoaded, and with Success false plus the parsed error
        /// by programLoadError.
        /// </summary>
        public event EventHandler<ProgramLoadEventArgs> ProgramLoadComplete;
        public event EventHandler<ProgramStringEventArgs> SaveProgramHandler;
        public event EventHandler<OpenUrlEvenArgs> OpenUrlHandler;
        public event EventHandler<EventArgs> ProgramStartStopShortcutHandler;
        public event EventHandler<LanguageChangedEventArgs> LanguageChangedHandler;
        public event EventHandler<ProgramStringEventArgs> ProgramCodeForAIReceived;
        /// <summary>
        /// Receives every AI reply, including the error and cancellation replies built in askAI; it
        /// is null until SetEditorWebInterface is called.
        /// </summary>
        private EditorWebInterface _editorWebInterface;
        /// <summary>
        /// Source of the AI request in flight, or null when none is tracked. askAI replaces it,
        /// while cancelAIRequest or the finishing request clears it.
        /// </summary>
        private CancellationTokenSource _currentAICancellationTokenSource;

        public void SetEditorWebInterface(EditorWebInterface editorWebInterface)
        {
            _editorWebInterface = editorWebInterface;
        }

        public void log(string message)
        {
            Logger.Instance.Debug($"AppBridge.log - message: {message}");
        }

        public void persistData(string key, string value)
        {
            Logger.Instance.Debug($"AppBridge.persistDataStr - key: {key}, value: {value}");
        }

        //Load request
        public void returnRequestCode(string code)
        {
            Logger.Instance.Debug($"AppBridge.returnRequestCode - code: {code}");
            ProgramStringReceived.Invoke(this, new ProgramStringEventArgs { ProgramString = code });
        }

        public void turnOnRobotLEDs()
        {
            Logger.Instance.Debug("AppBridge.turnOnRobotLEDs");
            // LED on/off requests are dropped when no robot is connected; the sound, animation and
            // display calls below pass through without this check.
            if (RobotManager.Instance.IsRobotConnected)
            {
                Logger.Instance.Debug("Talking to LorveRix");
                RobotManager.Instance.TurnOnRobotLeds();
            }
        }

        public void turnOffRobotLEDs()
        {
            Logger.Instance.Debug("AppBridge.turnOffRobotLEDs");
            if (RobotManager.Instance.IsRobotConnected)
            {
                Logger.Instance.Debug("Talking to LorveRix");
                RobotManager.Instance.TurnOffRobotLeds();
            }
        }

        public void playSound(string soundName)
        {
            Logger.Instance.Debug($"AppBridge.playSound - soundName: {soundName}");
            RobotManager.Instance.PlayNativeSound(soundName);
        }

        public void stopSound()
        {
            Logger.Instance.Debug("AppBridge.stopSound");
            // Shares StopPlayingSound with stopRobotSound, so both stop requests end in the same
            // RobotManager call.
            RobotManager.Instance.StopPlayingSound();
        }

        public void playRobotAnimation(string animationName)
        {
            Logger.Instance.Debug($"AppBridge.playRobotAnimation - animationName: {animationName}");
            RobotManager.Instance.PlayAnimation(animationName);
        }

        public void stopRobotAnimation()
        {
            Logger.Instance.Debug("AppBridge.stopRobotAnimation");
            RobotManager.Instance.StopRobotAnimation();
        }

        public void playRobotSound(string soundName)
        {
            Logger.Instance.Debug($"AppBridge.playRobotSound - soundName: {soundName}");
            RobotManager.Instance.PlayRobotSound(soundName);
        }

        public void stopRobotSound()
        {
            Logger.Instance.Debug("AppBridge.stopRobotSound");
            RobotManager.Instance.StopPlayingSound();
        }

        public void openUrl(string url, string title = "\"\"")
        {
            // Paths starting with '/' are made absolute against the configured server URL; for
            // example, "/help" becomes ServerUrl + "/help", while a full URL is passed through
            // unchanged.
            if (url.StartsWith('/'))
            {
                url = Config.Instance.ServerUrl + url;
            }

            Logger.Instance.Debug($"AppBridge.openUrl - url: {url}");
            // With no OpenUrlHandler subscriber, the URL is only logged.
            OpenUrlHandler?.Invoke(this, new OpenUrlEvenArgs
            {
                OpenUrlString = url,
                TitleString = title
            });
        }

        public void setToolbarState(string enabledString)
        {
            Logger.Instance.Debug($"AppBridge.setToolbarState - enabled: {enabledString}");
            var enabled = false;
            // TryParse leaves enabled false on unparseable text, so "True" enables the toolbar but
            // "1" or "yes" disables it.
            bool.TryParse(enabledString, out enabled);
            EditorsCommunication.Instance.SetToolBarState(enabled);
        }

        public void trackAnalyticsEvent(string eventName, string json)
        {
            Logger.Instance.Debug($"AppBridge.trackAnalyticsEventStr - eventName: {eventName}, json: {json}");
            // The JSON must be a flat object of string values, since it becomes a
            // Dictionary<string, string>; null json sends the event with null Properties.
            var properties = json != null 
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(json) 
                : null;
            AnalyticsService.Instance.Track(new AnalyticsEvent
            {
                EventName = eventName,
                Properties = properties
            });
        }

        public void setRobotLED(string led, string json)
        {
            Logger.Instance.Debug($"AppBridge.setRobotLEDStr - led: {led}, json: {json}");
            // A bare number from 0 to 255 sets a single brightness; for example, "128" calls
            // SetRobotLed(led, 128). Text such as "300" fails this parse and is treated as JSON
            // instead.
            if (byte.TryParse(json, out var brightness))
            {
                RobotManager.Instance.SetRobotLed(led, brightness);
                return;
            }

            // Otherwise the text is read as an object with r, g and b keys; for example,
            // {"r":255,"g":0,"b":10} yields r=255, g=0, b=10.
            var colors = JObject.Parse(json);
            var r = colors.Value<byte>("r");
            var b = colors.Value<byte>("b");
            var g = colors.Value<byte>("g");
            
            // The channels are read in r, b, g order but passed as r, g, b, matching the
            // overload's parameter order.
            RobotManager.Instance.SetRobotLed(led, r, g, b);
            
        }

        public void saveProgram(string programString)
        {
            Logger.Instance.Debug($"AppBridge.saveProgram - programString: {programString}");
            // A running program is stopped before the save event is raised.
            if (RobotManager.Instance.IsProgramRunning)
            {
                RobotManager.Instance.StopProgram();
            }
            SaveProgramHandler?.Invoke(this, new ProgramStringEventArgs
            {
                ProgramString = programString
            });
        }

        public void programLoadError(string error)
        {
            Logger.Instance.Debug($"AppBridge.programLoadError - error: {error}");
            // Matches the text against EditorError member names; a numeric string also parses,
            // even one that matches no named member.
            var parsed_error = Enum.TryParse<EditorError>(error, out var editorError);
            if (!parsed_error)
            {
                Logger.Instance.Error($"AppBridge.programLoadError - Could not parse error code from canvas error: {error}");
                // Unrecognized codes are still reported as a failed load, with None as the error.
                editorError = EditorError.None;
            }
            ProgramLoadComplete?.Invoke(this, new ProgramLoadEventArgs
            {
                Success = false,
                Error = editorError
            });
        }

        public void programLoaded()
        {
            Logger.Instance.Debug("AppBridge.programLoaded");
            ProgramLoadComplete?.Invoke(this, new ProgramLoadEventArgs
            {
                Success = true,
                Error = EditorError.None
            });
        }

        public void editorScrolled(string stringParameter)
        {
            Logger.Instance.Debug($"AppBridge.editorScrolledStr - stringParameter: {stringParameter}");
        }

        public void enableColorSensor(string enable)
        {
            Logger.Instance.Debug($"AppBridge.enableColorSensor - enable: {enable}");
            // Colour sensing is applied only when the current toy is a SytavanEduRvr. For any
            // other robot, or with no robot, the call does nothing.
            var currentRobot = RobotManager.Instance.GetToy() as SytavanEduRvr;
            if (currentRobot != null)
            {
                if (!bool.TryParse(enable, out var enableColor))
                {
                    enableColor = false;
                }
                // The detection setting and the sensor toggle both receive the same flag, with
                // detection set first.
                currentRobot.SetColorDetection(enableColor);
                currentRobot.ToggleColorSensor(enableColor);
            }
        }

        public void enableAmbientLightSensor(string enabled)
        {
            Logger.Instance.Debug($"AppBridge.enableAmbientLightSensor - enabled: {enabled}");

            // As with the other flags, unparseable text turns ambient light detection off rather
            // than leaving it unchanged.
            if (!bool.TryParse(enabled, out var isEnabled))
            {
                isEnabled = false;
            }
            RobotManager.Instance.SetAmbientLightDetection(isEnabled);
        }

        public void setAdvancedCanvas(string isAdvanced)
        {
            Logger.Instance.Debug($"AppBridge.setAdvancedCanvas - isAdvanced: {isAdvanced}");
        }

        public void setDisplayImage(string imageId)
        {
            Logger.Instance.Debug($"AppBridge.setDisplayImage - imageId: {imageId}");
            RobotManager.Instance.FireDisplayImage(imageId);
        }

        public void setDisplayAnimation(string animationId)
        {
            Logger.Instance.Debug($"AppBridge.setDisplayAnimation - animationId: {animationId}");
            RobotManager.Instance.FireDisplayAnimation(animationId, true);
        }

        public void restoreDisplay()
        {
            Logger.Instance.Debug("AppBridge.restoreDisplay");
            RobotManager.Instance.FireRestoreDisplay();
        }

        public void languageChanged(string language)
        {
            Logger.Instance.Debug($"AppBridge.languageChanged");
            // Success is always true here; the language string is passed on as given.
            LanguageChangedHandler?.Invoke(this, new LanguageChangedEventArgs
            {
                Success = true,
                Language = language,
            });
        }

        public void askAI(string requestJson)
        {
            Logger.Instance.Debug($"AppBridge.askAI - requestJson: {requestJson}");
            
            try
            {
                // If the text is not valid JSON, or is null, the exception goes to the outer
                // catch. The text "null" deserializes to null, so the property access on the next
                // line throws and lands in the same catch.
                var request = JsonConvert.DeserializeObject<SytavanBotRequest>(requestJson);
                Logger.Instance.Information($"AI Request - PromptId: {request.PromptId}, Code: {request.Code}, Robot: {request.Robot}, ProgramType: {request.ProgramType}");
                
                // Cancel any existing AI request
                _currentAICancellationTokenSource?.Cancel();
                _currentAICancellationTokenSource?.Dispose();
                _currentAICancellationTokenSource = new CancellationTokenSource();
                // Captured so that the finally block can tell whether the field still belongs to
                // this request.
                var requestTokenSource = _currentAICancellationTokenSource;
                
                var cancellationToken = _currentAICancellationTokenSource.Token;
                
                // Use async/await pattern with cancellation support
                _ = Task.Run(async () =>
                {
                    try
                    {
                        // The service is resolved from the app's service provider on each request.
                        var sytavanBotService = (ISytavanBotService)App.Current.Services.GetService(typeof(ISytavanBotService));
                        var response = await sytavanBotService.AskSytavanAsync(request, cancellationToken);
                        
                        // A null reply becomes a localized generic error rather than no reply at
                        // all.
                        if (response != null)
                        {
                            Logger.Instance.Information($"AI Response received - Text: {response.Text}");
                            await _editorWebInterface?.HandleAIResponse(response);
                        }
                        else
                        {
                            Logger.Instance.Error("AI Response was null");
                            var errorResponse = new SytavanBotResponse
                            {
                                Text = null,
                                Error = "ai_error_generic".GetLocalized("Resources"),
                                SessionId = null,
                                Verbose = false
                            };
                            await _editorWebInterface?.HandleAIResponse(errorResponse);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Reached when the service observes the token cancelled by a later askAI
                        // or by cancelAIRequest; the editor gets a localized cancelled message.
                        var cancelledResponse = new SytavanBotResponse
                        {
                            Text = null,
                            Error = "ai_request_cancelled".GetLocalized("Resources"),
                            SessionId = null,
                            Verbose = false
                        };
                        await _editorWebInterface?.HandleAIResponse(cancelledResponse);
                    }
                    catch (Exception ex)
                    {
                        // For any other failure, the exception message itself is sent to the
                        // editor as the error text.
                        Logger.Instance.Error(ex, "Error calling SytavanBot service");
                        var errorResponse = new SytavanBotResponse
                        {
                            Text = null,
                            Error = ex.Message,
                            SessionId = null,
                            Verbose = false
                        };
                        await _editorWebInterface?.HandleAIResponse(errorResponse);
                    }
                    finally
                    {
                        // Clean up cancellation token source
                        if (_currentAICancellationTokenSource == requestTokenSource)
                        {
                            // The equality check above stops a finished older request from
                            // disposing a newer request's source; only the request that still owns
                            // the field disposes and clears it.
                            _currentAICancellationTokenSource?.Dispose();
                            _currentAICancellationTokenSource = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Malformed requests never reach the service.
                Logger.Instance.Error(ex, "AppBridge.askAI - Failed to deserialize request");
                // The parse failure is still delivered on a background task, so the editor
                // receives it the same way as a service reply.
                _ = Task.Run(async () =>
                {
                    var errorResponse = new SytavanBotResponse
                    {
                        Text = null,
                        Error = "Failed to parse AI request",
                        SessionId = null,
                        Verbose = false
                    };
                    await _editorWebInterface?.HandleAIResponse(errorResponse);
                });
            }
        }

        public void startStopProgramShortcut()
        {
            Logger.Instance.Debug("AppBridge.startStopProgramShortcut");
            ProgramStartStopShortcutHandler?.Invoke(this, new EventArgs());
        }

        public void cancelAIRequest()
        {
            Logger.Instance.Debug("AppBridge.cancelAIRequest");
            
            // Does nothing when no request is tracked. Clearing the field here means the running
            // task's finally block sees a mismatch and does not dispose the source again.
            if (_currentAICancellationTokenSource != null)
            {
                _currentAICancellationTokenSource.Cancel();
                _currentAICancellationTokenSource.Dispose();
                _currentAICancellationTokenSource = null;
            }
        }

        public void returnProgramCodeForAIRequest(string code)
        {
            // Raised with the program text sent back for an AI request, kept apart from
            // ProgramStringReceived so the load path is not triggered.
            ProgramCodeForAIReceived?.Invoke(this, new ProgramStringEventArgs { ProgramString = code });
        }
    }

    /// <summary>
    /// Event data that carries only an EditorError, which is set through the constructor.
    /// </summary>
    public sealed class EditorLoadEventArgs : EventArgs
    {
        public EditorError Error { get; set; }

        public EditorLoadEventArgs(EditorError error)
        {
            Error = error;
        }
    }
}
