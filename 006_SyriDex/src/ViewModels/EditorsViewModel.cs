/*
 * Backs the program editor view: it holds bindable flags and text for the UI, saves programs sent
 * by the web editor, syncs them for a signed-in account, and records robot sensor readings while a
 * program runs. SaveProgram turns the editor's JSON into an EduProgramFile, stores it through the
 * data service on the dispatcher, then calls SyncProgramChanges. Those two methods share
 * _isActivelySyncing and _unsyncedProgramJson, so a save that arrives during a sync is held and
 * may be replayed once the sync ends. StartCapturingSensorData subscribes to the toy's
 * SensorDataReceived and opens a clock-based session; each batch of readings becomes typed records
 * that are bulk-inserted on a background task. StopCapturingSensorData unsubscribes and trims
 * stored sessions, and Shutdown runs a final sync before stopping capture.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using Microsoft.UI.Dispatching;
using Newtonsoft.Json;
using LorveRix.Manager;
using LorveRix.Robot;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Extensions;
using Sytavan.Edu.Models.Sensor;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Sql;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using LorveRix.Extensions;
using SyriDex.Editors;
using SyriDex.Models;
using SyriDex.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;

namespace SyriDex.ViewModels
{
    public class EditorsViewModel : ObservableObject
    {
        /// <summary>
        /// Number of sensor sessions kept per program; older sessions are removed through
        /// RemoveOldSessionsForProgram both when capture starts and when it stops.
        /// </summary>
        private const int MAX_SESSIONS_STORED = 5;

        /// <summary>
        /// Last location record of the current session. Each new locator reading adds its movement
        /// to this record's running totals. It is reset to null at session start, so the first
        /// reading of a session has all totals at zero.
        /// </summary>
        private LocationSensor                  _previousLocation;
        /// <summary>
        /// Session key set from DateTimeOffset.Now.Ticks when capture starts and stamped on every
        /// record. Zero means no capture is active, and StopCapturingSensorData only unsubscribes
        /// when it is above zero.
        /// </summary>
        private long                            _currentSensorSessionIndex;
        /// <summary>
        /// Program id captured at session start and written into every record; readings are dropped
        /// while it is null or empty.
        /// </summary>
        private string                          _currentLoadedProgramIdentifier;

        public EditorProgram                    EditorProgram { get; set; }
        public bool                             IsProgramRunning => RobotManager.Instance.IsProgramRunning;
        public EditorWebInterface               EditorWebInterface { get; set; }

        /// <summary>
        /// Taken from the thread that constructs the view model; saves, syncs and ShouldShowGraph
        /// changes are queued back onto that thread.
        /// </summary>
        private DispatcherQueue                 _dispatcher = DispatcherQueue.GetForCurrentThread();
        private IDataService                    _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));

        /// <summary>
        /// True while a sync is in progress. While it is set, SaveProgram only stores the incoming
        /// JSON and does not save.
        /// </summary>
        bool _isActivelySyncing;
        /// <summary>
        /// Latest editor JSON not yet synced. A non-empty value lets a normal sync run, and
        /// whatever is left after a sync is passed back through SaveProgram.
        /// </summary>
        string _unsyncedProgramJson;
        bool _isProgramLoading;
        public bool IsProgramLoading
        {
            get { return _isProgramLoading; }
            set { SetProperty(ref _isProgramLoading, value); }
        }

        bool _shouldShowHelp;
        public bool ShouldShowHelp
        {
            get { return _shouldShowHelp; }
            set { SetProperty(ref _shouldShowHelp, value); }
        }

        bool _shouldShowDriveControl;
        public bool ShouldShowDriveControl
        {
            get { return _shouldShowDriveControl; }
            set { SetProperty(ref _shouldShowDriveControl, value); }
        }

        bool _isHelpLoading;
        public bool IsHelpLoading
        {
            get { return _isHelpLoading; }
            set { SetProperty(ref _isHelpLoading, value); }
        }

        string _progressPleaseWait;
        public string ProgressPleaseWait
        {
            get { return _progressPleaseWait; }
            set { SetProperty(ref _progressPleaseWait, value); }
        }

        string _flyoutMessage;
        public string FlyoutMessage
        {
            get { return _flyoutMessage; }
            set { SetProperty(ref _flyoutMessage, value); }
        }

        public string FlyoutImage
        {
            get { return _flyoutImage; }
            set { SetProperty(ref _flyoutImage, value); }
        }

        bool _shouldShowGraph;
        public bool ShouldShowGraph
        {
            get { return _shouldShowGraph; }
            set { SetProperty(ref _shouldShowGraph, value); }
        }

        bool _shouldShowSoftwareButtons;
        public bool ShouldShowSoftwareButtons
        {
            get { return _shouldShowSoftwareButtons; }
            set { SetProperty(ref _shouldShowSoftwareButtons, value); }
        }

        bool _shouldShowSoftwareButton1;
        public bool ShouldShowSoftwareButton1
        {
            get { return _shouldShowSoftwareButton1; }
            set { SetProperty(ref _shouldShowSoftwareButton1, value); }
        }

        bool _shouldShowSoftwareButton2;
        public bool ShouldShowSoftwareButton2
        {
            get { return _shouldShowSoftwareButton2; }
            set { SetProperty(ref _shouldShowSoftwareButton2, value); }
        }

        bool _shouldShowSoftwareButton3;
        public bool ShouldShowSoftwareButton3
        {
            get { return _shouldShowSoftwareButton3; }
            set { SetProperty(ref _shouldShowSoftwareButton3, value); }
        }

        string _softwareButton1Text;
        public string SoftwareButton1Text
        {
            get { return _softwareButton1Text; }
            set { SetProperty(ref _softwareButton1Text, value); }
        }

        string _softwareButton2Text;
        public string SoftwareButton2Text
        {
            get { return _softwareButton2Text; }
            set { SetProperty(ref _softwareButton2Text, value); }
        }

        string _softwareButton3Text;
        public string SoftwareButton3Text
        {
            get { return _softwareButton3Text; }
            set { SetProperty(ref _softwareButton3Text, value); }
        }

        bool _showError;
        public bool ShowError
        {
            get { return _showError; }
            set { SetProperty(ref _showError, value); }
        }

        string _showErrorMessage;
        public string ShowErrorMessage
        {
            get { return _showErrorMessage; }
            set { SetProperty(ref _showErrorMessage, value); }
        }

        string _okText;
        public string OkText
        {
            get { return _okText; }
            set { SetProperty(ref _okText, value); }
        }

        /// <summary>
        /// Image path the flyout shows until FlyoutImage is assigned.
        /// </summary>
        string _flyoutImage = "../Images/view_button_icon_block.png";

        public bool IsRobotConnected => RobotManager.Instance.IsRobotConnected;

        /// <summary>
        /// Loads the localized wait and OK strings. IsProgramLoading starts as true, so the view
        /// shows loading until other code clears it.
        /// </summary>
        public EditorsViewModel()
        {
            ProgressPleaseWait = "progress_please_wait".GetLocalized();
            OkText = "okay".GetLocalized();
            this.IsProgramLoading = true;
        }

        /// <summary>
        /// Exceptions are caught and returned as Success false with the exception message, never
        /// thrown. While a sync is running, only the JSON is recorded, and the result is Success
        /// true with no saved program and all flags false.
        /// </summary>
        public async Task<EditorSaveResponse> SaveProgram(string programFileJson)
        {
            bool success = true;
            string errorMessage = "";

            bool isNew = false;
            bool isFromOtherSource = false;
            bool addedToActivity = false;

            EduProgram savedProgram = null;

            try
            {
                // Recorded before the sync check so a save that arrives mid-sync is not lost.
                // SyncProgramChanges clears this value when it starts and reads it again when it
                // finishes.
                _unsyncedProgramJson = programFileJson;

                if (!_isActivelySyncing)
                {
                    // Any program type other than USER_PROGRAM counts as coming from another
                    // source, and the data service receives this flag with the file.
                    isFromOtherSource = EditorProgram.ProgramType != EditorProgramType.USER_PROGRAM;
                    // The editor sends the program as it received it, in EditorProgramFile's names.
                    var programFile = new EduProgramFile();
                    JsonConvert.PopulateObject(programFileJson, new EditorProgramFile(programFile));

                    // The update runs on the dispatcher thread. Awaiting EnqueueAsync gives back
                    // the inner task's UpdateProgramResponse.
                    UpdateProgramResponse response = await _dispatcher.EnqueueAsync(async () =>
                    {
                        return await _dataService.UpdateProgramFileAsync(programFile, isFromOtherSource);
                    });

                    savedProgram = response.SavedProgram;
                    isNew = response.IsNew;
                    addedToActivity = response.AddedToActivity;

                    // The editor's file is replaced with the stored one and the type becomes
                    // USER_PROGRAM. A later save of the same program then passes isFromOtherSource
                    // as false.
                    if (savedProgram != null)
                    {
                        EditorProgram.ProgramFile = new EditorProgramFile(savedProgram?.ProgramFile);
                        EditorProgram.ProgramType = EditorProgramType.USER_PROGRAM;
                    }

                    // A sync started here can call SaveProgram again if newer JSON arrived during
                    // the sync, so these two methods can nest.
                    await SyncProgramChanges();
                }
            }
            catch (Exception e)
            {
                success = false;
                errorMessage = e.Message;
                Logger.Instance.Error(e);
            }

            return new EditorSaveResponse()
            {
                Success = success,
                IsNew = isNew,
                IsFromOtherSource = isFromOtherSource,
                AddedToActivity= addedToActivity,
                SavedProgram = savedProgram,
                ErrorMessage = errorMessage
            };
        }

        /// <summary>
        /// With syncOnShutdown true, the final sync runs even when no JSON is pending and skips
        /// reading back the id. StopCapturingSensorData is async void, so Shutdown returns without
        /// waiting for it to finish.
        /// </summary>
        public async Task Shutdown()
        {
            await SyncProgramChanges(true).ConfigureAwait(false);
            StopCapturingSensorData();
        }

        /// <summary>
        /// Does nothing unless an account is authenticated and no sync is running. A normal call
        /// also needs pending JSON, while a shutdown call always proceeds. Exceptions are logged
        /// and not rethrown.
        /// </summary>
        public async Task SyncProgramChanges(bool syncOnShutdown = false)
        {
            try
            {
                if (AccountManager.Instance.IsAuthenticated && !_isActivelySyncing)
                {
                    if (syncOnShutdown || !string.IsNullOrEmpty(_unsyncedProgramJson))
                    {
                        if (!syncOnShutdown)
                        {
                            // Clearing this first means the only JSON left afterward is what
                            // SaveProgram recorded during the sync, and that is what gets
                            // replayed.
                            _unsyncedProgramJson = string.Empty;
                        }
                        // This flag is cleared again on the normal path and after an exception.
                        // After a shutdown sync it stays set, so later saves are just queued.
                        _isActivelySyncing = true;

                        IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));

                        // When SyncProgramChangesAsync returns false, the failure is only logged
                        // with the program's identifier; the id read-back below still runs.
                        if (!await _dispatcher.EnqueueAsync(async () =>
                        {
                            return await _dataService.SyncProgramChangesAsync(true);
                        }))
                        {
                            Logger.Instance.Error("EditorsViewModel.SyncProgramChanges DataService failed cwistid: " + EditorProgram.ProgramFile.Identifier);
                        }

                        if (!syncOnShutdown)
                        {
                            // Syncing can give the program a new cloud id. Reading it back by its
                            // local row lets the loaded editor file follow that new id.
                            var newProgram = await SytavanEduRepository.Instance.Programs.GetAsync(EditorProgram.ProgramFile.LocalDatabaseId);

                            // Cleared before the replay below because SaveProgram only saves while
                            // this flag is false.
                            _isActivelySyncing = false;

                            // If the stored row now has a cloud id different from the editor
                            // file's identifier, the new id is written both here and into the
                            // loaded web editor. In that branch, pending JSON is not replayed;
                            // otherwise it is saved again.
                            if (newProgram != null && newProgram.CwistId != EditorProgram.ProgramFile.Identifier)
                            {
                                EditorProgram.ProgramFile.Identifier = newProgram.CwistId;
                                await EditorWebInterface.ModifyFieldFromLoadedProgram("identifier", newProgram.CwistId);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(_unsyncedProgramJson))
                                {
                                    await SaveProgram(_unsyncedProgramJson);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "EditorsViewModel.SyncProgramChanges error");
                // A failed shutdown sync leaves the flag as it was; a failed normal sync clears it
                // so later saves can sync again.
                if (!syncOnShutdown)
                {
                    _isActivelySyncing = false;
                }
            }
        }

        /// <summary>
        /// Being async void, it cannot be awaited. It hides the graph on the dispatcher, then
        /// starts a new session. The handler is attached and old sessions trimmed only when a
        /// program file is loaded, and the subscription also needs GetToy to return a toy.
        /// </summary>
        public async void StartCapturingSensorData()
        {
            await _dispatcher.EnqueueAsync(() =>
            {
                this.ShouldShowGraph = false;
            });

            // Each start gets a new index from the current clock ticks, which keeps sessions apart
            // in storage.
            _currentSensorSessionIndex = DateTimeOffset.Now.Ticks;
            _previousLocation = null;
            _currentLoadedProgramIdentifier = null;

            if (this.EditorProgram?.ProgramFile != null)
            {
                _currentLoadedProgramIdentifier = this.EditorProgram.ProgramFile.Identifier;

                if (RobotManager.Instance.GetToy() != null)
                {
                    RobotManager.Instance.GetToy().SensorDataReceived += EditorsViewModel_SensorDataReceived;
                }

                // Trimming runs in the background, and HandleContinue deals with any failure, so
                // capture starts without waiting for it.
                _ = Task.Run(async () => {
                    await SytavanEduRepository.Instance.SensorData.RemoveOldSessionsForProgram(_currentLoadedProgramIdentifier, MAX_SESSIONS_STORED).ConfigureAwait(false);
                }).ContinueWith(t =>
                {
                    t.HandleContinue("EditorsViewModel.StartCapturingSensorData error", true);
                });
            }
        }

        public async void StopCapturingSensorData()
        {
            await _dispatcher.EnqueueAsync(() =>
            {
                this.ShouldShowGraph = false;
            });

            // Unsubscribes only when a session was started and a toy is present. The index is then
            // reset to zero, so a second stop does not unsubscribe again.
            if (_currentSensorSessionIndex > 0 && RobotManager.Instance.GetToy() != null)
            {
                RobotManager.Instance.GetToy().SensorDataReceived -= EditorsViewModel_SensorDataReceived;
            }

            _currentSensorSessionIndex = 0;

            if (!string.IsNullOrEmpty(_currentLoadedProgramIdentifier))
            {
                // Copied to a local so the background task keeps the id after the field is cleared
                // below.
                var programId = _currentLoadedProgramIdentifier;

                _ = Task.Run(async () => {
                    await SytavanEduRepository.Instance.SensorData.RemoveOldSessionsForProgram(programId, MAX_SESSIONS_STORED).ConfigureAwait(false);
                }).ContinueWith(t =>
                {
                    t.HandleContinue("EditorsViewModel.StopCapturingSensorData error", true);
                });

                _currentLoadedProgramIdentifier = null;
            }
        }

        /// <summary>
        /// Readings that arrive while RobotManager reports no program running are ignored.
        /// </summary>
        private void EditorsViewModel_SensorDataReceived(object sender, IEnumerable<SensorDataArgs> sensorDataArgs)
        {
            if (!RobotManager.Instance.IsProgramRunning) {
                return;
            }

            this.SensorDataHandler(sensorDataArgs);
        }

        /// <summary>
        /// Turns a batch into typed records that share the session index, one timestamp and the
        /// program id. Reading types not listed below are skipped. A non-empty result is inserted
        /// on a background task.
        /// </summary>
        private void SensorDataHandler(IEnumerable<SensorDataArgs> sensorData)
        {
            if (sensorData?.Count() == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(_currentLoadedProgramIdentifier))
            {
                return;
            }

            // One timestamp per batch, so every record from the same event gets the same Date.
            DateTimeOffset readingTime = DateTimeOffset.Now;
            List<ISensorData> rawSensorDataList = new List<ISensorData>();

            foreach (var currentReading in sensorData)
            {
                ISensorData sensorRecord = null;

                if (currentReading is SensorDataLocatorArgs locatorArgs)
                {
                    float totalDistance = 0f;
                    float totalDistanceX = 0f;
                    float totalDistanceY = 0f;
                    // Per-axis totals add absolute steps, and TotalDistance adds the straight-line
                    // step. Example: previous (0,0) with zero totals, new (3,4) gives X 3, Y 4,
                    // total 5. A following (3,0) gives X 3, Y 8, total 9.
                    if (_previousLocation != null)
                    {
                        totalDistanceX = (float)(_previousLocation.TotalDistanceX + Math.Abs(locatorArgs.X - _previousLocation.X));
                        totalDistanceY = (float)(_previousLocation.TotalDistanceY + Math.Abs(locatorArgs.Y - _previousLocation.Y));
                        var xDist = (double)(locatorArgs.X - _previousLocation.X);
                        var yDist = (double)(locatorArgs.Y - _previousLocation.Y);
                        var travelDist = Math.Sqrt(xDist * xDist + yDist * yDist);

                        totalDistance = (float)(_previousLocation.TotalDistance + travelDist);
                    }

                    sensorRecord = new LocationSensor()
                    {
                        SessionIndex = this._currentSensorSessionIndex,
                        Date = readingTime,
                        ProgramId = this._currentLoadedProgramIdentifier,
                        X = locatorArgs.X,
                        Y = locatorArgs.Y,

                        TotalDistanceX = (double)totalDistanceX,
                        TotalDistanceY = (double)totalDistanceY,
                        TotalDistance = (double)totalDistance,
                    };
                    // Kept so the next locator reading, in this batch or a later one, continues
                    // from this point.
                    _previousLocation = (LocationSensor)sensorRecord;
                }
                else if (currentReading is SensorDataVelocityArgs velocityArgs)
                {
                    sensorRecord = new VelocitySensor()
                    {
                        SessionIndex = this._currentSensorSessionIndex,
                        Date = readingTime,
                        ProgramId = this._currentLoadedProgramIdentifier,
                        Magnitude = velocityArgs.Magnitude,
                        X = velocityArgs.X,
                        Y = velocityArgs.Y,
                    };
                }
                else if (currentReading is SensorDataAttitudeArgs attitudeArgs)
                {
                    sensorRecord = new AttitudeSensor()
                    {
                        SessionIndex = this._currentSensorSessionIndex,
                        Date = readingTime,
                        ProgramId = this._currentLoadedProgramIdentifier,
                        Pitch = attitudeArgs.Pitch,
                        Roll = attitudeArgs.Roll,
                        Yaw = attitudeArgs.Yaw,
                    };
                }
                else if (currentReading is SensorDataAccelerationArgs accelerationArgs)
                {
                    // The Y sign is flipped for every toy except SytavanEduBoltPlus. For example,
                    // a reading of 0.5 is stored as -0.5 on other toys.
                    float yAxis = RobotManager.Instance.GetToy() is SytavanEduBoltPlus ? accelerationArgs.Y : (accelerationArgs.Y * -1);
                    sensorRecord = new AccelerationSensor()
                    {
                        SessionIndex = this._currentSensorSessionIndex,
                        Date = readingTime,
                        ProgramId = this._currentLoadedProgramIdentifier,
                        Magnitude = accelerationArgs.Magnitude,
                        X = accelerationArgs.X,
                        Y = yAxis,
                        Z = accelerationArgs.Z,
                    };
                }
                else if (currentReading is SensorDataGyroscopeArgs gyroscopeArgs)
                {
                    sensorRecord = new GyroscopeSensor()
                    {
                        SessionIndex = this._currentSensorSessionIndex,
                        Date = readingTime,
                        ProgramId = this._currentLoadedProgramIdentifier,
                        Magnitude = gyroscopeArgs.Magnitude,
                        X = gyroscopeArgs.X,
                        Y = gyroscopeArgs.Y,
                        Z = gyroscopeArgs.Z,
                    };
                }
                else if (currentReading is SensorDataAmbientLightArgs ambientLightArgs)
                {
                    sensorRecord = new AmbientLightSensor()
                    {
                        SessionIndex = this._currentSensorSessionIndex,
                        Date = readingTime,
                        ProgramId = this._currentLoadedProgramIdentifier,
                        AmbientLight = ambientLightArgs.AmbientLight,
                    };
                }
                else if (currentReading is SensorDataColorDetectionArgs colorDetectionArgs)
                {
                    sensorRecord = new ColorSensor()
                    {
                        SessionIndex = this._currentSensorSessionIndex,
                        Date = readingTime,
                        ProgramId = this._currentLoadedProgramIdentifier,
                        Red = colorDetectionArgs.Red,
                        Blue = colorDetectionArgs.Blue,
                        Green = colorDetectionArgs.Green,
                        Confidence = colorDetectionArgs.Confidence,
                        Index = colorDetectionArgs.Index,
                        IsValid = colorDetectionArgs.IsValid,
                    };
                }

                // Null only when the reading matched none of the types above.
                if (sensorRecord != null)
                {
                    rawSensorDataList.Add(sensorRecord);
                }
            }

            if (rawSensorDataList.Count > 0)
            {
                // The insert runs off the sensor event's thread, and this method does not use the
                // list again after handing it over.
                _ = Task.Run(() => this.UpdateSenorDataAsync(rawSensorDataList));
            }
        }

        /// <summary>
        /// Exceptions are logged and swallowed, so a failed write ends quietly inside the
        /// fire-and-forget task that calls this.
        /// </summary>
        private async Task UpdateSenorDataAsync(List<ISensorData> rawSensorDataList)
        {
            try
            {
                await SytavanEduRepository.Instance.SensorData.BulkInsert(rawSensorDataList);
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "EditorsViewModel.UpdateSenorDataAsync error");
            }
        }
    }
}
