#nullable enable
using System;
using LorveRix.Robot;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LorveRix.EduAnalytics;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using LorveRix.Display;
using LorveRix.JavaScriptController;

namespace LorveRix.Manager
{
    public partial class RobotManager
    {
        #region Sound

        /// <summary>
        /// plays an asset sound on the robot
        /// </summary>
        /// <param name="asset"></param>
        /// <param name="interupt"></param>
        /// <param name="notSupportedHandler"></param>
        public void PlayRobotSound(string asset, bool interupt = true,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // The completion callback only exists while a JavaScript bridge is attached, so
            // without it the sound plays with no completion notice.
            EventHandler? soundCompletedHandler = null;
            if (_javaScriptRuntimeBridge != null)
                soundCompletedHandler = _javaScriptRuntimeBridge.SoundCompletionCallback;
            // BB-8 and BB-9E sounds are played by the app
            if (IsRobotConnected && _activeToy is SytavanEduBB8 or SytavanEduBB9E)
            {
                // For BB-8 and BB-9E the app plays the asset itself, so the interupt and
                // notSupportedHandler arguments are not used.
                SoundManager.Instance.PlayRobotSound(asset, soundCompletedHandler);
                return;
            }
            // With no active toy this does nothing, and no completion callback is raised.
            _activeToy?.PlaySound(asset, interupt, notSupportedHandler);
        }
        /// <summary>
        /// Play sound bundled with app - Used for when robot is not running or for when a robot does not have a specific sound
        /// </summary>
        /// <param name="asset"></param>
        /// <param name="interupt"></param>
        /// <param name="notSupportedHandler"></param>
        public void PlayNativeSound(string asset, bool interupt = true,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // PlayNativeSound always plays on the app, whatever robot is connected. interupt and
            // notSupportedHandler are not used.
            EventHandler? soundCompletedHandler = null;
            if (_javaScriptRuntimeBridge != null)
                soundCompletedHandler = _javaScriptRuntimeBridge.SoundCompletionCallback;
            SoundManager.Instance.PlaySound(asset, soundCompletedHandler);
        }

        public void Speak(string textToSpeak)
        {
            // Speech is produced by the app. The completion callback is attached only when a
            // bridge exists.
            EventHandler? soundCompletedHandler = null;
            if (_javaScriptRuntimeBridge != null)
                soundCompletedHandler = _javaScriptRuntimeBridge.SoundCompletionCallback;
            SoundManager.Instance.Speak(textToSpeak, soundCompletedHandler);
        }

        #endregion

        #region Animations

        /// <summary>
        /// plays a robot animation asset
        /// </summary>
        /// <param name="asset"></param>
        /// <param name="notSupportedHandler"></param>
        public void PlayAnimation(string asset, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // An empty or null asset name is ignored, as is any call with no robot connected.
            if (IsRobotConnected && !string.IsNullOrEmpty(asset))
                _activeToy?.PlayAnimation(asset, notSupportedHandler);
        }

        /// <summary>
        /// stops all robot animations
        /// </summary>
        public void StopRobotAnimation()
        {
            // The animation is stopped first and then the legs are set to the three-leg stance, so
            // the robot rests in that pose afterwards.
            _activeToy?.StopAnimation();
            _activeToy?.PerformLegAction(R2LegActions.THREE_LEGS);
        }

        #endregion

        #region Locomotion

        /// <summary>
        /// rotate the robot to a specific heading on the XY plane
        /// </summary>
        /// <param name="angle">Bearing to turn the robot to (0 - 359).</param>
        public void Rotate(float angle, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // Nothing changes, not even CurrentHeading, when ShouldRunCommand returns false.
            if (ShouldRunCommand())
            {
                // The modulo keeps the bearing below 360 and the cast drops any fraction, so 370.5
                // becomes 10 and 45.7 becomes 45.
                var convertedAngle = (ushort) (angle % 360);
                // CurrentHeading is updated before the command is sent, so it reflects the
                // requested bearing even when no toy is active.
                CurrentHeading = convertedAngle;
                _activeToy?.SetHeading(convertedAngle, notSupportedHandler);
            }
        }

        /// <summary>
        ///  Turns on calibration mode, and allows the ball to collect metrics about its current motor calibration.
        /// </summary>
        /// <param name="calibrating">True turns calibration mode on, false turns calibration mode off. </param>
        public void Calibrating(bool calibrating, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // A repeated request for the current state returns at once, so AimStart or AimStop is
            // never sent twice in a row from here.
            if (_calibrating == calibrating)
                return;
            if (ShouldRunCommand())
            {
                // The flag is only updated when the command runs, so a request rejected by
                // ShouldRunCommand can be made again later.
                _calibrating = calibrating;
                if (calibrating)
                    _activeToy?.AimStart(notSupportedHandler);
                else
                    _activeToy?.AimStop(notSupportedHandler);
            }
        }

        /// <summary>
        /// put robot deep sleeep
        /// </summary>
        /// <param name="notSupportedHandler"></param>
        public void DeepSleepRobot(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.DeepSleep(notSupportedHandler);
        }

        public void SetDomePosition(int angle, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.SetHeadPosition(angle, notSupportedHandler);
        }
        
        public void SetShoulderPostion(string position, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // Any text other than the three known names, including a different case, maps to HIDE.
            _activeToy?.PerformLegAction(position switch
            {
                "threelegs" => R2LegActions.THREE_LEGS,
                "twolegs" => R2LegActions.TWO_LEGS,
                "waddle" => R2LegActions.WADDLE,
                _ => R2LegActions.HIDE
            }, notSupportedHandler);
        }
        #endregion

        #region Display Matrix

        /// <summary>
        /// Save matrix animations on BOLT
        /// </summary>
        public void SaveMatrixAnimations(List<Animation> animations,
            SaveMatrixAnimationsResponse animationsResponse, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected) 
            {
                // Listeners get the load status before the frames are sent, and only while a robot
                // is connected.
                AnimationFramesLoadedStatus?.Invoke(this,animationsResponse);
                _activeToy?.SaveMatrixAnimations(animations, notSupportedHandler);
            }
        }

        /// <summary>
        /// Starts playing a compressed animation on the Display Matrix.
        /// </summary>
        public void PlayCompressedFramePlayerAnimation(byte index, bool looping,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.PlayCompressedFramePlayerAnimation(index, looping, notSupportedHandler);
        }

        /// <summary>
        /// Pauses playing of an animation saved on the device
        /// </summary>
        public void PauseCompressedFramePlayerAnimation(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.PauseCompressedFramePlayerAnimation(notSupportedHandler);
        }

        /// <summary>
        /// Resumes a paused animation that was saved on the device.
        /// </summary>
        public void ResumeMatrixAnimation(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.ResumeCompressedFramePlayerAnimation(notSupportedHandler);
        }

        /// <summary>
        /// Changes the orientation of the content drawn to the display matrix.
        /// </summary>
        public void SetCompressedFramePlayerFrameRotation(FrameRotationOptions rotation,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.SetCompressedFramePlayerFrameRotation(rotation, notSupportedHandler);
        }

        /// <summary>
        ///  Resets the compressed frame player animation on the device.
        /// </summary>
        public void ResetCompressedFramePlayerAnimation(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.ResetCompressedFramePlayerAnimation(notSupportedHandler);
        }

        /// <summary>
        ///     Draws a pixel on the LED Display Matrix.
        /// </summary>
        /// <param name="x">The X component of the point.</param>
        /// <param name="y">The Y component of the point.</param>
        /// <param name="red">The RED component of the point color. [0-255]</param>
        /// <param name="green">The GREEN component of the point color. [0-255]</param>
        /// <param name="blue">The BLUE component of the point color. [0-255]</param>
        /// <param name="notSupportedHandler">Called when the command is not supported</param>
        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // notSupportedHandler is accepted but not passed on, so unsupported robots do not
            // report through it.
            if (IsRobotConnected) _activeToy?.SetCompressedFramePlayerPixel(x, y, red, green, blue);
        }

        /// <summary>
        /// Art Lab: Draw line
        /// </summary>
        /// <param name="x0"></param>
        /// <param name="y0"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <param name="notSupportedHandler"></param>
        public void DrawCompressedFramePlayerLineCommand(byte x0, byte y0, byte x1, byte y1, byte red, byte green,
            byte blue, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // As with the pixel command, notSupportedHandler is not passed on here.
            if (IsRobotConnected)
                _activeToy?.DrawCompressedFramePlayerLineCommand(x0, y0, x1, y1, red, green, blue);
        }
        
        /// <summary>
        /// Art Lab: Draw rectangle
        /// </summary>
        /// <param name="x0"></param>
        /// <param name="y0"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <param name="notSupportedHandler"></param>
        public void DrawCompressedFramePlayerFillCommand(byte x0, byte y0, byte x1, byte y1, byte red, byte green,
            byte blue, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.DrawCompressedFramePlayerFillCommand(x0, y0, x1, y1, red, green, blue);
        }
        
        /// <summary>
        /// Scroll Text on display
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <param name="speed"></param>
        /// <param name="text"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetCompressedFramePlayerTextScrollingCommand(byte red, byte green, byte blue, byte speed,
            string text, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.SetCompressedFramePlayerTextScrollingCommand(red, green, blue, speed, text,
                    notSupportedHandler);
        }

        /// <summary>
        /// Set Text
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <param name="character"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetCompressedFramePlayerSingleCharacterCommand(byte red, byte green, byte blue, byte character,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.SetCompressedFramePlayerSingleCharacterCommand(red, green, blue, character,
                    notSupportedHandler);
        }

        /// <summary>
        /// Animation: Compress Speed
        /// </summary>
        /// <param name="speedFps"></param>
        /// <param name="transitionOption"></param>
        /// <param name="notSupportedHandler"></param>
        public void OverrideMatrixAnimationGlobalSettings(byte speedFps, FadeOverrideOptions transitionOption,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected)
                _activeToy?.OverrideMatrixAnimationGlobalSettings(speedFps, transitionOption, notSupportedHandler);
        }
        #endregion Display Matrix

        /// <summary>
        /// Command a robot to reset its "Zero Heading" to the current sampled Magnetic North. 
        /// </summary>
        /// <param name="notSupportedHandler"></param>
        public void MagnetometerCalibrateToNorthCommand(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            if (IsRobotConnected) _activeToy?.MagnetometerCalibrateToNorthCommand(notSupportedHandler);
        }

        /// <summary>
        /// Received Sensor Data, cached, filter and sent to canvas or color data, or if in freeplay, the values and the states are directly shown.
        /// </summary>
        /// <param name="sensorData"></param>
        public void SensorDataRecived(IEnumerable<SensorDataArgs> sensorData)
        {
            // Colour and ambient light readings carry one value each, so they are handled here at
            // once and do not wait for a full cache round.
            foreach (var item in sensorData) // Colors or Ambient Light can be sent immediation without performing a sync with all sensors as there is only one returned value
            {
                // Colour readings are handled here only for an RVR.
                if (item is SensorDataColorDetectionArgs && _activeToy is SytavanEduRvr)
                {
                    var color = (SensorDataColorDetectionArgs) item;
                    // While a program runs, colours go to the program as events. Otherwise the
                    // robot's main LED shows the detected colour and listeners get the raw
                    // reading.
                    if (IsProgramRunning) { CompareColors(color); }
                    else
                    {
                        _activeToy?.SetMainLed((byte)color.Red, (byte)color.Green, (byte)color.Blue);
                        ColorDataRecivedHandler?.Invoke(this, color);
                    }
                    // The loop stops after the first colour reading it handles, so any later
                    // colour or ambient items in the same batch skip this step.
                    break;
                }
                else if (!IsProgramRunning && item is SensorDataAmbientLightArgs)
                {
                    // Ambient light goes to listeners only when no program is running and the SDK
                    // toy supports the ambient light command. Otherwise the loop goes on to the
                    // next item.
                    if (_activeToy?.GetSdkToy() is IGetAmbientLightSensorValueCommand toy)
                    {
                        var ambientData = (SensorDataAmbientLightArgs) item;
                        AmbientLightDataRecivedHandler?.Invoke(this, ambientData);
                        break;
                    }
                }
            }
            
            // When no program is running, nothing from this batch reaches the canvas.
            if (IsProgramRunning) // While a program runs, RVR data is synced through the cache, other robots send directly to canvas
            {
                // RVR data goes through the cache so the canvas gets one round of every sensor at
                // a time. Other robots send each batch as it arrives.
                if (_activeToy is SytavanEduRvr)
                {
                    UpdateSensorCache(sensorData);
                }
                else
                {
                    SendSensorDataToCanvas(sensorData);
                }
            }
        }
        /// <summary>
        /// Update sensor cache with values, send to canvas on sync, clear cache afterward
        /// </summary>
        /// <param name="sensorData"></param>
        private void UpdateSensorCache(IEnumerable<SensorDataArgs> sensorData)
        {
            var sync = new List<SensorDataArgs>();
            
            // With an empty cache the whole batch is taken as the start of a round, with no
            // duplicate check.
            if (_sensorDataCache.Count == 0)
            {
                foreach (var item in sensorData)
                {
                    _sensorDataCache.Add(item);
                    _cachedSensorTypes.Add(item.GetType());
                }
            }
            else
            {
                var unsyncedSensorData = new List<SensorDataArgs>(sensorData);
                // Each incoming item is checked on its own, so one batch can close a round partway
                // through and start the next one.
                for (var i = 0; i < unsyncedSensorData.Count; ++i)
                {
                    // A type that is already cached marks the end of a round. The cached round is
                    // sent to the canvas and cleared before the repeated item opens the next
                    // round. For example, with Locator and Velocity cached, an incoming Locator
                    // sends both and leaves only the new Locator in the cache.
                    if(_cachedSensorTypes.Contains(unsyncedSensorData[i].GetType()))
                    {
                        sync.AddRange(_sensorDataCache);
                        SendSensorDataToCanvas(sync);
                        sync.Clear();
                        _sensorDataCache.Clear();
                        _cachedSensorTypes.Clear();
                    }
                    
                    // The item is cached after any flush, so it always belongs to the new round
                    // and not to the one just sent.
                    _sensorDataCache.Add(unsyncedSensorData[i]);
                    _cachedSensorTypes.Add(unsyncedSensorData[i].GetType());
                }
            }
        }
        /// <summary>
        /// while a program runs, compare the data, wait on same color chips to prevent multiple triggers
        /// </summary>
        /// <param name="colorData"></param>
        private void CompareColors(SensorDataColorDetectionArgs colorData)
        {
            // An empty palette means no colour events at all.
            if (_activeToy!.ColorPalette.Count == 0) return;
            // The same colour chip fires only once. It fires again only after a different index
            // has been seen.
            if (colorData.Index == _lastColorIndex && _colorEventTriggered) return;
            // The index is tracked before the validity checks, so even a rejected reading of a new
            // chip clears the trigger flag.
            if (_lastColorIndex != colorData.Index)
            {
                _lastColorIndex = colorData.Index;
                _colorEventTriggered = false;
            }
            // Invalid readings, index 255 and confidence below 0.71 are ignored. The trigger flag
            // stays false, so a later good reading of the same chip can still fire.
            if (!colorData.IsValid || colorData.Index == 255 || colorData.Confidence < 0.71) return;
            // The event carries the palette entry's colour, not the measured RGB, written as a
            // JavaScript object literal such as {r: 255, g: 0, b: 0}.
            var color = $"{{r: {_activeToy!.ColorPalette[colorData.Index].Red}, g: {_activeToy!.ColorPalette[colorData.Index].Green}, b: {_activeToy!.ColorPalette[colorData.Index].Blue}}}";
            // The flag is set before the event is raised, so a reentrant reading of the same chip
            // cannot fire twice.
            _colorEventTriggered = true;
            _javaScriptRuntimeBridge?.TriggerEvent("onColor", color); // Send color event to JS runtime
        }
        /// <summary>
        /// send the current sensor data to the canvas using dispatcher of javascript bridge
        /// </summary>
        /// <param name="sensorData"></param>
        private void SendSensorDataToCanvas(IEnumerable<SensorDataArgs> sensorData)
        {
            // An empty batch sends nothing to the canvas.
            if (sensorData == null || !sensorData.Any())
                return;
            // JObject.Add throws on a duplicate property name, so each sensor type may appear at
            // most once in a batch passed here.
            var data = new JObject();
            foreach (var sensor in sensorData)
            {
                if (sensor is SensorDataLocatorArgs locator)
                {
                    // Values are cast to decimal and rounded to 5 places, midpoints away from
                    // zero, so 0.123455 becomes 0.12346 and -0.123455 becomes -0.12346. The
                    // decimal cast needs finite values.
                    var locatorData = new JObject
                    {
                        {"x", Math.Round((decimal) locator.X,5, MidpointRounding.AwayFromZero)},
                        {"y", Math.Round((decimal) locator.Y,5, MidpointRounding.AwayFromZero)}
                    };
                    data.Add("locator", locatorData);
                }
                else if (sensor is SensorDataVelocityArgs velocity)
                {
                    var velocityData = new JObject
                    {
                        {"x", Math.Round((decimal) velocity.X,5, MidpointRounding.AwayFromZero)},
                        {"y", Math.Round((decimal) velocity.Y,5, MidpointRounding.AwayFromZero)}
                    };
                    data.Add("velocity", velocityData);
                }
                else if (sensor is SensorDataAttitudeArgs attitude)
                {
                    var attitudeData = new JObject
                    {
                        {"yaw", Math.Round((decimal) attitude.Yaw,5, MidpointRounding.AwayFromZero)},
                        {"pitch", Math.Round((decimal) attitude.Pitch,5, MidpointRounding.AwayFromZero)},
                        {"roll", Math.Round((decimal) attitude.Roll,5, MidpointRounding.AwayFromZero)}
                    };
                    data.Add("attitude", attitudeData);
                }
                else if (sensor is SensorDataAccelerationArgs acceleration)
                {
                    var accelerationData = new JObject
                    {
                        {"x", Math.Round((decimal) acceleration.X,5, MidpointRounding.AwayFromZero)},
                        {"y", Math.Round((decimal) acceleration.Y,5, MidpointRounding.AwayFromZero)},
                        {"z", Math.Round((decimal) acceleration.Z,5, MidpointRounding.AwayFromZero)},
                        {"total", Math.Round((decimal) acceleration.Magnitude,5, MidpointRounding.AwayFromZero)}
                    };
                    data.Add("accelerometer", accelerationData);
                }
                else if (sensor is SensorDataGyroscopeArgs gyroscope)
                {
                    // Gyroscope X, Y and Z are sent under the names yaw, pitch and roll, in that
                    // order.
                    var gyroscopeData = new JObject
                    {
                        {"yaw", Math.Round((decimal)gyroscope.X,5, MidpointRounding.AwayFromZero)},
                        {"pitch", Math.Round((decimal)gyroscope.Y,5, MidpointRounding.AwayFromZero)},
                        {"roll", Math.Round((decimal)gyroscope.Z,5, MidpointRounding.AwayFromZero)}
                    };
                    data.Add("gyroscope", gyroscopeData);
                }
                else if (sensor is SensorDataAmbientLightArgs ambientLight)
                {
                    var ambientLightData = new JObject
                    {
                        {"lux", Math.Round((decimal) ambientLight.AmbientLight,5, MidpointRounding.AwayFromZero)}
                    };
                    data.Add("ambientLight", ambientLightData);
                }
                else if (sensor is SensorDataColorDetectionArgs colorDetection)
                {
                    // Colour detection keeps the raw RGB values without rounding.
                    var colorDetectionData = new JObject
                    {
                        {"r", colorDetection.Red},
                        {"g", colorDetection.Green},
                        {"b", colorDetection.Blue}
                    };
                    data.Add("colorDetection", colorDetectionData);
                }
            }

            // The JSON is sent without formatting because it is pasted directly as the argument of
            // a JavaScript call.
            var javaScriptString = data.ToString(Formatting.None);
            
            // Send data to canvas
            _javaScriptRuntimeBridge?.PostToCanvas($"_Canvas.onSensorData({javaScriptString});");
        }
        /// <summary>
        /// Add a new color to the color palette of the robot
        /// </summary>
        /// <param name="colorPalette"></param>
        public void SetActiveColorPalette(List<RobotColor> colorPalette)
        {
            _activeToy?.SetActiveColorPalette(colorPalette);
        }
        #region InfraRed

        /// <summary>
        /// Starts to broadcast an IR message
        /// </summary>
        /// <param name="farCode"></param>
        /// <param name="nearCode"></param>
        /// <param name="notSupportedHandler"></param>
        public void StartRobotToRobotInfraredBroadcasting(byte farCode, byte nearCode,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.StartRobotToRobotInfraredBroadcasting(farCode, nearCode, notSupportedHandler);
        }

        /// <summary>
        /// Stops the broadcast of an IR message
        /// </summary>
        /// <param name="notSupportedHandler"></param>
        public void StopRobotToRobotInfraredBroadcasting(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.StopRobotToRobotInfraredBroadcasting(notSupportedHandler);
        }

        /// <summary>
        /// Starts to following an IR message
        /// </summary>
        /// <param name="farCode"></param>
        /// <param name="nearCode"></param>
        /// <param name="notSupportedHandler"></param>
        public void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.StartRobotToRobotInfraredFollowing(farCode, nearCode, notSupportedHandler);
        }

        /// <summary>
        /// Stops following an IR message
        /// </summary>
        /// <param name="notSupportedHandler"></param>
        public void StopRobotToRobotInfraredFollowing(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.StopRobotToRobotInfraredFollowing(notSupportedHandler);
        }

        /// <summary>
        /// Starts to evading an IR message
        /// </summary>
        /// <param name="farCode"></param>
        /// <param name="nearCode"></param>
        /// <param name="notSupportedHandler"></param>
        public void StartRobotToRobotInfraredEvading(byte farCode, byte nearCode,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.StartRobotToRobotInfraredEvading(farCode, nearCode, notSupportedHandler);
        }

        /// <summary>
        /// Stops evading an IR message
        /// </summary>
        /// <param name="notSupportedHandler"></param>
        public void StopRobotToRobotInfraredEvading(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.StopRobotToRobotInfraredEvading(notSupportedHandler);
        }


        /// <summary>
        /// Send an infrared message with an int code and a strength between 0 and 7
        /// </summary>
        /// <param name="code"></param>
        /// <param name="strength"></param>
        /// <param name="notSupportedHandler"></param>
        public void SendRobotToRobotInfraredMessage(byte code, byte strength,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.SendRobotToRobotInfraredMessage(code, strength, notSupportedHandler);
        }

        /// <summary>
        /// Infrared Message received.
        /// </summary>
        /// <param name="code"></param>
        public void OnInfraredMedssageRecieved(byte code)
        {
            // The IR code is passed as decimal text, so JavaScript receives a number.
            _javaScriptRuntimeBridge?.TriggerEvent("onIRMessage", code.ToString());
        }

        /// <summary>
        /// Listen for an IR message on specific channels for a given duration.
        /// </summary>
        /// <param name="channels">List of ints where 1 = visible key, 2 = red, 3 = green, 4 = blue</param>
        /// <param name="duration">Amount of milliseconds to listen for an IR message</param>
        /// <param name="notSupportedHandler"></param>
        public void ListenForRobotToRobotInfraredMessage(List<int> channels, uint duration,
            SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.ListenForRobotToRobotInfraredMessage(channels, duration, notSupportedHandler);
        }

        #endregion
        #region RVR-Related Functions and Methods

        /// <summary>
        /// Event triggers - Ambient Light recieved.
        /// </summary>
        /// <param name="ambientLight"></param>
        public void OnAmbientLightRecieved(float ambientLight)
        {
            // The float is written invariantly, so a decimal comma never reaches the runtime.
            _javaScriptRuntimeBridge?.TriggerEvent("onAmbientLight", ambientLight.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Event triggers - Total distance recieved.
        /// </summary>
        /// <param name="distance"></param>
        public void OnTotalDistanceRecieved(float distance)
        {
            _javaScriptRuntimeBridge?.TriggerEvent("onTotalDistance", distance.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Event triggers - SoftwareButton recieved.
        /// </summary>
        /// <param name="button"></param>
        public void OnSoftwareButtonRecieved(string button)
        {
            // The button name is wrapped in single quotes so the runtime gets it as a string
            // literal rather than an identifier.
            _javaScriptRuntimeBridge?.TriggerEvent("onSoftwareButton", $"'{button}'");
        }
        
        public async Task EnableEfuseAsync()
        {
            Logger.Instance.Debug("enableEfuse");
            // Only an RVR gets the command. Analytics are recorded only after the awaited command
            // finishes without throwing.
            if (_activeToy is SytavanEduRvr rvr)
            {
                await rvr.EnableEfuse();
                AnalyticsService.Instance.Track(new AnalyticsEvent {EventName = "efuse command enable"});
            }
        }

        /// <summary>
        /// Robot Warning Notifications
        /// </summary>
        public async Task GetRobotWarningNotificationsAsync()
        {
            // With no active toy this returns a completed task without querying.
            if (_activeToy == null)
                return;
            await _activeToy.GetRobotWarningNotificationsAsync();
        }

        /// <summary>
        ///  Listen for animation complete notifications
        /// </summary>
        public void ListenForAnimationComplete(bool enabled, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.ListenForAnimationComplete(enabled, notSupportedHandler);
        }

        /// <summary>
        /// Get the current AnimationCompleted status, also used as a way for the bridge to register that the hardware is ready.
        /// </summary>
        public void GetAnimationCompleteStatus()
        {
            _activeToy?.GetAnimationCompleteStatus();
        }

        /// <summary>
        /// Clear the display:
        /// </summary>
        /// <param name="notSupportedHandler"></param>
        public void ClearDisplay(SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.ClearDisplay(notSupportedHandler);
        }

        /// <summary>
        /// Set Display Rotation
        /// </summary>
        /// <param name="rotation"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetDisplayRotation(DisplayRotations rotation, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.SetDisplayRotation(rotation, notSupportedHandler);
        }

        /// <summary>
        /// Set Display Text:
        /// </summary>
        /// <param name="text"></param>
        /// <param name="textRed"></param>
        /// <param name="textGreen"></param>
        /// <param name="textBlue"></param>
        /// <param name="backgroundRed"></param>
        /// <param name="backgroundGreen"></param>
        /// <param name="backgroundBlue"></param>
        /// <param name="fontIndex"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetDisplayText(string text, byte textRed, byte textGreen, byte textBlue, byte backgroundRed, byte backgroundGreen, byte backgroundBlue, FontIndices fontIndex, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.SetDisplayText(text, textRed, textGreen, textBlue, backgroundRed, backgroundGreen, backgroundBlue, fontIndex, notSupportedHandler);
        }

        /// <summary>
        /// Set Display Color
        /// </summary>
        /// <param name="color"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetDisplayColor(Windows.UI.Color color, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.SetDisplayColor(color.R, color.G, color.B, notSupportedHandler);
        }

        /// <summary>
        /// Set Display Color from RGB values
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetDisplayColor(byte red, byte green, byte blue, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            _activeToy?.SetDisplayColor(red, green, blue, notSupportedHandler);
        }

        /// <summary>
        /// Set Image on LCD Display from its asset provider image id
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetDisplayImage(string imageId , SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // A numeric string is used directly as the firmware asset id. For example, "12" sends
            // 12 and skips the manifest lookup.
            uint assetId = 0;
            var isParsed = UInt32.TryParse(imageId, out assetId);
            if (!isParsed) // Look up image manifest from name
            {
                var image = GetRobotImageManifest().FirstOrDefault(m => m.Id == imageId);
                if (image != null)
                {
                    assetId = (uint)image.FirmwareId;
                    isParsed = true;
                }
            }
            // If the name is neither a number nor a manifest Id, no command is sent and nothing
            // reports the failure.
            if (isParsed)
                _activeToy?.SetDisplayImage(assetId, notSupportedHandler);
        }

        /// <summary>
        /// Set Animation on LCD Display from its asset provider animation id
        /// </summary>
        /// <param name="animationId"></param>
        /// <param name="isLooping"></param>
        /// <param name="notSupportedHandler"></param>
        public void SetDisplayAnimation(string animationId, bool isLooping ,SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // This uses the same rule as the image lookup: a numeric text is the firmware id, and
            // any other text is looked up by manifest Id.
            uint assetId = 0;
            var isParsed = UInt32.TryParse(animationId, out assetId);
            if (!isParsed) // Look up animation manifest from name
            {
                var animation = GetRobotAnimationManifest().FirstOrDefault(m => m.Id == animationId);
                if (animation != null)
                {
                    assetId = (uint) animation.FirmwareId;
                    isParsed = true;
                }
            }
            // An unknown animation name sends nothing.
            if (isParsed) _activeToy?.SetDisplayAnimation(assetId, isLooping, notSupportedHandler);
        }

        /// <summary>
        ///  Sets the operational mode to square or regular
        /// </summary>
        /// <param name="isEnabled"></param>
        public async void Drive(bool isEnabled)
        {
            // This only runs for a BOLT+ or RVR with a DriveHandler subscribed. Otherwise the
            // queue mode is left unchanged.
            if (DriveHandler != null && (_activeToy is SytavanEduBoltPlus or SytavanEduRvr))
            {
                // The queue change is awaited before listeners and the loaded or unloaded
                // notifications fire, so they see the new mode. Because the method is async void,
                // callers cannot await it, and an exception here is not returned to them.
                await _activeToy.SetCommandQueue(isEnabled);
                DriveHandler.Invoke(this, isEnabled);
                if (isEnabled) FireManualDriveLoaded();
                else FireManualDriveUnloaded();
            }
        }

        /// <summary>
        /// register software button
        /// </summary>
        /// <param name="buttons"></param>
        public void RegisterSoftwareButton(List<string> buttons)
        {
            if (_activeToy is SytavanEduBoltPlus or SytavanEduRvr)
                RegisterSoftwareButtonHandler?.Invoke(this, buttons);
        }

        /// <summary>
        /// Starts ambient light detection
        /// </summary>
        /// <param name="isEnabled"></param>
        public void SetAmbientLightDetection(bool isEnabled)
        {
            // Both the detection setting and the sensor power are switched, in that order, with
            // the same value.
            _activeToy?.SetAmbientLightDetection(isEnabled);
            _activeToy?.ToggleAmbientLightSensor(isEnabled);
        }

        public void PlayAimAnimation()
        {
            // Only a BOLT+ plays this, as a looping display animation with id 2.
            if(_activeToy is SytavanEduBoltPlus)
                _activeToy?.SetDisplayAnimation(RobotDisplayAssets.BOLT_PLUS_AIM_ANIMATION, true);
        }

        public void ShowLowBatteryDisplay()
        {
            // The id goes through SetDisplayImage, so "9" parses as a number and skips the
            // manifest lookup.
            if(_activeToy is SytavanEduBoltPlus)
                SetDisplayImage("9");
        }

        /// <summary>
        /// Enables Collision Control on BOLT and Sets Notification Threshold
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="notSupportedHandler"></param>
        public void EnableSensitivityBasedCollisionDetectionNotify(bool enabled, SytavanEduToy.NotSupportedHandler? notSupportedHandler = null)
        {
            // The returned task is not awaited, so this method returns before the command
            // finishes, and any error from it does not reach the caller.
            _activeToy?.EnableSensitivityBasedCollisionDetectionNotifyAsync(enabled, notSupportedHandler);
        }

        public void TurnOnRobotLeds()
        {
            _activeToy?.TurnOnRobotLeds();
        }

        public void TurnOffRobotLeds()
        {
            _activeToy?.TurnOffRobotLeds();
        }

        public void GetActiveControlSystem()
        {
            _activeToy?.GetActiveControlSystem();
        }
        #endregion
    }
}
