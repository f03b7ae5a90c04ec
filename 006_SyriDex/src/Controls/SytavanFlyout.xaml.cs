/*
 * Shows a flyout attached to flyoutBase and hides it after a fixed interval. Show first dismisses
 * any flyout still on screen, then builds a fresh timer. It shows the flyout and starts the timer
 * on the UI dispatcher. When the timer elapses, DismissFlyout tears the timer down and queues the
 * hide back onto the UI thread.
 */
using System.Timers;
using Timer = System.Timers.Timer;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media.Imaging;

namespace SyriDex.Controls
{
    public sealed partial class SytavanFlyout
    {
        /// <summary>
        /// In milliseconds, as Timer.Interval expects, so 2000 keeps the flyout up for two seconds.
        /// </summary>
        private const double SHOW_FLYOUT_INTERVAL = 2000;

        // Hides the flyout once the display interval has elapsed
        private Timer _showFlyoutTimer;

        //Image source shown in the flyout
        public string FlyoutImage
        {
            get { return (string)GetValue(FlyoutImageProperty); }
            set { SetValue(FlyoutImageProperty, value); }
        }
        public static readonly DependencyProperty FlyoutImageProperty =
            DependencyProperty.Register("FlyoutImage", typeof(string), typeof(SytavanFlyout), null);

        //Text shown in the flyout
        public string FlyoutMessage
        {
            get { return (string)GetValue(FlyoutMessageProperty); }
            set { SetValue(FlyoutMessageProperty, value); }
        }
        public static readonly DependencyProperty FlyoutMessageProperty =
            DependencyProperty.Register("FlyoutMessage", typeof(string), typeof(SytavanFlyout), null);

        public SytavanFlyout()
        {
            InitializeComponent();
        }

        public void Show()
        {
            if (_showFlyoutTimer != null)
            {
                // if the flyout is already displayed we have to hide the current and re-display it.
                DismissFlyout();
            }

            // The timer must exist before the queued lambda runs, since that lambda starts it.
            StartTimer();

            DispatcherQueue.EnqueueAsync(() =>
            {
                FlyoutBase.ShowAttachedFlyout(flyoutBase);
                // Starting only after the flyout is shown makes the two seconds count from
                // display.
                _showFlyoutTimer.Start();
            });
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        private void FlyoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DismissFlyout();
        }

        private void StartTimer()
        {
            _showFlyoutTimer = new Timer
            {
                Interval = SHOW_FLYOUT_INTERVAL
            };
            _showFlyoutTimer.Elapsed += FlyoutTimer_Elapsed;
        }

        private void DismissFlyout()
        {
            if (_showFlyoutTimer != null)
            {
                _showFlyoutTimer.Stop();
                // Unsubscribing and nulling keep a replaced timer from hiding a newer flyout.
                _showFlyoutTimer.Elapsed -= FlyoutTimer_Elapsed;
                _showFlyoutTimer = null;
            }
            // Queued because this may run on the timer's thread.
            DispatcherQueue.EnqueueAsync(() =>
            {
                FlyoutBase.GetAttachedFlyout(this.flyoutBase).Hide();
            });

        }
    }
}
