/*
 * Drives a sensor chart: SetGraphType picks, for each SensorGraphType, the axis titles, the
 * captions of up to four toggle buttons labelled A to D and which of them are visible, then
 * rebuilds the X and Y axis objects from those titles. All captions come from localized resource
 * strings, and button captions are upper-cased. The button properties and the axis collections
 * raise change notifications through ObservableObject.SetProperty, so a bound view follows each
 * call. Until SetGraphType runs, every button is hidden and XAxes and YAxes are null.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using SyriDex.Models;

namespace SyriDex.ViewModels;

public class SensorGraphControlViewModel : ObservableObject
{
    /// <summary>
    /// Used both as the plot frame's stroke width and as the separator line thickness of every
    /// axis, so changing it restyles both.
    /// </summary>
    private const int StrokeWidth = 2;
    /// <summary>
    /// Shared palette: medium grey paints axis separator lines, and dark grey paints the frame
    /// border, axis names and tick labels.
    /// </summary>
    private SKColor _lightGrey = SKColor.Parse("#FBFBFB");
    private SKColor _mediumGrey = SKColor.Parse("#EDEEEF");
    private SKColor _darkGrey = SKColor.Parse("#6D6D6D");

    /// <summary>
    /// Axis titles are kept in fields between the switch and the axis rebuild at its end. The
    /// default branch does not assign them, so an unlisted graph type reuses the titles of the
    /// previous call, or empty strings on the first call.
    /// </summary>
    private string _xAxisName = "";
    private string _yAxisName = "";
    /// <summary>
    /// ShouldShowButtons governs the button row as a whole, while the four ShouldShowButtonX flags
    /// pick individual buttons; every branch of SetGraphType sets all five together.
    /// </summary>
    private bool _shouldShowButtons;
    /// <summary>
    /// Captions start as null and are assigned only by branches that show buttons; Location and the
    /// default branch leave whatever captions were set before.
    /// </summary>
    private string _buttonAName;
    private string _buttonBName;
    private string _buttonCName;
    private string _buttonDName;
    private bool _shouldShowButtonA;
    private bool _shouldShowButtonB;
    private bool _shouldShowButtonC;
    private bool _shouldShowButtonD;

    public bool ShouldShowButtons
    {
        get => _shouldShowButtons;
        set => SetProperty(ref _shouldShowButtons, value);
    }

    public string ButtonAName
    {
        get => _buttonAName;
        set => SetProperty(ref _buttonAName, value);
    }

    public string ButtonBName
    {
        get => _buttonBName;
        set => SetProperty(ref _buttonBName, value);
    }

    public string ButtonCName
    {
        get => _buttonCName;
        set => SetProperty(ref _buttonCName, value);
    }

    public string ButtonDName
    {
        get => _buttonDName;
        set => SetProperty(ref _buttonDName, value);
    }

    public bool ShouldShowButtonA
    {
        get => _shouldShowButtonA;
        set => SetProperty(ref _shouldShowButtonA, value);
    }

    public bool ShouldShowButtonB
    {
        get => _shouldShowButtonB;
        set => SetProperty(ref _shouldShowButtonB, value);
    }

    public bool ShouldShowButtonC
    {
        get => _shouldShowButtonC;
        set => SetProperty(ref _shouldShowButtonC, value);
    }

    public bool ShouldShowButtonD
    {
        get => _shouldShowButtonD;
        set => SetProperty(ref _shouldShowButtonD, value);
    }

    /// <summary>
    /// Expression-bodied, so each read builds a new frame with new paints: a white fill and a dark
    /// grey border of StrokeWidth.
    /// </summary>
    public DrawMarginFrame DrawMarginFrame =>
        new()
        {
            Fill = new SolidColorPaint(SKColors.White),
            Stroke = new SolidColorPaint(_darkGrey, StrokeWidth)
        };

    private IEnumerable<ICartesianAxis> _xAxes;

    /// <summary>
    /// Assigned a new list on every SetGraphType call. Because SetProperty compares against the
    /// stored reference, a new list always raises PropertyChanged, whereas editing the existing
    /// list in place would not.
    /// </summary>
    public IEnumerable<ICartesianAxis> XAxes
    {
        get => _xAxes;
        set { SetProperty(ref _xAxes, value); }
    }

    private IEnumerable<ICartesianAxis> _yAxes;
    public IEnumerable<ICartesianAxis> YAxes
    {
        get => _yAxes;
        set { SetProperty(ref _yAxes, value); }
    }

    /// <summary>
    /// Starts with the whole button row and each button hidden; captions and axes stay null until
    /// SetGraphType is called.
    /// </summary>
    public SensorGraphControlViewModel()
    {
        ShouldShowButtons = false;
        ShouldShowButtonA = false;
        ShouldShowButtonB = false;
        ShouldShowButtonC = false;
        ShouldShowButtonD = false;
    }

    /// <summary>
    /// Runs the switch first so the axis-title fields hold the chosen values, then builds the axes
    /// from them; reversing the order would label the axes with the previous type's titles.
    /// </summary>
    public void SetGraphType(SensorGraphType graphType)
    {
        switch (graphType)
        {
            // Position plot: both axes carry centimetre titles, and no buttons are shown.
            case SensorGraphType.Location:
                _xAxisName = "position_x_cm".GetLocalized();
                _yAxisName = "position_y_cm".GetLocalized();

                ShouldShowButtons = false;

                ShouldShowButtonA = false;
                ShouldShowButtonB = false;
                ShouldShowButtonC = false;
                ShouldShowButtonD = false;
                break; 
            
            // Angle series: only B, C and D (pitch, roll, yaw) are offered. A is hidden with an
            // empty caption, and the Y axis has no title.
            case SensorGraphType.Orientation:
                _xAxisName = "time_seconds".GetLocalized();
                _yAxisName = "";

                ButtonAName = "";
                ButtonBName = "pitch".GetLocalized().ToUpper();
                ButtonCName = "roll".GetLocalized().ToUpper();
                ButtonDName = "yaw".GetLocalized().ToUpper();

                ShouldShowButtons = true;

                ShouldShowButtonA = false;
                ShouldShowButtonB = true;
                ShouldShowButtonC = true;
                ShouldShowButtonD = true;
                
                break;
            
            // Same button layout as Orientation.
            case SensorGraphType.Gyroscope:
                _xAxisName = "time_seconds".GetLocalized();
                _yAxisName = "";

                ButtonAName = "";
                ButtonBName = "pitch".GetLocalized().ToUpper();
                ButtonCName = "roll".GetLocalized().ToUpper();
                ButtonDName = "yaw".GetLocalized().ToUpper();

                ShouldShowButtons = true;

                ShouldShowButtonA = false;
                ShouldShowButtonB = true;
                ShouldShowButtonC = true;
                ShouldShowButtonD = true;

                break; 
            
            // The only graph type that shows all four buttons: total plus X, Y and Z.
            case SensorGraphType.Accelerometer:
                _xAxisName = "time_seconds".GetLocalized();
                _yAxisName = "";

                ButtonAName = "total".GetLocalized().ToUpper();
                ButtonBName = "x".GetLocalized().ToUpper();
                ButtonCName = "y".GetLocalized().ToUpper();
                ButtonDName = "z".GetLocalized().ToUpper();

                ShouldShowButtons = true;

                ShouldShowButtonA = true;
                ShouldShowButtonB = true;
                ShouldShowButtonC = true;
                ShouldShowButtonD = true;

                break;
            
            // Three buttons, total, X and Y; D is hidden and blanked.
            case SensorGraphType.Velocity:
                _xAxisName = "time_seconds".GetLocalized();
                _yAxisName = "";

                ButtonAName = "total".GetLocalized().ToUpper();
                ButtonBName = "x".GetLocalized().ToUpper();
                ButtonCName = "y".GetLocalized().ToUpper();
                ButtonDName = "";

                ShouldShowButtons = true;
                
                ShouldShowButtonA = true;
                ShouldShowButtonB = true;
                ShouldShowButtonC = true;
                ShouldShowButtonD = false;

                break;
            
            // Same layout as Velocity.
            case SensorGraphType.Distance:
                _xAxisName = "time_seconds".GetLocalized();
                _yAxisName = "";

                ButtonAName = "total".GetLocalized().ToUpper();
                ButtonBName = "x".GetLocalized().ToUpper();
                ButtonCName = "y".GetLocalized().ToUpper();
                ButtonDName = "";

                ShouldShowButtons = true;

                ShouldShowButtonA = true;
                ShouldShowButtonB = true;
                ShouldShowButtonC = true;
                ShouldShowButtonD = false;

                break;
            
            // Single series, so only button A is shown.
            case SensorGraphType.AmbientLight:
                _xAxisName = "time_seconds".GetLocalized();
                _yAxisName = "";

                ButtonAName = "ambient_light".GetLocalized().ToUpper();
                ButtonBName = "";
                ButtonCName = "";
                ButtonDName = "";

                ShouldShowButtons = true;

                ShouldShowButtonA = true;
                ShouldShowButtonB = false;
                ShouldShowButtonC = false;
                ShouldShowButtonD = false;

                break;
            
            // Red, green and blue on A, B and C; D is hidden.
            case SensorGraphType.Color:
                _xAxisName = "time_seconds".GetLocalized();
                _yAxisName = "";

                ButtonAName = "red".GetLocalized().ToUpper();
                ButtonBName = "green".GetLocalized().ToUpper();
                ButtonCName = "blue".GetLocalized().ToUpper();
                ButtonDName = "";

                ShouldShowButtons = true;

                ShouldShowButtonA = true;
                ShouldShowButtonB = true;
                ShouldShowButtonC = true;
                ShouldShowButtonD = false;

                break;
            
            // Unlisted types hide every button but change neither the captions nor the axis
            // titles.
            default:
                ShouldShowButtons = false;

                ShouldShowButtonA = false;
                ShouldShowButtonB = false;
                ShouldShowButtonC = false;
                ShouldShowButtonD = false;

                break;
        }
        

        // Example: after SetGraphType(Accelerometer), the X axis is titled with the localized
        // time_seconds text in dark grey at size 16, with tick labels at size 12 and separators in
        // medium grey at StrokeWidth.
        XAxes = new List<ICartesianAxis>
        {
            new Axis
            {
                Name = _xAxisName,
                NamePaint = new SolidColorPaint(_darkGrey),
                NameTextSize = 16,
                LabelsPaint = new SolidColorPaint(_darkGrey),
                TextSize = 12,
                SeparatorsPaint = new SolidColorPaint(_mediumGrey)
                {
                    StrokeThickness = StrokeWidth
                }
            }
        };

        // The Y axis shares the X axis styling; its title is empty for every listed type except
        // Location.
        YAxes = new List<ICartesianAxis>
        {
            new Axis
            {
                Name = _yAxisName,
                NamePaint = new SolidColorPaint(_darkGrey),
                NameTextSize = 16,
                LabelsPaint = new SolidColorPaint(_darkGrey),
                TextSize = 12,
                SeparatorsPaint = new SolidColorPaint(_mediumGrey)
                {
                    StrokeThickness = StrokeWidth
                }
            }
        };
    }
}
