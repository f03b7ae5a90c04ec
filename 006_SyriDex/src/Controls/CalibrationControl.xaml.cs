/*
 * Draws an aiming dial with the composition API and lets the user step a dot around it by 10
 * degrees with the Left and Right keys or the left and right taps, sending each new angle to the
 * robot manager. The _isCalibrating flag decides what a step does: the first step only starts
 * calibration, and later steps rotate the dot and the robot. When TimerEnabled is set, every step
 * restarts a 1500 ms countdown. If the countdown runs out, or the user taps cancel or close,
 * calibration stops and CalibrationCanceled is raised.
 */
using System;
using System.Numerics;
using System.Threading;
using System.Timers;
using CommunityToolkit.WinUI.UI;
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Composition.SystemBackdrops;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using LorveRix.Manager;
using SyriDex.Extensions;
using SyriDex.ViewModels;
using Windows.Foundation;
using Windows.System;
using Windows.UI;

namespace SyriDex.Controls;

public sealed partial class CalibrationControl : UserControl
{
    /// <summary>
    /// Milliseconds without a step before calibration is cancelled automatically.
    /// </summary>
    private const int KEYBOARD_AIM_TIMEOUT = 1500;

    public static readonly DependencyProperty IsAimOnlyProperty =
        DependencyProperty.Register("IsAimOnly", typeof(bool), typeof(CalibrationControl), null);

    public static readonly DependencyProperty ShowCloseButtonProperty =
        DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(CalibrationControl), null);

    public static readonly DependencyProperty TimerEnabledProperty =
        DependencyProperty.Register("TimerEnabled", typeof(bool), typeof(CalibrationControl), null);

    /// <summary>
    /// Deferred so the window's compositor is only read when the first shape is built.
    /// </summary>
    private readonly Lazy<Compositor> _compositor = new(() => App.CurrentWindow.Compositor);

    private readonly System.Timers.Timer _calibrationTimer = new()
    {
        Interval = KEYBOARD_AIM_TIMEOUT
    };

    private ContainerVisual _root;
    private CompositionSpriteShape _aimingDotShape;
    private bool _isCalibrating;

    public CalibrationControl()
    {
        InitializeComponent();
    }

    public bool IsAimOnly
    {
        get => (bool)GetValue(IsAimOnlyProperty);
        set => SetValue(IsAimOnlyProperty, value);
    }

    public bool ShowCloseButton
    {
        get => (bool)GetValue(ShowCloseButtonProperty);
        set => SetValue(ShowCloseButtonProperty, value);
    }

    public bool TimerEnabled
    {
        get => (bool)GetValue(TimerEnabledProperty);
        set => SetValue(TimerEnabledProperty, value);
    }

    private DriveViewModel ViewModel { get; } = new();

    public event EventHandler CalibrationCanceled;

    private void CalibrationControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Visuals inserted into this container draw on top of the Container element's own content.
        _root = (ContainerVisual)Container.GetVisual();

        // DRAW the outer Aim Loaded Circle
        var ballContainer = _compositor.Value.CreateContainerShape();

        var dotColorBrush = (Color)Application.Current.Resources["sprk_blue_color"];

        var ellipseGeometry = _compositor.Value.CreateEllipseGeometry();
        ellipseGeometry.Radius = new Vector2(100, 100);
        var ellipseShape = _compositor.Value.CreateSpriteShape(ellipseGeometry);
        ellipseShape.FillBrush = _compositor.Value.CreateColorBrush(Colors.Transparent);
        // Offsetting a radius-100 ellipse by (100,100) centres it in the 200x200 shape visual; the
        // radius-80 ring below is centred the same way.
        ellipseShape.Offset = new Vector2(100, 100);
        ballContainer.Shapes.Add(ellipseShape);

        var ellipseGeometry2 = _compositor.Value.CreateEllipseGeometry();
        ellipseGeometry2.Radius = new Vector2(80, 80);
        var ellipseShape2 = _compositor.Value.CreateSpriteShape(ellipseGeometry2);
        ellipseShape2.FillBrush = _compositor.Value.CreateColorBrush(Colors.Transparent);
        ellipseShape2.StrokeThickness = 1;
        ellipseShape2.StrokeBrush = _compositor.Value.CreateColorBrush(dotColorBrush);
        ellipseShape2.Offset = new Vector2(100, 100);
        ballContainer.Shapes.Add(ellipseShape2);

        var shapeVisual = _compositor.Value.CreateShapeVisual();
        shapeVisual.Size = new Vector2(200, 200);
        shapeVisual.Shapes.Add(ballContainer);

        _root.Children.InsertAtTop(shapeVisual);

        var ellipseGeometryshape = _compositor.Value.CreateEllipseGeometry();
        ellipseGeometryshape.Radius = new Vector2(4, 4);
        _aimingDotShape = _compositor.Value.CreateSpriteShape(ellipseGeometryshape);
        _aimingDotShape.FillBrush = _compositor.Value.CreateColorBrush(dotColorBrush);
        // The pivot in the visual is Offset plus CenterPoint, (97,20) + (3,80) = (100,100), the
        // dial centre. The dot starts about 80 units straight above the pivot, on the inner ring,
        // so rotating it keeps it on that ring.
        _aimingDotShape.Offset = new Vector2(97, 20);
        _aimingDotShape.CenterPoint = new Vector2(3, 80);
        _aimingDotShape.RotationAngleInDegrees = 0;
        
        var shapeVisualShape = _compositor.Value.CreateShapeVisual();
        shapeVisualShape.Size = new Vector2(200, 200);
        shapeVisualShape.Shapes.Add(_aimingDotShape);
        _root.Children.InsertAtTop(shapeVisualShape);
        
    }

    private float Aim(bool increasing)
    {
        // Returns 0 if called before Loaded has built the dot.
        if (_aimingDotShape == null) return 0;

        if (TimerEnabled)
        {
            // Removing the handler before adding it keeps at most one subscription however often
            // this runs.
            _calibrationTimer.Elapsed -= Calibration_TimerElapsed;
            _calibrationTimer.Elapsed += Calibration_TimerElapsed;
            _calibrationTimer.Start();
        }

        // Example: at 0 degrees, a decreasing step gives -10, which wraps to 350. At 350, an
        // increasing step gives 360, which is reset to 0, so the angle stays in 0..350.
        var mul = increasing ? 1 : -1;
        var aimVal = _aimingDotShape.RotationAngleInDegrees + 10 * mul;

        if (aimVal < 0)
        {
            aimVal = 360f + aimVal;
        }

        if (aimVal > 359)
        {
            aimVal = 0;
        }

        _aimingDotShape.RotationAngleInDegrees = aimVal;

        return aimVal;
    }

    private void Calibration_TimerElapsed(object sender, ElapsedEventArgs e)
    {
        StopCalibration();
        CalibrationCanceled?.Invoke(this, EventArgs.Empty);
    }

    private void AimCancel_Tapped(object sender, TappedRoutedEventArgs e)
    {
        StopCalibration();
        CalibrationCanceled?.Invoke(this, EventArgs.Empty);
        e.Handled = true;
    }

    private void RightAim_Tapped(object sender, TappedRoutedEventArgs e)
    {
        KeyboardCalibration(true);
    }

    private void LeftAim_Tapped(object sender, TappedRoutedEventArgs e)
    {
        KeyboardCalibration(false);
    }

    public void KeyboardCalibration(bool increasing)
    {
        // Stops any running countdown so each step restarts it from the full interval.
        _calibrationTimer.Enabled = false;
        _calibrationTimer.Stop();

        // The first step only enters calibration and resets the dot to 0; it does not rotate.
        if (!_isCalibrating)
        {
            this.TrySetFocus(DispatcherQueue);
            StartCalibration();
        }
        else
        {
            // While no robot is connected, steps neither move the dot nor send a rotation.
            if (RobotManager.Instance.IsRobotConnected)
            {
                var aim = Aim(increasing);
                RobotManager.Instance.Rotate(aim);
            }
        }

        // The countdown restarts even after a step that only started calibration, so an idle first
        // step still times out.
        if (TimerEnabled)
        {
            _calibrationTimer.Elapsed -= Calibration_TimerElapsed;
            _calibrationTimer.Elapsed += Calibration_TimerElapsed;
            _calibrationTimer.Start();
        }
    }

    private void StartCalibration()
    {
        // Resets the dot and raises the aim-loaded notification before telling a connected robot
        // that calibration has begun.
        RobotManager.Instance.FireAimLoaded();
        if (_aimingDotShape != null) _aimingDotShape.RotationAngleInDegrees = 0;
        _isCalibrating = true;
        if (RobotManager.Instance.IsRobotConnected)
        {
            RobotManager.Instance.Calibrating(true);
        }
    }

    private void StopCalibration()
    {
        // Called from the timer's Elapsed handler as well as from taps; System.Timers.Timer raises
        // Elapsed on a thread-pool thread.
        _calibrationTimer.Enabled = false;
        _calibrationTimer.Stop();
        // With the handler removed, the countdown cannot cancel again until a later step
        // resubscribes it.
        _calibrationTimer.Elapsed -= Calibration_TimerElapsed;
        // Clearing the flag means the next step starts a new calibration instead of rotating.
        _isCalibrating = false;

        if (RobotManager.Instance.IsRobotConnected)
        {
            RobotManager.Instance.Calibrating(false);
        }

        RobotManager.Instance.FireAimUnloaded();

    }

    private void Grid_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        e.Handled = HandleKeyboardInput(e);
    }

    private void Grid_KeyUp(object sender, KeyRoutedEventArgs e)
    {
        e.Handled = HandleKeyboardInput(e);
    }

    /// <summary>
    /// Only key presses count, not releases, so KeyUp always returns false and stays unhandled.
    /// Each auto-repeated press of a held key adds another 10-degree step.
    /// </summary>
    private bool HandleKeyboardInput(KeyRoutedEventArgs keyEvent)
    {
        var virtualKey = keyEvent.Key;
        var res = false;
        
        if (virtualKey == VirtualKey.Right && !keyEvent.KeyStatus.IsKeyReleased)
        {
            KeyboardCalibration(true);
            res = true;
        }
        else
        {
            if (virtualKey == VirtualKey.Left && !keyEvent.KeyStatus.IsKeyReleased)
            {
                KeyboardCalibration(false);
                res = true;
            }
        }

        return res;
    }

    private void Grid_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Taking focus on a tap lets the grid receive the arrow-key events that follow.
        Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// Behaves like the cancel tap, except it does not mark the event handled.
    /// </summary>
    private void Close_Tapped(object sender, TappedRoutedEventArgs e)
    {
        StopCalibration();
        CalibrationCanceled?.Invoke(this, EventArgs.Empty);
    }
}
