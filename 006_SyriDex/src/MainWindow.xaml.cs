using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace SyriDex
{
    /// <summary>
    /// The app's one window. Its content is the root Frame the pages navigate; it tells the app
    /// and its subscribers when it is activated or deactivated.
    /// </summary>
    public sealed partial class MainWindow : Window
    {
        public event EventHandler<AppActivationState> AppActivationHandler;

        public bool IsActive { get; private set; }

        public MainWindow()
        {
            InitializeComponent();
            Activated += MainWindow_Activated;
        }

        private void MainWindow_Activated(object sender, WindowActivatedEventArgs args)
        {
            IsActive = args.WindowActivationState != WindowActivationState.Deactivated;
            App.Current.IsActive = IsActive;
            if (!IsActive)
            {
                App.Current.DeactivatedAt = DateTimeOffset.UtcNow;
            }
            AppActivationHandler?.Invoke(this, IsActive ? AppActivationState.Activated : AppActivationState.Deactivated);
            // Cleared only after the subscribers have seen how long the window was away.
            if (IsActive)
            {
                App.Current.DeactivatedAt = DateTimeOffset.MinValue;
            }
        }
    }
}
