/*
 * Drives a connected robot from keyboard keys and four on-screen direction buttons, and lets the
 * user set speed, robot colour, brightness, the display image and aiming calibration. Key and
 * pointer input both feed one shared set of held drive keys. ProcessInput turns that set into one
 * of two commands: a linear speed and rotation rate when the SytavanRvr toy type is connected, or
 * otherwise a heading passed to Drive. While keys stay held, a timer resends the last command. It
 * stops the robot once driving has ended or the warning flag is set. Driving and calibration
 * switch the view model's IsCalibrating and IsDrivingViewVisible flags, and sending a drive
 * command leaves calibration first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Timer = System.Timers.Timer;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using LorveRix.Manager;
using LorveRix.Display;
using SyriDex.Dialogs;
using SyriDex.Extensions;
using SyriDex.Models;
using SyriDex.ViewModels;
using Windows.System;
using Windows.UI;

namespace SyriDex.Controls
{
    public sealed partial class DriveControl
    {
        /// <summary>
        /// Stays false while the constructor assigns the speed slider, so those two assignments are
        /// not saved back as the user speed or sent to the robot.
        /// </summary>
        private bool _isSpeedSliderInitialized;
        /// <summary>
        /// Interval of _driveTimer, so a held drive command is resent every 1.5 seconds.
        /// </summary>
        private const int KEYBOARD_DRIVING_TIMEOUT = 1500; // ms
        /// <summary>
        /// Degrees added to or subtracted from a cardinal heading when two drive keys are combined,
        /// e.g. W+D gives 45 and S+A gives 180 + 45 = 225.
        /// </summary>
        private const float KEYBOARD_DRIVING_DIAGONAL_INCREMENT = 45f;
        /// <summary>
        /// Step used by the arrow keys and the faster/slower buttons, e.g. the speed slider moves
        /// from 50 to 53.
        /// </summary>
        private const int KEYBOARD_SLIDER_DIFF = 3;

        /// <summary>
        /// Passed as the reverse flag to every Drive and StopRobot call in this class.
        /// </summary>
        private bool _isReverse;
        /// <summary>
        /// When set, ProcessInput turns the timer off and returns false without sending, and
        /// ResendDriveCommands stops the robot.
        /// </summary>
        private bool _warningIssued;

        /// <summary>
        /// Set when a drive command is sent. StopRobot only sends a stop while it is set, and the
        /// timer only resends while it is set.
        /// </summary>
        private bool _isRobotDriving;
        /// <summary>
        /// Tracked from key press and release. Shift makes the Up/Down arrows move the brightness
        /// slider, and both flags choose the RVR speed scale. Control also arms the Ctrl+Space
        /// shortcut.
        /// </summary>
        private bool _shiftKeyDown;
        private bool _controlKeyDown;

        /// <summary>
        /// Preset user colours applied by F1 to F7 with the stored brightness.
        /// </summary>
        private readonly Windows.UI.Color _white = Windows.UI.Color.FromArgb(
            a: 0x00,
            r: 0xFF,
            g: 0xFF,
            b: 0xFF
        );
        private readonly Windows.UI.Color _blue = Windows.UI.Color.FromArgb(
            a: 0x00,
            r: 0x00,
            g: 0x00,
            b: 0xFF
        );
        private readonly Windows.UI.Color _teal = Windows.UI.Color.FromArgb(
            a: 0x00,
            r: 0x00,
            g: 0xFF,
            b: 0xFF
        );
        private readonly Windows.UI.Color _green = Windows.UI.Color.FromArgb(
            a: 0x00,
            r: 0x00,
            g: 0xFF,
            b: 0x00
        );
        private readonly Windows.UI.Color _yellow = Windows.UI.Color.FromArgb(
            a: 0x00,
            r: 0xFF,
            g: 0xFF,
            b: 0x00
        );
        private readonly Windows.UI.Color _red = Windows.UI.Color.FromArgb(
            a: 0x00,
            r: 0xFF,
            g: 0x00,
            b: 0x00
        );
        private readonly Windows.UI.Color _pink = Windows.UI.Color.FromArgb(
            a: 0x00,
            r: 0xFF,
            g: 0x00,
            b: 0xFF
        );

        private readonly DriveViewModel ViewModel = new DriveViewModel();
        /// <summary>
        /// Drive keys W/S/A/D currently held, whether from the keyboard or from the direction
        /// buttons mapped to those keys. Being a set, an auto-repeated key is stored once.
        /// </summary>
        private readonly HashSet<VirtualKey> _keysPressedMap = new();

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so ResendDriveCommands
        /// runs off the UI thread.
        /// </summary>
        private readonly Timer _driveTimer = new()
        {
            Interval = KEYBOARD_DRIVING_TIMEOUT
        };

        /// <summary>
        /// Fixed distance passed to Drive for keyboard and button driving.
        /// </summary>
        private float _distanceFromCenter = 1f;
        /// <summary>
        /// Heading in degrees last computed by ProcessInput and reused by the timer resend.
        /// </summary>
        private float _driveHeading;
        /// <summary>
        /// Last RVR speed and rotation rate, kept so the timer can resend them unchanged.
        /// </summary>
        private float _lastLinearSpeed;
        private float _lastRotationRate;

        /// <summary>
        /// Raised after the robot is stopped, on a cancel tap outside calibration and on
        /// disconnect.
        /// </summary>
        public event EventHandler DriveCanceled;
        /// <summary>
        /// Raised from OnKeyDown when Space arrives while Control is recorded as held.
        /// </summary>
        public event EventHandler ControlSpaceShortcut;

        /// <summary>
        /// Registered without metadata, so no change callback runs when the value is set.
        /// </summary>
        public static readonly DependencyProperty ShowCloseButtonProperty = DependencyProperty.Register(
            nameof(ShowCloseButton),
            typeof(bool),
            typeof(DriveControl),
            null
        );

        /// <summary>
        /// When true, KeyboardCalibration returns without entering calibration.
        /// </summary>
        public static readonly DependencyProperty HideColorControlProperty = DependencyProperty.Register(
            nameof(HideColorControl),
            typeof(bool),
            typeof(DriveControl),
            null
        );

        public bool ShowCloseButton
        {
            get => (bool)GetValue(ShowCloseButtonProperty);
            set => SetValue(ShowCloseButtonProperty, value);
        }

        public bool HideColorControl
        {
            get => (bool)GetValue(HideColorControlProperty);
            set => SetValue(HideColorControlProperty, value);
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step uses elements it creates. A
        /// XamlParseException is logged with each entry of its Data, then rethrown.
        /// </summary>
        public DriveControl()
        {
            try
            {
                InitializeComponent();
                // Registered with handledEventsToo, because Grid_KeyDown marks keys handled and
                // OnKeyDown must still see Space.
                AddHandler(KeyDownEvent, new KeyEventHandler(OnKeyDown), true);
            }
            catch (Microsoft.UI.Xaml.Markup.XamlParseException ex)
            {
                Sytavan.Edu.Helper.Logger.Instance.Error(ex,
                    $"Unhandled XamlParseException in DriveControl: {ex.Message}", false);

                foreach (var item in ex.Data.Keys)
                    Sytavan.Edu.Helper.Logger.Instance.Error($"{item}: {ex.Data[item]}", false);

                throw;
            }

            ViewModel.RobotConnected += ViewModel_RobotConnected;
            ViewModel.RobotDisconnected += ViewModel_RobotDisconnected;

            // Starts each drive session at heading 0.
            RobotManager.Instance.CurrentHeading = 0;
            // The stored speed is a 0–1 value scaled to the slider's range, e.g. 0.75 becomes 75,
            // while the guard flag still blocks saving.
            speedSlider.Value = 100.0d;
            speedSlider.Value = (int)(LorveRix.Helpers.LocalUserSettings.Instance.UserSpeed * 100f);
            // From here on, slider changes are saved and sent to the robot.
            _isSpeedSliderInitialized = true;

            Loaded += DriveControl_Loaded;
            Unloaded += DriveControl_Unloaded;
            LostFocus += DriveControl_LostFocus;

            _driveTimer.Elapsed += Timer_Elapsed;

            // Button marks its own pointer events handled, so these handlers need handledEventsToo
            // to see press and release.
            driveNorthButton.AddHandler(PointerPressedEvent, new PointerEventHandler(Drive_PointerPressed), true);
            driveNorthButton.AddHandler(PointerReleasedEvent, new PointerEventHandler(Drive_PointerReleased), true);

            driveSouthButton.AddHandler(PointerPressedEvent, new PointerEventHandler(Drive_PointerPressed), true);
            driveSouthButton.AddHandler(PointerReleasedEvent, new PointerEventHandler(Drive_PointerReleased), true);

            driveEastButton.AddHandler(PointerPressedEvent, new PointerEventHandler(Drive_PointerPressed), true);
            driveEastButton.AddHandler(PointerReleasedEvent, new PointerEventHandler(Drive_PointerReleased), true);

            driveWestButton.AddHandler(PointerPressedEvent, new PointerEventHandler(Drive_PointerPressed), true);
            driveWestButton.AddHandler(PointerReleasedEvent, new PointerEventHandler(Drive_PointerReleased), true);
        }

        /// <summary>
        /// Hooks app activation so the robot stops when the window deactivates, starts listening
        /// for connection changes, and takes focus so key events reach this control.
        /// </summary>
        private void DriveControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((MainWindow)App.CurrentWindow).AppActivationHandler += DriveControl_AppActivationHandler;
            ViewModel.ListenForConnectionStatus(true);

            Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Stops the robot before undoing the two subscriptions made in DriveControl_Loaded.
        /// </summary>
        private void DriveControl_Unloaded(object sender, RoutedEventArgs e)
        {
            StopRobot(_isReverse);
            ((MainWindow)App.CurrentWindow).AppActivationHandler -= DriveControl_AppActivationHandler;
            ViewModel.ListenForConnectionStatus(false);
        }

        private void DriveControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Keep focus on control while driving to support keyboard events
            if (RobotManager.Instance.IsInDisplayState(LorveRix.StateMachine.RobotDisplayState.Drive) ||
                RobotManager.Instance.IsInDisplayState(LorveRix.StateMachine.RobotDisplayState.DriveEditors))
            {
                Focus(FocusState.Programmatic);
            }
        }

        private async void ViewModel_RobotConnected(object sender, EventArgs e)
        {
            // Runs on the control's DispatcherQueue because UpdateUserRobotColor sets
            // colorSpectrum.
            await DispatcherQueue.EnqueueAsync(() =>
            {
                UpdateUserRobotColor(
                    LorveRix.Helpers.LocalUserSettings.Instance.GetUserRobotColor(),
                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness
                );
            });
        }

        /// <summary>
        /// Takes focus first so keyboard driving works as soon as the view model shows the control.
        /// </summary>
        public void Show()
        {
            this.TrySetFocus(DispatcherQueue);

            ViewModel.Show();
        }

        public void Dismiss()
        {
            // Stops any motion and clears held keys before the view model dismisses.
            StopRobot(_isReverse);

            ViewModel.Dismiss();
        }

        private void DriveControl_AppActivationHandler(object sender, AppActivationState e)
        {
            // reset robot if app loses focus
            // ReSharper disable once InvertIf
            if (e == AppActivationState.Deactivated)
                StopRobot(_isReverse);
        }

        /// <summary>
        /// Common send path for heading-based driving, used by ProcessInput and by the timer
        /// resend.
        /// </summary>
        private void Drive(float distanceFromCenter, float angle, bool reverse)
        {
            Sytavan.Edu.Helper.Logger.Instance.Debug(
                $"DriveDialog Drive distanceFromCenter: {distanceFromCenter} angle: {angle} reverse: {reverse}");

            // StopCalibration clears _isRobotDriving in its synchronous part, before its first
            // await. The flag must therefore be set after this call, or a later StopRobot would
            // send no stop.
            StopCalibration();

            _isRobotDriving = true;
            RobotManager.Instance.Drive(distanceFromCenter, angle, reverse);
        }

        /// <summary>
        /// Always turns the timer off and forgets every held key. The stop command is sent only
        /// while driving, so repeated calls send a single stop.
        /// </summary>
        private void StopRobot(bool isReverse)
        {
            _driveTimer.Enabled = false;
            _keysPressedMap.Clear();

            // ReSharper disable once InvertIf
            if (_isRobotDriving)
            {
                Sytavan.Edu.Helper.Logger.Instance.Debug("DriveDialog Stop Driving");
                _isRobotDriving = false;
                RobotManager.Instance.StopRobot(isReverse);
            }
        }

        private void Speed_ValueChanged(object sender, RangeBaseValueChangedEventArgs rangeArgs)
        {
            if (!_isSpeedSliderInitialized)
                return;

            // Slider value to 0–1 speed, e.g. 53 becomes 0.53, then saved and sent to the robot.
            var speedValue = (float)rangeArgs.NewValue * 0.01f;

            LorveRix.Helpers.LocalUserSettings.Instance.SetUserSpeed(speedValue);

            RobotManager.Instance.SetSpeed(speedValue);
        }

        /// <summary>
        /// Press and release both go to one method, which tells them apart by KeyStatus. Marking
        /// them handled stops them bubbling further.
        /// </summary>
        private void Grid_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            HandleKeyboardInput(e);
            e.Handled = true;
        }

        private void Grid_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            HandleKeyboardInput(e);
            e.Handled = true;
        }

        /// <summary>
        /// Relies on _controlKeyDown recorded by HandleKeyboardInput on an earlier Control press.
        /// </summary>
        private void OnKeyDown(object sender, KeyRoutedEventArgs keyEvent)
        {
            // catch Ctrl + space to close drive dialog if it is still open
            if (keyEvent is { Key: VirtualKey.Space } && _controlKeyDown)
            {
                Sytavan.Edu.Helper.Logger.Instance.Debug("OnKeyDown Ctrl + Space shortcut");

                ControlSpaceShortcut?.Invoke(sender, new EventArgs());

                keyEvent.Handled = true;
            }
        }

        /// <summary>
        /// Returns true for keys it acted on. Drive keys, Shift/Control presses and every release
        /// go on to ProcessInput. Arrow, function and other keys return without driving.
        /// </summary>
        private bool HandleKeyboardInput(KeyRoutedEventArgs keyEvent)
        {
            var key = keyEvent.Key;
            var status = keyEvent.KeyStatus;

            Sytavan.Edu.Helper.Logger.Instance.Debug(
                $"handleKeyboardInput RepeatCount: {keyEvent.KeyStatus.RepeatCount} ScanCode: {keyEvent.KeyStatus.ScanCode} IsExtendedKey: {keyEvent.KeyStatus.IsExtendedKey} IsMenuKeyDown: {keyEvent.KeyStatus.IsMenuKeyDown} WasKeyDown: {keyEvent.KeyStatus.WasKeyDown} IsKeyReleased: {keyEvent.KeyStatus.IsKeyReleased}");

            VirtualKey? driveKey = null;

            // A release clears modifier flags and removes the key from the held set. ProcessInput
            // then recomputes the drive and stops the robot if the set is now empty.
            if (keyEvent.KeyStatus.WasKeyDown && keyEvent.KeyStatus.IsKeyReleased)
            {
                if (keyEvent.Key == VirtualKey.Shift)
                    _shiftKeyDown = false;
                if (keyEvent.Key == VirtualKey.Control)
                    _controlKeyDown = false;
                _keysPressedMap.Remove(key);
            }
            else
            {
                // A first press or an auto-repeat. Modifiers only set their flag, and ProcessInput
                // then reapplies the held keys so the RVR speed scale changes at once.
                switch (key)
                {
                    case VirtualKey.Shift:
                        _shiftKeyDown = true;
                        break;
                    case VirtualKey.Control:
                        _controlKeyDown = true;
                        break;
                    case VirtualKey.W:
                    case VirtualKey.S:
                    case VirtualKey.A:
                    case VirtualKey.D:
                        driveKey = key;
                        break;
                    default:
                        // Left/Right arrows adjust aim only when no drive key is held. After that
                        // they reach the default case of the next switch and return false.
                        if (_keysPressedMap.Count <= 0)
                            switch (key)
                            {
                                case VirtualKey.Right when !status.IsKeyReleased:
                                    KeyboardCalibration(true);
                                    break;
                                case VirtualKey.Left when !status.IsKeyReleased:
                                    KeyboardCalibration(false);
                                    break;
                            }

                        switch (key)
                        {
                            // Each press and auto-repeat moves a slider by 3. The slider's
                            // ValueChanged handler then saves and sends the value.
                            case VirtualKey.Up when !status.IsKeyReleased:
                                DismissAimHint();

                                if (_shiftKeyDown)
                                    colorAlphaSlider.Value += KEYBOARD_SLIDER_DIFF;
                                else
                                    speedSlider.Value += KEYBOARD_SLIDER_DIFF;
                                return true;
                            case VirtualKey.Down when !status.IsKeyReleased:
                                DismissAimHint();

                                if (_shiftKeyDown)
                                    colorAlphaSlider.Value -= KEYBOARD_SLIDER_DIFF;
                                else
                                    speedSlider.Value -= KEYBOARD_SLIDER_DIFF;

                                return true;
                            // !WasKeyDown limits a colour change to the first press, so holding F1
                            // does not resend it on every repeat.
                            case VirtualKey.F1 when !status.WasKeyDown:
                                DismissAimHint();
                                UpdateUserRobotColor(
                                    _white,
                                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness
                                );
                                return true;
                            case VirtualKey.F2 when !status.WasKeyDown:
                                DismissAimHint();
                                UpdateUserRobotColor(_blue,
                                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness);
                                return true;
                            case VirtualKey.F3 when !status.WasKeyDown:
                                DismissAimHint();
                                UpdateUserRobotColor(_teal,
                                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness);
                                return true;
                            case VirtualKey.F4 when !status.WasKeyDown:
                                DismissAimHint();
                                UpdateUserRobotColor(_green,
                                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness);
                                return true;
                            case VirtualKey.F5 when !status.WasKeyDown:
                                DismissAimHint();
                                UpdateUserRobotColor(_yellow,
                                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness);
                                return true;
                            case VirtualKey.F6 when !status.WasKeyDown:
                                DismissAimHint();
                                UpdateUserRobotColor(_red,
                                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness);
                                return true;
                            case VirtualKey.F7 when !status.WasKeyDown:
                                DismissAimHint();
                                UpdateUserRobotColor(_pink,
                                    LorveRix.Helpers.LocalUserSettings.Instance.UserRobotColorBrightness);
                                return true;
                            // Any other key is reported unhandled, and the drive state is left as
                            // it is.
                            default:
                                return false;
                        }
                }
            }

            // driveKey is null for modifier presses and releases, which still reprocesses the
            // current held set.
            return ProcessInput(driveKey);
        }

        /// <summary>
        /// Shared by keyboard and direction buttons. Records the new drive key, stops when nothing
        /// is held, and otherwise sends either an RVR rate command or a heading drive, then starts
        /// the resend timer.
        /// </summary>
        private bool ProcessInput(VirtualKey? driveKey)
        {
            // add pressed key to map
            if (driveKey != null)
                if (!_keysPressedMap.Contains(driveKey.Value))
                    _keysPressedMap.Add(driveKey.Value);

            // Nothing held: stop if needed. Returns true even when the robot was already stopped.
            if (_keysPressedMap.Count == 0)
            {
                if (_isRobotDriving)
                    StopRobot(_isReverse);

                return true; // return true to simulate a "handled" key event
            }

            if (RobotManager.Instance.IsConnectedToyOfType(Sytavan.SDK.Robot.Convenience.UWP.Toys.ToyTypes.SytavanRvr))
            {
                // Checked after the key is recorded, so the key stays held but no command is sent
                // and no resend is scheduled.
                if (_warningIssued)
                {
                    _driveTimer.Enabled = false;
                    return false;
                }

                // Shift key is fast, control key is slow, none is medium.
                var shiftKey = _shiftKeyDown && !_controlKeyDown;
                var controlKey = _controlKeyDown && !_shiftKeyDown;

                // W alone gives +1 and S alone gives -1; both or neither give 0.
                _lastLinearSpeed = 0;

                if (_keysPressedMap.Contains(VirtualKey.W) && !_keysPressedMap.Contains(VirtualKey.S))
                    _lastLinearSpeed = 1;
                if (_keysPressedMap.Contains(VirtualKey.S) && !_keysPressedMap.Contains(VirtualKey.W))
                    _lastLinearSpeed = -1;

                // Control alone gives 0.25, Shift alone 1, and neither or both 0.7, e.g. W with
                // Shift and Control held is 0.7.
                _lastLinearSpeed *= controlKey ? .25f : !shiftKey ? .7f : 1f;


                // A alone gives +1 and D alone gives -1, scaled as speed but with 0.3 for Control,
                // e.g. S+A with Shift sends speed -1 and rate 1.
                _lastRotationRate = 0;

                if (_keysPressedMap.Contains(VirtualKey.A) && !_keysPressedMap.Contains(VirtualKey.D))
                    _lastRotationRate = 1;
                if (_keysPressedMap.Contains(VirtualKey.D) && !_keysPressedMap.Contains(VirtualKey.A))
                    _lastRotationRate = -1;

                _lastRotationRate *= controlKey ? .3f : !shiftKey ? .7f : 1f;

                RobotManager.Instance.SetRcDriveSpeedAndRotationRate(_lastLinearSpeed, _lastRotationRate);

                // Timer resends these values every 1.5 s until the keys are released or StopRobot
                // runs.
                _driveTimer.Enabled = true;
                _isRobotDriving = true;
                return true;
            }

            // forwardBackwardKey holds W/S and leftRightKey holds A/D.
            // LastOrDefault returns default(VirtualKey) when there is no match, so that value
            // falls through to the later branches.
            var forwardBackwardKey = _keysPressedMap.LastOrDefault(it => it == VirtualKey.W || it == VirtualKey.S);
            var leftRightKey = _keysPressedMap.LastOrDefault(it => it == VirtualKey.A || it == VirtualKey.D);

            // Two-key combinations are diagonals: W+D 45, W+A 315, S+D 135 and S+A 225. Single
            // keys give W 0, S 180, A 270 and D 90.
            if (forwardBackwardKey == VirtualKey.W && leftRightKey == VirtualKey.D)
                _driveHeading = KEYBOARD_DRIVING_DIAGONAL_INCREMENT;
            else if (forwardBackwardKey == VirtualKey.W && leftRightKey == VirtualKey.A)
                _driveHeading = 360 - KEYBOARD_DRIVING_DIAGONAL_INCREMENT;
            else if (forwardBackwardKey == VirtualKey.S && leftRightKey == VirtualKey.D)
                _driveHeading = 180 - KEYBOARD_DRIVING_DIAGONAL_INCREMENT;
            else if (forwardBackwardKey == VirtualKey.S && leftRightKey == VirtualKey.A)
                _driveHeading = 180 + KEYBOARD_DRIVING_DIAGONAL_INCREMENT;
            else if (forwardBackwardKey == VirtualKey.W)
                _driveHeading = 0;
            else if (forwardBackwardKey == VirtualKey.S)
                _driveHeading = 180;
            else if (leftRightKey == VirtualKey.A)
                _driveHeading = 270;
            else if (leftRightKey == VirtualKey.D)
                _driveHeading = 90;
            else
                _driveHeading = 0; // reset heading

            // Checked after the heading is updated, so a warning keeps the new heading but sends
            // nothing.
            if (_warningIssued)
            {
                _driveTimer.Enabled = false;
                return false;
            }

            Sytavan.Edu.Helper.Logger.Instance.Debug(
                $"handleKeyboardInput distanceFromCenter: {_distanceFromCenter} driveHeading: {_driveHeading} isReverse: {_isReverse}");
            // Drive leaves calibration and marks the robot as driving before the timer starts.
            Drive(_distanceFromCenter, _driveHeading, _isReverse);

            _driveTimer.Enabled = true;

            return true;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread each time the 1.5 s interval elapses.
            ResendDriveCommands();
        }

        /// <summary>
        /// Resends the last command unchanged while driving and no warning is set. Otherwise it
        /// turns the timer off and stops the robot.
        /// </summary>
        private void ResendDriveCommands()
        {
            if (!_warningIssued && _isRobotDriving)
            {
                if (RobotManager.Instance.IsConnectedToyOfType(Sytavan.SDK.Robot.Convenience.UWP.Toys.ToyTypes.SytavanRvr))
                    RobotManager.Instance.SetRcDriveSpeedAndRotationRate(_lastLinearSpeed, _lastRotationRate);
                else
                    Drive(_distanceFromCenter, _driveHeading, _isReverse);
            }
            else
            {
                _driveTimer.Enabled = false;
                StopRobot(_isReverse);
            }
        }

        /// <summary>
        /// One aim step, from an arrow key or an aim button. The first step enters calibration,
        /// then the direction goes to calibrationControl.
        /// </summary>
        private void KeyboardCalibration(bool increasing)
        {
            if (!ViewModel.IsAimingSupported || HideColorControl)
                return;

            Sytavan.Edu.Helper.Logger.Instance.Debug($"KeyboardCalibration {increasing}");
            if (!ViewModel.IsCalibrating)
                StartCalibration();

            calibrationControl.KeyboardCalibration(increasing);
        }

        /// <summary>
        /// Clears the driving flag without sending a stop, swaps the drive view for calibration,
        /// tells the robot only when connected, and moves focus to calibrationControl.
        /// </summary>
        private async void StartCalibration()
        {
            _isRobotDriving = false;
            ViewModel.IsDrivingViewVisible = false;
            ViewModel.IsCalibrating = true;

            if (RobotManager.Instance.IsRobotConnected)
                RobotManager.Instance.Calibrating(true);

            var result = await FocusManager.TryFocusAsync(calibrationControl, FocusState.Programmatic);
            Sytavan.Edu.Helper.Logger.Instance.Debug($"TryFocusAsync.calibrationControl {result.Succeeded}");
        }

        /// <summary>
        /// Always clears the driving flag. Only when the view is not already in drive mode does it
        /// switch back and move focus to the north button. As the method is async void, exceptions
        /// are logged here rather than left to escape.
        /// </summary>
        private async void StopCalibration()
        {
            try
            {
                _isRobotDriving = false;

                if (ViewModel.IsDrivingViewVisible && !ViewModel.IsCalibrating)
                    return; // nothing to do

                ViewModel.IsDrivingViewVisible = true;
                ViewModel.IsCalibrating = false;

                _ = await FocusManager.TryFocusAsync(driveNorthButton, FocusState.Programmatic);
            }
            catch (Exception ex)
            {
                Sytavan.Edu.Helper.Logger.Instance.Error(ex, "DriveControl.StopCalibration Error", true);
            }
        }

        private void DismissAimHint()
        {
        }

        /// <summary>
        /// Puts focus back inside the control so key events keep reaching its handlers.
        /// </summary>
        private async void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            _ = await FocusManager.TryFocusAsync(driveNorthButton, FocusState.Programmatic);
        }

        /// <summary>
        /// Converts a button press into the matching drive key and reuses the keyboard path, so
        /// buttons and keys combine, e.g. holding north while pressing D drives at 45. An unknown
        /// Tag passes null and just reprocesses the held set.
        /// </summary>
        private void Drive_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            var button = sender as Button;
            if (button is null) return;

            Sytavan.Edu.Helper.Logger.Instance.Debug($"Drive_PointerPressed: {button.Tag}");

            // The east button (on the right) maps to D and the west button to A, as on the keyboard.
            // With the headings above, east drives at 90 and west at 270.
            VirtualKey? driveKey = (button.Tag as string) switch
            {
                "north" => VirtualKey.W,
                "south" => VirtualKey.S,
                "east" => VirtualKey.D,
                "west" => VirtualKey.A,
                _ => null
            };

            ProcessInput(driveKey);
        }

        /// <summary>
        /// Drops the button's key and reprocesses, so releasing the last held direction stops the
        /// robot.
        /// </summary>
        private void Drive_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            var button = sender as Button;
            if (button is null) return;

            Sytavan.Edu.Helper.Logger.Instance.Debug($"Drive_PointerReleased: {button.Tag}");

            // remove from drive path
            switch (button.Tag as string)
            {
                case "north": _keysPressedMap.Remove(VirtualKey.W); break;
                case "south": _keysPressedMap.Remove(VirtualKey.S); break;
                case "east": _keysPressedMap.Remove(VirtualKey.D); break;
                case "west": _keysPressedMap.Remove(VirtualKey.A); break;
            }

            ProcessInput(null);
        }

        private void FasterSpeed_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Speed buttons only move the slider. Speed_ValueChanged saves and sends the result.
            speedSlider.Value += KEYBOARD_SLIDER_DIFF;
        }

        private void SlowerSpeed_Tapped(object sender, TappedRoutedEventArgs e)
        {
            speedSlider.Value -= KEYBOARD_SLIDER_DIFF;
        }

        private void MaxSpeed_Tapped(object sender, TappedRoutedEventArgs e)
        {
            speedSlider.Value = 100.0d;
        }

        private void MinSpeed_Tapped(object sender, TappedRoutedEventArgs e)
        {
            speedSlider.Value = 0.0d;
        }

        private void RightAim_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Aim buttons take the same path as the Left/Right arrow keys.
            KeyboardCalibration(true);
        }

        private void LeftAim_Tapped(object sender, TappedRoutedEventArgs e)
        {
            KeyboardCalibration(false);
        }

        /// <summary>
        /// During calibration, cancel only returns to driving and the control stays open. Otherwise
        /// it stops the robot and raises DriveCanceled.
        /// </summary>
        private void DriveCacnel_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (ViewModel.IsCalibrating)
            {
                this.TrySetFocus(DispatcherQueue);
                StopCalibration();
                return;
            }

            StopRobot(_isReverse);
            DriveCanceled?.Invoke(this, EventArgs.Empty);
        }

        private void ViewModel_RobotDisconnected(object sender, EventArgs e)
        {
            // Stops locally and raises DriveCanceled when the view model reports a disconnect.
            StopRobot(_isReverse);
            DriveCanceled?.Invoke(this, EventArgs.Empty);
        }

        private async void CalibrationControl_CalibrationCanceled(object sender, EventArgs e)
        {
            this.TrySetFocus(DispatcherQueue);

            // Focus is taken first, then StopCalibration runs through the dispatcher queue.
            await DispatcherQueue.EnqueueAsync(() => { StopCalibration(); });
        }

        private async void displayImage_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // After the dialog closes, a selected manifest is tracked with its asset id and
            // applied as the display image. Closing with no selection changes nothing.
            await DispatcherQueue?.EnqueueAsync(async () =>
            {
                var image = new DisplayImageViewerDialog
                {
                    XamlRoot = XamlRoot,
                };

                await image.ShowAsync();

                var displayManifest = image.SelectedManifest;
                if (displayManifest is not null)
                {
                    var data = new Dictionary<string, string>
                    {
                        { "asset id", displayManifest.Id }
                    };
                    LorveRix.EduAnalytics.AnalyticsService.Instance.Track(new LorveRix.EduAnalytics.AnalyticsEvent()
                    {
                        EventName = "drive display asset selected", Properties = data
                    });

                    ViewModel.SetDisplayImage(displayManifest);
                }
            });
        }

        /// <summary>
        /// Updates the picker and sends colour and brightness to the view model, without persisting
        /// to settings.
        /// </summary>
        private void UpdateUserRobotColor(Windows.UI.Color color, double brightness)
        {
            colorSpectrum.Color = color;
            ViewModel.SetBrightness(brightness);
            ViewModel.SetRobotUserColor(color, brightness, false);
        }

        /// <summary>
        /// Toggles the stored link state. The analytics event names the state being switched to.
        /// </summary>
        private void displayLinkImage_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (LorveRix.Helpers.LocalUserSettings.Instance.IsRobotDisplayLinked)
            {
                LorveRix.EduAnalytics.AnalyticsService.Instance.Track(new LorveRix.EduAnalytics.AnalyticsEvent()
                {
                    EventName = "drive display unlinked selected"
                });
                ViewModel.SetDisplayLinked(false);
                return;
            }

            LorveRix.EduAnalytics.AnalyticsService.Instance.Track(new LorveRix.EduAnalytics.AnalyticsEvent()
            {
                EventName = "drive display linked selected"
            });
            ViewModel.SetDisplayLinked(true);
        }

        /// <summary>
        /// Brightness is always saved to settings and set on the view model.
        /// </summary>
        private void colorAlphaSlider_ValueChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            DismissAimHint();

            LorveRix.Helpers.LocalUserSettings.Instance.SetUserRobotColorBrightness(e.NewValue);
            ViewModel.SetBrightness(e.NewValue);

            // While a program drives the robot (DriveProgramming), brightness is saved and shown but
            // not pushed as the user colour, so the program's look is not overwritten.
            if (!RobotManager.Instance.IsInDisplayState(LorveRix.StateMachine.RobotDisplayState.DriveProgramming))
                ViewModel.SetRobotUserColor(colorSpectrum.Color, e.NewValue, false);
        }

        /// <summary>
        /// Forwards keys from the colour picker to the keyboard handler so driving keeps working
        /// while it has focus. Marking them handled keeps the picker from acting on them as well.
        /// </summary>
        private void colorSpectrum_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
        {
            Grid_KeyDown(sender, e);
            e.Handled = true;
        }

        /// <summary>
        /// Saves the new colour as hex and sends it with the slider's current brightness.
        /// </summary>
        private void colorSpectrum_ColorChanged(Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum sender,
            ColorChangedEventArgs args)
        {
            DismissAimHint();

            var color = args.NewColor;
            var brightness = colorAlphaSlider.Value;

            LorveRix.Helpers.LocalUserSettings.Instance.SetRobotColor(color.ToHex());
            ViewModel.SetRobotUserColor(color, brightness, false);
        }

        /// <summary>
        /// Returns early when the slider is already at 0. Otherwise it sends brightness 0 to the
        /// view model, leaving the slider and stored brightness unchanged.
        /// </summary>
        private void minBrightness_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (colorAlphaSlider.Value == 0)
                return;

            ViewModel.SetBrightness(0);
            ViewModel.SetRobotUserColor(colorSpectrum.Color, 0);
        }

        /// <summary>
        /// Same as minBrightness_Tapped, but for brightness 100.
        /// </summary>
        private void maxBrightness_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (colorAlphaSlider.Value == 100)
                return;

            ViewModel.SetBrightness(100);
            ViewModel.SetRobotUserColor(colorSpectrum.Color, 100);
        }

        private void ShiftButton_Tapped(object sender, TappedRoutedEventArgs e)
        {
        }
    }
}
