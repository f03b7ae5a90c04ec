/*
 * Hosts the Drive and Aim buttons and routes their clicks to the shared drive communications
 * helper. When a robot is connected, a click first ends any running program and then is forwarded.
 * Otherwise a connect-robot dialog is shown, and the click is forwarded only if that dialog
 * reports a connection. Enable-state handlers swap each button's icon in the view model.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.ViewModels;
using SyriDex.ViewModels.Header;
using WinRT;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace SyriDex.Controls
{
    public sealed partial class DriveAndAimControl : UserControl
    {
        /// <summary>
        /// Per-control view model holding the icon URLs that the IsEnabledChanged handlers rewrite.
        /// </summary>
        private DriveAndAimViewModel ViewModel = new DriveAndAimViewModel();

        /// <summary>
        /// Backed by ShowAimProperty, so it can be set through XAML or binding.
        /// </summary>
        public bool ShowAim
        {
            get { return (bool)GetValue(ShowAimProperty); }
            set { SetValue(ShowAimProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ShowAim.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ShowAimProperty =
            DependencyProperty.Register("ShowAim", typeof(bool), typeof(DriveAndAimControl), null);

        public DriveAndAimControl()
        {
            this.InitializeComponent();
        }

        private async void Drive_Click(object sender, RoutedEventArgs e)
        {
            // Both click handlers follow the same flow and differ only in how they end a running
            // program and which helper method receives the click.
            if (LorveRix.Manager.RobotManager.Instance.IsRobotConnected)
            {
                if (LorveRix.Manager.RobotManager.Instance.IsProgramRunning)
                {
                    LorveRix.Manager.RobotManager.Instance.StopProgram();
                }
                Helpers.DriveCommunications.Instance.DriveClicked(e);
            }
            else
            {
                // The dialog opens with FAILED as its starting status; any result other than
                // CONNECTED drops the click.
                if (await Helpers.RobotConnectionHelper.ShowConnectRobot(XamlRoot, Sytavan.Edu.Models.RobotConnectionStatus.FAILED) == Sytavan.Edu.Models.RobotConnectionStatus.CONNECTED)
                {
                    Helpers.DriveCommunications.Instance.DriveClicked(e);
                }
            }
        }

        private async void Aim_Click(object sender, RoutedEventArgs e)
        {
            if (LorveRix.Manager.RobotManager.Instance.IsRobotConnected)
            {
                if (LorveRix.Manager.RobotManager.Instance.IsProgramRunning)
                {
                    // Stops the running program through the editor's start/stop toggle, passing no
                    // tap arguments, rather than calling StopProgram directly as Drive_Click does.
                    Editors.EditorsCommunication.Instance.StartStop_Tapped(null);
                }
                Helpers.DriveCommunications.Instance.AimClicked(e);
            }
            else
            {
                if (await Helpers.RobotConnectionHelper.ShowConnectRobot(XamlRoot, Sytavan.Edu.Models.RobotConnectionStatus.FAILED) == Sytavan.Edu.Models.RobotConnectionStatus.CONNECTED)
                {
                    Helpers.DriveCommunications.Instance.AimClicked(e);
                }
            }
        }

        private void Aim_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A true new value selects the normal icon, and false selects the disabled one.
            ViewModel.AimImageUrl = (bool)e.NewValue ? "ms-appx:///Images/ic_aim.svg" : "ms-appx:///Images/ic_aim_disabled.svg";
        }

        private void Drive_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ViewModel.DriveImageUrl = (bool)e.NewValue ? "ms-appx:///Images/ic_drive.svg" : "ms-appx:///Images/ic_drive_disabled.svg";
        }
    }
}
