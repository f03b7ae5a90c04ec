/*
 * Turns robot sensor readings into chart points and holds the axis and paint settings that
 * LiveCharts views bind to. SetGraphType chooses axis titles for a graph type and publishes new X
 * and Y axis lists. GetSensorDataPoints converts a recorded batch of readings. Location readings
 * pass through the path builder AddPositionEntry; every other type becomes
 * value-over-elapsed-seconds points. HandleSensorData sends live locator positions through the
 * same AddPositionEntry, on the dispatcher, into _locationSensorData. Both paths therefore share
 * the last-position and draw-direction fields, and a recorded location conversion resets them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using Microsoft.UI.Dispatching;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using SyriDex.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ISensorData = Sytavan.Edu.Models.Sensor.ISensorData;
using LocationSensor = Sytavan.Edu.Models.Sensor.LocationSensor;
using DistanceSensor = Sytavan.Edu.Models.Sensor.DistanceSensor;
namespace SyriDex.ViewModels.Graphing
{
    public class GraphingBaseViewModel : ObservableObject
    {
        /// <summary>
        /// Upper limit for the live location buffer. HandleSensorData trims the oldest points once
        /// the count goes past it, so at most 1800 points remain after each update.
        /// </summary>
        protected const int MAX_DATA_POINT_COUNT = 1800;
        /// <summary>
        /// Last accepted position and its time, null until the first point arrives.
        /// AddPositionEntry reads them for the direction check and for the repeated turn point, and
        /// GetSensorDataPoints clears them before a recorded location run.
        /// </summary>
        private double? mLastX;
        private double? mLastY;
        private long? mLastTime;
        private double mMinX;
        private double mMinY;
        private double mMaxX;
        private double mMaxY;
        /// <summary>
        /// Current X draw direction, where true means X is increasing. GetDrawDirection reads null
        /// as true.
        /// </summary>
        private bool? mDrawDirection;
        private IEnumerable<ICartesianAxis> _xAxes;
        private IEnumerable<ICartesianAxis> _yAxes;

        public IEnumerable<ICartesianAxis> XAxes
        {
            get => _xAxes;
            set => SetProperty(ref _xAxes, value);
        }
        public IEnumerable<ICartesianAxis> YAxes
        {
            get => _yAxes;
            set => SetProperty(ref _yAxes, value);
        }

        /// <summary>
        /// A new frame with a white fill and a dark grey border of strokeWidth is built on every
        /// read.
        /// </summary>
        public DrawMarginFrame DrawMarginFrame => new DrawMarginFrame()
        {
            Fill = new SolidColorPaint(SkiaSharp.SKColors.White),
            Stroke = new SolidColorPaint(darkGrey, strokeWidth)
        };

        /// <summary>
        /// Taken from the thread that constructs the view model. HandleSensorData posts collection
        /// changes to it, so the bound chart is updated on that thread. GetForCurrentThread returns
        /// null on a thread that has no dispatcher queue.
        /// </summary>
        protected DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();
        protected int strokeWidth = 2;
        protected SkiaSharp.SKColor lightGrey = SkiaSharp.SKColor.Parse("#FBFBFB");
        protected SkiaSharp.SKColor mediumGrey = SkiaSharp.SKColor.Parse("#EDEEEF");
        protected SkiaSharp.SKColor darkGrey = SkiaSharp.SKColor.Parse("#6D6D6D");
        protected SkiaSharp.SKColor graphGreen = SkiaSharp.SKColor.Parse("#8fc41a");
        protected SkiaSharp.SKColor graphYellow = SkiaSharp.SKColor.Parse("#f3c21a");
        protected SkiaSharp.SKColor graphPurple = SkiaSharp.SKColor.Parse("#6645a8");
        protected SkiaSharp.SKColor graphRed = SkiaSharp.SKColor.Parse("#f54055");
        protected SkiaSharp.SKColor graphBlue = SkiaSharp.SKColor.Parse("#18acf2");
        private string _xAxisName = "";
        private string _yAxisName = "";
        /// <summary>
        /// Live path filled by HandleSensorData. Points are appended at the end and removed from
        /// the front.
        /// </summary>
        protected ObservableCollection<SensorDataPoint> _locationSensorData = new ObservableCollection<SensorDataPoint>();

        /// <summary>
        /// Registers global LiveCharts mappings each time an instance is created. A LocationSensor
        /// is plotted at its TotalDistanceX/TotalDistanceY and a SensorDataPoint at its X/Y.
        /// </summary>
        public GraphingBaseViewModel()
        {
            // LiveCharts configuration
            LiveCharts.Configure(config =>
                config
                    .HasMap<Sytavan.Edu.Models.Sensor.LocationSensor>((location, index) => new(location.TotalDistanceX, location.TotalDistanceY))
                    .HasMap<SensorDataPoint>((point, index) => new(point.X, point.Y)));
        }

        /// <summary>
        /// Only Location uses centimetre position titles on both axes. Every other type, including
        /// unlisted ones through default, gets a time-in-seconds X title and an empty Y title.
        /// </summary>
        public void SetGraphType(SensorGraphType graphType)
        {
            switch (graphType)
            {
                case SensorGraphType.Location:
                    {
                        _xAxisName = "position_x_cm".GetLocalized("Resources");
                        _yAxisName = "position_y_cm".GetLocalized("Resources");
                        break;
                    }
                case SensorGraphType.Orientation:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
                case SensorGraphType.Gyroscope:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
                case SensorGraphType.Accelerometer:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
                case SensorGraphType.Velocity:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
                case SensorGraphType.Distance:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
                case SensorGraphType.AmbientLight:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
                case SensorGraphType.Color:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
                default:
                    {
                        _xAxisName = "time_seconds".GetLocalized("Resources");
                        _yAxisName = "";
                        break;
                    }
            }

            // New lists are assigned rather than edited in place, so SetProperty sees a changed
            // reference and raises the change notice for the bound chart.
            var xAxis = new List<ICartesianAxis>();
            xAxis.Add(new Axis
            {
                Name = _xAxisName,
                NamePaint = new SolidColorPaint(darkGrey),
                NameTextSize = 16,
                LabelsPaint = new SolidColorPaint(darkGrey),
                TextSize = 12,
                SeparatorsPaint = new SolidColorPaint(mediumGrey) { StrokeThickness = strokeWidth },
            });
            XAxes = xAxis;

            var yAxis = new List<ICartesianAxis>();
            yAxis.Add(new Axis
            {
                Name = _yAxisName,
                NamePaint = new SolidColorPaint(darkGrey),
                NameTextSize = 16,
                LabelsPaint = new SolidColorPaint(darkGrey),
                TextSize = 12,
                SeparatorsPaint = new SolidColorPaint(mediumGrey) { StrokeThickness = strokeWidth },
            });
            YAxes = yAxis;
        }

        /// <summary>
        /// T selects which readings are used, and only an exact runtime type match counts, so
        /// subclasses are left out. The location branch ignores buttonState; the other branches
        /// need it to pick a value.
        /// </summary>
        protected IEnumerable<SensorDataPoint> GetSensorDataPoints<T>(IEnumerable<ISensorData> sensors, GraphButtonState? buttonState = null)
        {
            // Position is a special case because X/Y is based on two locator parameters.
            if (typeof(T) == typeof(LocationSensor))
            {
                // Readings are sorted by Date so the path is drawn in time order, and each
                // position's UTC ticks become the point's time.
                var positions = sensors
                    .Where(s => s.GetType() == typeof(LocationSensor))
                    .Select(s => (LocationSensor)s)
                    .OrderBy(s => s.Date);

                var result = new ObservableCollection<SensorDataPoint>();
                // Clears the shared last position and direction so the recorded path does not join
                // onto whatever was drawn before.
                mLastX = mLastY = null;
                mLastTime = null;
                mDrawDirection = null;
                foreach (var position in positions)
                    AddPositionEntry(result, position.Date.UtcTicks, position.X, position.Y);

                return result;
            }
            else
            {
                // Distance points are built from the location readings, each wrapped in a
                // DistanceSensor. Any other T takes its own readings cast to T. Both are sorted by
                // Date.
                IOrderedEnumerable<ISensorData> data = typeof(T) == typeof(DistanceSensor) ?
                    (IOrderedEnumerable<ISensorData>)sensors
                    .Where(s => s.GetType() == typeof(LocationSensor))
                    .Select(s => new DistanceSensor((LocationSensor)s))
                    .OrderBy(s => s.Date) :
                    (IOrderedEnumerable<ISensorData>)sensors
                        .Where(s => s.GetType() == typeof(T))
                        .Select(s => (T)s)
                        .OrderBy(s => ((ISensorData)s).Date);

                // Time zero is the earliest reading, so X is the number of seconds since it.
                // Readings at 10:00:00 and 10:00:02.5 give X values 0 and 2.5. With no readings
                // the default is never used, because the sequence is empty.
                var baseDate = data.FirstOrDefault()?.Date ?? DateTimeOffset.MinValue;

                // Buttons A to D choose DataValueA to DataValueD as Y, and the third point
                // argument is 0. The Select is deferred, so the sensors sequence is read again
                // each time the result is enumerated.
                if (buttonState == GraphButtonState.ButtonA)
                    return data.Select(s => new SensorDataPoint(TimeSpan.FromTicks(s.Date.Ticks - baseDate.Ticks).TotalSeconds, s.DataValueA, 0));
                else if (buttonState == GraphButtonState.ButtonB)
                    return data.Select(s => new SensorDataPoint(TimeSpan.FromTicks(s.Date.Ticks - baseDate.Ticks).TotalSeconds, s.DataValueB, 0));
                else if (buttonState == GraphButtonState.ButtonC)
                    return data.Select(s => new SensorDataPoint(TimeSpan.FromTicks(s.Date.Ticks - baseDate.Ticks).TotalSeconds, s.DataValueC, 0));
                else if (buttonState == GraphButtonState.ButtonD)
                    return data.Select(s => new SensorDataPoint(TimeSpan.FromTicks(s.Date.Ticks - baseDate.Ticks).TotalSeconds, s.DataValueD, 0));
            }

            // Reached when a non-location T gets a null or unlisted buttonState.
            return null;
        }

        /// <summary>
        /// Receives batches of live sensor arguments. Only SensorDataLocatorArgs are used; other
        /// entries in the batch are passed over.
        /// </summary>
        protected void HandleSensorData(IEnumerable<SensorDataArgs> sensorDataArgs)
        {
            try
            {
                // Package null or empty.
                if (sensorDataArgs == null || sensorDataArgs.Count() == 0)
                    return;

                // Locator is always called. We only want to handle the update when there is Program running
                // To avoid graph data being overwritten after the program complete.
                if (RobotManager.Instance.IsProgramRunning)
                {
                    // Read once per batch before queuing, so every locator position in the same
                    // batch gets the same timestamp.
                    var currentTime = DateTimeOffset.UtcNow.Ticks;
                    // The work is queued rather than done here because _locationSensorData is an
                    // ObservableCollection that the chart watches. The trim below runs after each
                    // added position within the same queued call.
                    _dispatcher.EnqueueAsync(() =>
                        {
                            foreach (var sensorDataArg in sensorDataArgs)
                            {
                                if (sensorDataArg is SensorDataLocatorArgs locatorArgs)
                                {
                                    AddPositionEntry(_locationSensorData, currentTime, locatorArgs.X, locatorArgs.Y);

                                    // Drop the oldest points once more than 1800 data points are held.
                                    while (_locationSensorData.Count > MAX_DATA_POINT_COUNT)
                                        _locationSensorData.RemoveAt(0);
                                }
                            }
                        }, DispatcherQueuePriority.Normal);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GraphingBaseViewModel.HandleSensorData error", false);
            }
        }

        /// <summary>
        /// Adds one live or recorded position to the path. The path is drawn left or right along X;
        /// when X reverses, the previous position is added again before the new one so the line
        /// turns back from that point. For example, with last X 5 moving right, a new X of 3 gives
        /// deltaX = -2: (5, lastY) and then (3, y) are added and the direction flips to left. A point
        /// equal to the last one is skipped, and so is its timestamp.
        /// </summary>
        private void AddPositionEntry(ObservableCollection<SensorDataPoint> sensorDataPoints, long time, double x, double y)
        {
            try
            {
                // Before the first point, GetLastX is 0 and the direction is rightward. So a first
                // point with X -3 gives deltaX -3, takes the turn branch and adds a point at (0,
                // 0) with time 0 ahead of it.
                var deltaX = x - GetLastX();
                if (IsPointSameAsLast(x, y))
                {
                    return;
                }
                var item = new SensorDataPoint(x, y, time);
                // A deltaX of 0 keeps the current direction, whichever it is, so a vertical move never
                // causes a turn.
                if ((deltaX >= 0 && GetDrawDirection()) || (deltaX <= 0 && !GetDrawDirection()))
                {
                    sensorDataPoints.Add(item);
                }
                else if ((deltaX > 0 && !GetDrawDirection()) || (deltaX < 0 && GetDrawDirection()))
                {
                    // Draw direction of line has changed, we have to pull the line back
                    // using the last data point before continuing.
                    var itemLast = new SensorDataPoint(GetLastX(), GetLastY(), GetLastTime());
                    sensorDataPoints.Add(itemLast); // draw last position again
                    sensorDataPoints.Add(item); // draw new position
                    SetDrawDirection(!GetDrawDirection()); // reverse draw direction
                }
                // Runs only after a point was handled here. A skipped duplicate or an exception
                // leaves the stored last position unchanged.
                SetLastPosition(x, y, time);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GraphingBaseViewModel.AddPositionEntry error", false);
            }
        }
        /// <summary>
        /// Uses exact double comparison and returns false until a first position has been stored.
        /// </summary>
        private bool IsPointSameAsLast(double x, double y)
        {
            if (mLastX != null && mLastY != null)
            {
                if (mLastX == x && mLastY == y)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Substitutes 0 for a missing last value, which the first delta and any turn point then
        /// use.
        /// </summary>
        private double GetLastX()
        {
            return mLastX ?? 0;
        }
        private double GetLastY()
        {
            return mLastY ?? 0;
        }
        private long GetLastTime()
        {
            return mLastTime ?? 0;
        }
        private void SetLastPosition(double x, double y, long time)
        {
            mLastX = x;
            mLastY = y;
            mLastTime = time;
        }
        /// <summary>
        /// The direction stays true (X increasing) until the first turn sets it.
        /// </summary>
        private bool GetDrawDirection()
        {
            return mDrawDirection ?? true;
        }
        private void SetDrawDirection(bool direction)
        {
            mDrawDirection = direction;
        }
    }
}
