/*
 * Backs a dialog that exports one session's sensor readings to CSV files. The constructor fills
 * localized labels; SetSessionIndex then loads the session's readings into a shared list and shows
 * the color and ambient-light options only if such readings exist. DownloadSensorDataToCsv reads
 * that same list, so it needs the load to have finished first. It writes one file per requested
 * data type into the given folder.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Sensor;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace SyriDex.ViewModels
{
    public class SensorDownloadOptionsViewModel : ObservableObject
    {
        private long _sessionIndex;
        /// <summary>
        /// Null until the repository call in SetSessionIndex completes; DownloadSensorDataToCsv
        /// filters this list for every export.
        /// </summary>
        private List<ISensorData> _sensors;
        private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        private string _cancelButton;
        public string CancelButton
        {
            get { return _cancelButton; }
            set { SetProperty(ref _cancelButton, value); }
        }

        private string _okButton;
        public string OkButton
        {
            get { return _okButton; }
            set { SetProperty(ref _okButton, value); }
        }

        /// <summary>
        /// Starts false and is set to true only when the loaded session contains a color reading.
        /// </summary>
        private bool _showColor;
        public bool ShowColor
        {
            get { return _showColor; }
            set { SetProperty(ref _showColor, value); }
        }

        private bool _showAmbientLight;
        public bool ShowAmbientLight
        {
            get { return _showAmbientLight; }
            set { SetProperty(ref _showAmbientLight, value); }
        }

        private string _accelerometer;
        public string Accelerometer
        {
            get { return _accelerometer; }
            set { SetProperty(ref _accelerometer, value); }
        }

        private string _distance;
        public string Distance
        {
            get { return _distance; }
            set { SetProperty(ref _distance, value); }
        }

        private string _gyroscope;
        public string Gyroscope
        {
            get { return _gyroscope; }
            set { SetProperty(ref _gyroscope, value); }
        }

        private string _location;
        public string Location
        {
            get { return _location; }
            set { SetProperty(ref _location, value); }
        }

        private string _orientation;
        public string Orientation
        {
            get { return _orientation; }
            set { SetProperty(ref _orientation, value); }
        }

        private string _velocity;
        public string Velocity
        {
            get { return _velocity; }
            set { SetProperty(ref _velocity, value); }
        }

        private string _colorSensor;
        public string ColorSensor
        {
            get { return _colorSensor; }
            set { SetProperty(ref _colorSensor, value); }
        }

        private string _ambientLight;
        public string AmbientLight
        {
            get { return _ambientLight; }
            set { SetProperty(ref _ambientLight, value); }
        }

        private string _selectAll;
        public string SelectAll
        {
            get { return _selectAll; }
            set { SetProperty(ref _selectAll, value); }
        }

        /// <summary>
        /// Each label is looked up once in the "Resources" map, and both optional sensor choices
        /// stay hidden until a session is loaded.
        /// </summary>
        public SensorDownloadOptionsViewModel()
        {
            ShowColor = false;
            ShowAmbientLight = false;

            CancelButton = "cancel".GetLocalized("Resources");
            OkButton = "okay".GetLocalized("Resources");
            Accelerometer = "accelerometer".GetLocalized("Resources");
            Distance = "distance".GetLocalized("Resources");
            Gyroscope = "gyro".GetLocalized("Resources");
            Location = "location".GetLocalized("Resources");
            Velocity = "velocity".GetLocalized("Resources");
            Orientation = "orientation".GetLocalized("Resources");
            ColorSensor = "color_sensor".GetLocalized("Resources");
            AmbientLight = "ambient_light".GetLocalized("Resources");
            SelectAll = "selectAll".GetLocalized("Resources");
        }

        /// <summary>
        /// Because this is async void, it returns to the caller at the first await, before _sensors
        /// and the Show flags are set, and the caller cannot await it.
        /// </summary>
        public async void SetSessionIndex(long sessionIndex)
        {
            _sessionIndex = sessionIndex;
            _sensors = await SytavanEduRepository.Instance.SensorData.GetSensorDataForSession(_sessionIndex);

            // GetType equality matches only that exact class, so readings of a derived type do not
            // count.
            ShowColor = _sensors.Any(s => s.GetType() == typeof(Sytavan.Edu.Models.Sensor.ColorSensor));
            ShowAmbientLight = _sensors.Any(s => s.GetType() == typeof(AmbientLightSensor));
        }

        public async Task DownloadSensorDataToCsv(List<RobotSensorDataType> dataTypes, string folderPath)
        {
            // Each entry produces its own file, so a repeated entry writes the same file name
            // again.
            foreach (var dataType in dataTypes)
            {
                var dataList = new List<ISensorData>();
                switch (dataType)
                {
                    case RobotSensorDataType.Acceleration:
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(AccelerationSensor)).OrderBy(s => s.Date));
                        break;
                    case RobotSensorDataType.Color:
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(Sytavan.Edu.Models.Sensor.ColorSensor)).OrderBy(s => s.Date));
                        break;
                    case RobotSensorDataType.Distance:
                        // No distance readings are queried; each location reading is wrapped in a
                        // DistanceSensor, so the distance export has exactly as many rows as the
                        // location export.
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(LocationSensor)).Select(s => new DistanceSensor((LocationSensor)s)).OrderBy(s => s.Date));
                        break;
                    case RobotSensorDataType.Gyroscope:
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(GyroscopeSensor)).OrderBy(s => s.Date));
                        break;
                    case RobotSensorDataType.Location:
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(LocationSensor)).OrderBy(s => s.Date));
                        break;
                    case RobotSensorDataType.Orientation:
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(AttitudeSensor)).OrderBy(s => s.Date));
                        break;
                    case RobotSensorDataType.Velocity:
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(VelocitySensor)).OrderBy(s => s.Date));
                        break;
                    case RobotSensorDataType.AmbientLight:
                        dataList.AddRange(_sensors.Where(s => s.GetType() == typeof(AmbientLightSensor)).OrderBy(s => s.Date));
                        break;
                }

                // A type with no readings, or one not handled by the switch, leaves the list empty
                // and no file is written.
                if(dataList.Count() > 0)
                {
                    var first = dataList.First();
                    // The list is sorted by date, so the name uses the earliest reading's local
                    // time; the month abbreviation follows the current culture.
                    var date = first.Date.ToLocalTime().ToString("MMMdd-yyyy-@-HH-mm", CultureInfo.CurrentCulture);
                    var fileName = $"Sytavan-{date}-{first.GetSensorDescription(true)}.csv";
                    var csvData = new StringBuilder();
                    first.CsvHeader(csvData);
                    // Zero acts as "not yet set": the first reading's ticks become the baseline,
                    // so its own row shows 0.00.
                    var firstTime = 0L;
                    foreach (var data in dataList)
                    {
                        if (firstTime == 0)
                        {
                            firstTime = data.Date.Ticks;
                        }
                        var lengthSpan = new TimeSpan(data.Date.Ticks - firstTime);
                        // Seconds since the first reading, rounded to two decimals with the
                        // invariant culture so the separator is always a period; for example 2.5
                        // seconds becomes "2.50" and 1.234 becomes "1.23".
                        var dataTime = string.Format(CultureInfo.InvariantCulture, "{0:F2}", lengthSpan.TotalSeconds);

                        // The line break goes before each row, so rows follow the header and the
                        // file ends without a trailing newline.
                        csvData.AppendLine().Append($"{dataTime},").Append(data.ToCsv());
                    }

                    // A failed write is logged and the loop moves on to the next data type, so one
                    // error does not stop the other exports.
                    try
                    {
                        // The folder and name are joined with a backslash, and WriteAllTextAsync
                        // replaces any existing file of that name.
                        await File.WriteAllTextAsync($"{folderPath}\\{fileName}", csvData.ToString());
                    }
                    catch(Exception ex)
                    {
                        Logger.Instance.Error(ex, "Error saving sensor file");
                    }
                }
            }
        }
    }
}
