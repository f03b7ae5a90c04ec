/*
 * Drives a firmware update dialog with fixed localized texts, a progress string that starts at
 * "0.00%", an error text and visibility flags, and a hint line that a System.Timers.Timer replaces
 * every 8 seconds. The timer fires on a thread-pool thread, so its handler moves the change onto
 * the dispatcher queue captured in the constructor. That means the constructor must run on the UI
 * thread. Shutdown detaches the handler and stops the timer; until then, hints keep changing.
 */
using System.Collections.Generic;
using System.Timers;
using Timer = System.Timers.Timer;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using LorveRix.Manager;
using LorveRix.Robot;

namespace SyriDex.ViewModels
{
    public class FirmwareUpdateDialogViewModel : ObservableObject
    {
        #region Constants

        /// <summary>
        /// This value is in milliseconds because it is assigned to Timer.Interval, so 8000 is 8
        /// seconds.
        /// </summary>
        private const int MESSAGE_INTERVAL = 8000;

        #endregion

        #region Private Members

        private readonly DispatcherQueue _dispatcherQueue;
        
        private readonly System.Random _random;
        
        private readonly Timer _firmwareUpdateHintTimer;
        /// <summary>
        /// Starts at 0 to match the hint shown first, so the first tick always moves to a different
        /// hint.
        /// </summary>
        private int _firmwareUpdateHintIndex;
        private readonly List<string> _firmwareUpdateHints;

        private string _messageText;
        private string _didYouKnow;
        private string _firmwareUpdateHintsText;
        private string _boltPlusMessageText;
        private string _errorText;
        private string _progressValue;
        
        private bool _showMessage;
        private bool _showError;
        private bool _showBoltPlusMessage;

        #endregion

        #region Public Members

        public string MessageText
        {
            get => _messageText;
            set => SetProperty(ref _messageText, value);
        }

        public string DidYouKnow
        {
            get => _didYouKnow;
            set => SetProperty(ref _didYouKnow, value);
        }

        public string FirmwareUpdateHintsText
        {
            get => _firmwareUpdateHintsText;
            set => SetProperty(ref _firmwareUpdateHintsText, value);
        }
        
        public string BoltPlusMessageText
        {
            get => _boltPlusMessageText;
            set => SetProperty(ref _boltPlusMessageText, value);
        }
        
        public string ErrorText
        {
            get => _errorText;
            set => SetProperty(ref _errorText, value);
        }

        public string ProgressValue
        {
            get => _progressValue;
            set => SetProperty(ref _progressValue, value);
        }

        public bool ShowMessage
        {
            get => _showMessage;
            set => SetProperty(ref _showMessage, value);
        }
        
        public bool ShowError
        {
            get => _showError;
            set => SetProperty(ref _showError, value);
        }
        
        public bool ShowBoltPlusMessage
        {
            get => _showBoltPlusMessage;
            set => SetProperty(ref _showBoltPlusMessage, value);
        }

        #endregion

        #region Constructor

        public FirmwareUpdateDialogViewModel()
        {
            _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
            
            _random = new System.Random();
            
            _firmwareUpdateHints = new List<string>();
            
            // Set through the field, so no change notification is raised. Nothing is bound yet
            // while the constructor runs.
            _showMessage = true;
            
            // AutoReset is left at its default of true, so the timer keeps firing every interval
            // until it is stopped.
            _firmwareUpdateHintTimer = new Timer();
            _firmwareUpdateHintTimer.Interval = MESSAGE_INTERVAL;
            _firmwareUpdateHintTimer.Elapsed += FirmwareUpdateHintTimer_Elapsed;
            
            _firmwareUpdateHints.Add("firmware_update_hints_0".GetLocalized());
            _firmwareUpdateHints.Add("firmware_update_hints_1".GetLocalized());
            _firmwareUpdateHints.Add("firmware_update_hints_2".GetLocalized());
            _firmwareUpdateHints.Add("firmware_update_hints_3".GetLocalized());
            _firmwareUpdateHints.Add("firmware_update_hints_4".GetLocalized());
            _firmwareUpdateHints.Add("firmware_update_hints_5".GetLocalized());
            
            MessageText = "firmware_update".GetLocalized();
            DidYouKnow = "did_you_know".GetLocalized();
            FirmwareUpdateHintsText = _firmwareUpdateHints[0];
            ErrorText ="failed_consecutive_firmware_updates".GetLocalized();
            BoltPlusMessageText = "update_firmware_bolt_plus_message".GetLocalized();

            var toy = RobotManager.Instance.GetToy();
            // The extra message is only turned on for the BOLT+ toy type; with no connected toy it
            // stays hidden.
            if (toy?.GetSdkToy()?.ToyType == Sytavan.SDK.Robot.Convenience.UWP.Toys.ToyTypes.SytavanBoltPlus)
            {
                ShowBoltPlusMessage = true;
            }
            
            ProgressValue = "0.00%";
            // The timer is started only after every text is set, so the first tick replaces a hint
            // that is already on screen.
            _firmwareUpdateHintTimer.Start();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The handler is detached before the timer is stopped. The timer is not disposed here.
        /// </summary>
        public void Shutdown()
        {
            _firmwareUpdateHintTimer.Elapsed -= FirmwareUpdateHintTimer_Elapsed;
            _firmwareUpdateHintTimer.Stop();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The handler is async void because it is an event handler. It waits until the queued
        /// lambda has run on the UI thread.
        /// </summary>
        private async void FirmwareUpdateHintTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            await _dispatcherQueue.EnqueueAsync(() =>
            {
                var previousFirmwareHintIndex = _firmwareUpdateHintIndex;
                
                // Keeps rerolling until the index changes, so the same hint never shows twice in a
                // row; a single hint just stays.
                while (_firmwareUpdateHints.Count > 1 && previousFirmwareHintIndex == _firmwareUpdateHintIndex)
                {
                    // The upper bound of Random.Next is exclusive, so with 6 hints the result
                    // falls between 0 and 5.
                    _firmwareUpdateHintIndex = _random.Next(0, _firmwareUpdateHints.Count);
                }
                
                FirmwareUpdateHintsText = _firmwareUpdateHints[_firmwareUpdateHintIndex];
            });
        }

        #endregion
    }
}
