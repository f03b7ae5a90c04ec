/*
 * Presents a dialog that starts a robot scan as soon as it is built and closes either with a
 * chosen robot or with none. Status events raised by the view model are passed back into it
 * through SetStatus. Each connect button carries a toy name in its Tag, and that name picks the
 * robot from RobotsFound.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Models;
using SyriDex.ViewModels;
using System.Linq;

namespace SyriDex.Dialogs
{
    public sealed partial class ScanForRobotsDialog : ContentDialogBase
    {
        public ScanForRobotsViewModel ViewModel = new ScanForRobotsViewModel();

        /// <summary>
        /// Stays null when the dialog closes through Button_Click or when any guard in
        /// Connect_Click returns early.
        /// </summary>
        public ScanningRobot SelectedRobot;

        public ScanForRobotsDialog() : base(null,true)
        {
            // Setting DataContext before InitializeComponent lets the XAML bindings resolve
            // against this view model.
            DataContext = ViewModel;
            this.InitializeComponent();
            ViewModel.ConnectionStatusHandler += ConnectionStatusHandler;
            ViewModel.ScanForRobots();
        }
        ~ScanForRobotsDialog() // destructor
        {
            ViewModel.ConnectionStatusHandler -= ConnectionStatusHandler;
        }
        
        private void ConnectionStatusHandler(object sender, RobotConnectionStatus e)
        {
            ViewModel.SetStatus(e);
        }

        private void Connect_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button == null) return;

            string? toyName = button.Tag as string;
            if (toyName == null) return;

            // If several robots share a toy name, the first one in the list is chosen.
            var robot = ViewModel.RobotsFound.FirstOrDefault(r=>r.ToyName == toyName);
            if (robot == null) return;

            SelectedRobot = robot;
            // Both closing paths stop scanning before Dismiss.
            ViewModel.StopScanningForRobots();
            Dismiss();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.StopScanningForRobots();
            Dismiss();
        }

        private void Hyperlink_Click(Microsoft.UI.Xaml.Documents.Hyperlink sender, Microsoft.UI.Xaml.Documents.HyperlinkClickEventArgs args)
        {
            // Rescans without closing the dialog.
            ViewModel.RescanForRobots();
        }


    }
}
