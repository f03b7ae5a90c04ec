/*
 * Loads the recorded sensor sessions for a program and turns the readings of a chosen session into
 * LiveCharts line series that the view binds to. SetData fetches the session ids from the
 * repository, keeps them in _sessionIndexes and fills the localized session titles on the
 * dispatcher. SetGraphData then maps a list position back to a session id, fetches that session's
 * readings and rebuilds every series array. SetData must have loaded sessions before
 * GetSessionIndex or SetGraphData is called, because both index into _sessionIndexes, which stays
 * null until then.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using SyriDex.Models;
using SyriDex.ViewModels.Graphing;
using LiveChartsCore.SkiaSharpView;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Models.Sensor;
using Sytavan.Edu.Repository.Sql;

namespace SyriDex.ViewModels.Graphing;

/// <summary>
///     ViewModel to show sensor data in graphs
/// </summary>
public class SensorDataViewModel : GraphingBaseViewModel
{
	private ObservableCollection<string> _sensorSessionTitles = new();

	private ISeries[] _locationSeries;
	private ISeries[] _orientationSeries;
	private ISeries[] _gyroSeries;
	private ISeries[] _accelerometerSeries;
	private ISeries[] _velocitySeries;
	private ISeries[] _distanceSeries;
	private ISeries[] _ambientLightSeries;
	private ISeries[] _colorSeries;
	/// <summary>
	/// Holds the localized button text set in the constructor, not CSV content.
	/// </summary>
	private string _downloadCsvData;
	private bool _hasSessions;
	private bool _showAmbientLightGraph;
	private bool _showColorGraph;
	private string _cancelButton;
	private string _okButton;
	private string _accelerometer;
	private string _distance;
	private string _gyroscope;
	private string _location;
	private string _orientation;
	private string _velocity;
	private string _colorSensor;
	private string _ambientLight;
	private string _selectAll;
	private string _title;
	private string _noSessionsYet;
	/// <summary>
	/// Session ids kept in the same order as SensorSessionTitles, so a list position picks the
	/// matching id; for example, position 1 of titles [A, B] maps to the second id.
	/// </summary>
	private long[] _sessionIndexes;
	
	public ISeries[] LocationSeries
	{
		get => _locationSeries;
		set => SetProperty(ref _locationSeries, value);
	}

	public ISeries[] OrientationSeries
	{
		get => _orientationSeries;
		set => SetProperty(ref _orientationSeries, value);
	}

	public ISeries[] GyroSeries
	{
		get => _gyroSeries;
		set => SetProperty(ref _gyroSeries, value);
	}

	public ISeries[] AccelerometerSeries
	{
		get => _accelerometerSeries;
		set => SetProperty(ref _accelerometerSeries, value);
	}

	public ISeries[] VelocitySeries
	{
		get => _velocitySeries;
		set => SetProperty(ref _velocitySeries, value);
	}

	public ISeries[] DistanceSeries
	{
		get => _distanceSeries;
		set => SetProperty(ref _distanceSeries, value);
	}

	public ISeries[] AmbientLightSeries
	{
		get => _ambientLightSeries;
		set => SetProperty(ref _ambientLightSeries, value);
	}

	public ISeries[] ColorSeries
	{
		get => _colorSeries;
		set => SetProperty(ref _colorSeries, value);
	}

	/// <summary>
	/// Set before the repository call is awaited, so it names the most recently requested program
	/// even while its sessions are still loading.
	/// </summary>
	public string ProgramId { get; private set; }

	public string DownloadCsvData
	{
		get => _downloadCsvData;
		set => SetProperty(ref _downloadCsvData, value);
	}

	public bool HasSessions
	{
		get => _hasSessions;
		set => SetProperty(ref _hasSessions, value);
	}

	public bool ShowAmbientLightGraph
	{
		get => _showAmbientLightGraph;
		set => SetProperty(ref _showAmbientLightGraph, value);
	}

	public bool ShowColorGraph
	{
		get => _showColorGraph;
		set => SetProperty(ref _showColorGraph, value);
	}

	public string CancelButton
	{
		get => _cancelButton;
		set => SetProperty(ref _cancelButton, value);
	}

	public string OkButton
	{
		get => _okButton;
		set => SetProperty(ref _okButton, value);
	}

	public string Accelerometer
	{
		get => _accelerometer;
		set => SetProperty(ref _accelerometer, value);
	}

	public string Distance
	{
		get => _distance;
		set => SetProperty(ref _distance, value);
	}

	// Create properties for sensor graph name's text
	public string Gyroscope
	{
		get => _gyroscope;
		set => SetProperty(ref _gyroscope, value);
	}

	public string Location
	{
		get => _location;
		set => SetProperty(ref _location, value);
	}

	public string Orientation
	{
		get => _orientation;
		set => SetProperty(ref _orientation, value);
	}

	public string Velocity
	{
		get => _velocity;
		set => SetProperty(ref _velocity, value);
	}

	public string ColorSensor
	{
		get => _colorSensor;
		set => SetProperty(ref _colorSensor, value);
	}

	public string AmbientLight
	{
		get => _ambientLight;
		set => SetProperty(ref _ambientLight, value);
	}

	public string SelectAll
	{
		get => _selectAll;
		set => SetProperty(ref _selectAll, value);
	}

	public string Title
	{
		get => _title;
		set => SetProperty(ref _title, value);
	}
	
	public string NoSessionsYet
	{
		get => _noSessionsYet;
		set => SetProperty(ref _noSessionsYet, value);
	}
	
	public ObservableCollection<string> SensorSessionTitles
	{
		get => _sensorSessionTitles;
		set => SetProperty(ref _sensorSessionTitles, value);
	}

	public SensorDataViewModel()
	{
		Title = "sensor_data".GetLocalized();
		NoSessionsYet = "you_havent_run_this_program_yet".GetLocalized();

		// set sensor graph name's text
		Location = $"{"location".GetLocalized()} {"cm".GetLocalized()}";
		Orientation = $"{"orientation".GetLocalized()} {"degrees".GetLocalized()}";
		Gyroscope = $"{"gyro".GetLocalized()} {"degrees_s".GetLocalized()}";
		Accelerometer = $"{"accelerometer".GetLocalized()} {"g".GetLocalized()}";
		Velocity = $"{"velocity".GetLocalized()} {"cms_s".GetLocalized()}";
		Distance = $"{"distance".GetLocalized()} {"cm".GetLocalized()}";
		AmbientLight = $"{"ambient_light".GetLocalized()} {"lux".GetLocalized()}";
		ColorSensor = $"{"color_sensor".GetLocalized()} {"rgb_value".GetLocalized()}";
		DownloadCsvData = "download_csv_data".GetLocalized();
	}
	
	/// <summary>
	/// Being async void, callers cannot await this method or catch its exceptions; it returns at
	/// the first await, so HasSessions and the titles change later.
	/// </summary>
	public async void SetData(string programId)
	{
		ProgramId = programId;
		var sensorDataSessions = await SytavanEduRepository.Instance.SensorData.GetSensorSessions(programId);
		var sessions = sensorDataSessions.SessionIds;
		// Bound properties and the observable collection are changed inside the dispatcher
		// callback so the UI sees the updates on its own thread.
		await _dispatcher.EnqueueAsync(() =>
		{
			// A null list gives null > 0, which is false, so both null and empty session lists
			// make HasSessions false.
			HasSessions = sessions?.Count > 0;

			// Clearing first keeps titles from piling up across repeated calls; when sessions is
			// null, _sessionIndexes keeps its earlier value.
			SensorSessionTitles.Clear();
			if (sessions != null)
			{
				_sessionIndexes = sessions.ToArray();
				foreach (var sessionTicks in sessions)
				{
					// Each session id is read as a tick count at UTC offset zero, formatted with
					// the current culture's full date/time pattern "F", and passed as the single
					// argument to the localized session_label format.
					var dateTimeOffset = new DateTimeOffset(sessionTicks, TimeSpan.Zero);

					var readableDateTime = dateTimeOffset.ToString("F", CultureInfo.CurrentCulture); 
					
					SensorSessionTitles.Add(string.Format( "session_label".GetLocalized(), readableDateTime));
				}
			}
			return Task.CompletedTask;
		});
	}
	
	/// <summary>
	/// Throws IndexOutOfRangeException for a position outside the loaded list, and
	/// NullReferenceException if no sessions were ever loaded.
	/// </summary>
	public long GetSessionIndex(long selectedIndex)
	{
		return _sessionIndexes[selectedIndex];
	}
	
	public async Task SetGraphData(long selectedIndex, GraphState graphButtonState = null)
    	{
    		var sessionIndex = _sessionIndexes[selectedIndex];
    		var sensors = await SytavanEduRepository.Instance.SensorData.GetSensorDataForSession(sessionIndex);
    
    		// Only the two visibility flags are set inside the dispatcher callback; the series
    		// properties below are assigned outside it.
    		await _dispatcher.EnqueueAsync(async () =>
    		{
    			// This is an exact type match, so readings of a subclass of ColorSensor or
    			// AmbientLightSensor do not turn these graphs on.
    			ShowColorGraph = sensors.Any(s => s.GetType() == typeof(Sytavan.Edu.Models.Sensor.ColorSensor));
    			ShowAmbientLightGraph = sensors.Any(s => s.GetType() == typeof(AmbientLightSensor));
    		});
    
    		// The location graph always draws one blue line, passes null as the button selector
    		// and ignores graphButtonState.
    		LocationSeries = new ISeries[]
    		{
    			new LineSeries<SensorDataPoint>
    			{
    				Values = GetSensorDataPoints<LocationSensor>(sensors, null).ToList(), Fill = null, GeometryFill = null,
    				GeometrySize = 0, GeometryStroke = null, Stroke = new SolidColorPaint(graphBlue, strokeWidth),
    				LineSmoothness = 0
    			}
    		};
    		
    		// A GraphState reaches only the graph whose SensorGraphType it names, and every other
    		// graph gets null, which shows all of its allowed lines. For example, a Gyroscope
    		// state with ButtonB off leaves gyro lines C and D, while orientation still shows B, C
    		// and D.
    		var isOrientationEnabled = graphButtonState?.SensorGraphType == SensorGraphType.Orientation;
    		OrientationSeries = GetChartSeries<AttitudeSensor>(sensors, false, true, true, true, isOrientationEnabled ? graphButtonState : null);
    		var isGyroscopeEnabled = graphButtonState?.SensorGraphType == SensorGraphType.Gyroscope;
    		GyroSeries = GetChartSeries<GyroscopeSensor>(sensors, false, true, true, true, isGyroscopeEnabled ? graphButtonState : null);
    		var isAccelerometerEnabled = graphButtonState?.SensorGraphType == SensorGraphType.Accelerometer;
    		// The flags choose the lines: A to D for the accelerometer, A to C for velocity and
    		// distance, only A for ambient light, and B to D for orientation and gyroscope.
    		AccelerometerSeries = GetChartSeries<AccelerationSensor>(sensors, true, true, true, true, isAccelerometerEnabled ? graphButtonState : null);
    		var isVelocityEnabled = graphButtonState?.SensorGraphType == SensorGraphType.Velocity;
    		VelocitySeries = GetChartSeries<VelocitySensor>(sensors, true, true, true, false, isVelocityEnabled ? graphButtonState : null);
    		var isDistanceEnabled = graphButtonState?.SensorGraphType == SensorGraphType.Distance;
    		DistanceSeries = GetChartSeries<DistanceSensor>(sensors, true, true, true, false, isDistanceEnabled ? graphButtonState : null);

    		var isAmbientLightEnabled = graphButtonState?.SensorGraphType == SensorGraphType.AmbientLight;
    		AmbientLightSeries = GetChartSeries<AmbientLightSensor>(sensors, true, false, false, false, isAmbientLightEnabled ? graphButtonState : null);

    		var isColorEnabled = graphButtonState?.SensorGraphType == SensorGraphType.Color;
    		// The colour graph uses red, green, blue and yellow for lines A to D, but only the
    		// first three are drawn because showLineD is false.
    		var lineColors = new[]
    		{
    			graphRed, graphGreen, graphBlue, graphYellow
    		};
    		ColorSeries = GetChartSeries<Sytavan.Edu.Models.Sensor.ColorSensor>(sensors, true, true, true, false, isColorEnabled ? graphButtonState : null, lineColors);
    	}
	
	/// <summary>
	/// Adds lines A, B, C and D in that order. A line is added when its show flag is true and
	/// either no state was given or that button is enabled. When colors is given, it is read at
	/// index 0 to 3 for each line that is drawn. Otherwise the colours are blue, green, purple and
	/// yellow.
	/// </summary>
	private ISeries[] GetChartSeries<T>(List<ISensorData> sensors, bool showLineA, bool showLineB, bool showLineC, bool showLineD, GraphState graphButtonState = null, SKColor[] colors = null) where T : ISensorData
    	{
    		var series = new List<ISeries>();
    		if (showLineA)
    		{
    			if (graphButtonState == null || graphButtonState.ButtonAEnabled)
    			{
    				var color = colors != null ? colors[0] : graphBlue;
    				// Each line is a bare stroke: no fill, zero-size points and straight segments,
    				// with values taken from the readings of type T for that button.
    				series.Add(new LineSeries<SensorDataPoint>
    				{
    					Values = GetSensorDataPoints<T>(sensors, GraphButtonState.ButtonA).ToList(),
    					Fill = null, GeometryFill = null, GeometrySize = 0, GeometryStroke = null, Stroke = new SolidColorPaint(color, strokeWidth),
    					LineSmoothness = 0
    				});
    			}
    		}
    
    		if (showLineB)
    		{
    			if (graphButtonState == null || graphButtonState.ButtonBEnabled)
    			{
    				var color = colors != null ? colors[1] : graphGreen;
    				series.Add(new LineSeries<SensorDataPoint>
    				{
    					Values = GetSensorDataPoints<T>(sensors, GraphButtonState.ButtonB).ToList(),
    					Fill = null, GeometryFill = null, GeometrySize = 0, GeometryStroke = null, Stroke = new SolidColorPaint(color, strokeWidth),
    					LineSmoothness = 0
    				});
    			}
    		}
    
    		if (showLineC)
    		{
    			if (graphButtonState == null || graphButtonState.ButtonCEnabled)
    			{
    				var color = colors != null ? colors[2] : graphPurple;
    				series.Add(new LineSeries<SensorDataPoint>
    				{
    					Values = GetSensorDataPoints<T>(sensors, GraphButtonState.ButtonC).ToList(),
    					Fill = null, GeometryFill = null, GeometrySize = 0, GeometryStroke = null, Stroke = new SolidColorPaint(color, strokeWidth),
    					LineSmoothness = 0
    				});
    			}
    		}
    
    		if (showLineD)
    		{
    			if (graphButtonState == null || graphButtonState.ButtonDEnabled)
    			{
    				var color = colors != null ? colors[3] : graphYellow;
    				series.Add(new LineSeries<SensorDataPoint>
    				{
    					Values = GetSensorDataPoints<T>(sensors, GraphButtonState.ButtonD).ToList(),
    					Fill = null, GeometryFill = null, GeometrySize = 0, GeometryStroke = null, Stroke = new SolidColorPaint(color, strokeWidth),
    					LineSmoothness = 0
    				});
    			}
    		}
    
    		// When every line is filtered out the result is an empty array rather than null, so
    		// the chart gets no lines.
    		return series.ToArray();
    	}
}
