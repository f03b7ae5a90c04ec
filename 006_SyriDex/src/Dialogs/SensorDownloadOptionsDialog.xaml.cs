/*
 * Lets the user tick sensor data kinds for one session, pick a folder, and write the chosen kinds
 * out as CSV files through the view model. The constructor hands the session index to the view
 * model before any export can run. A select-all box drives the eight individual boxes, and
 * unchecking any individual box clears select-all. The shared _unselectAllTrigger flag keeps that
 * clearing from also unchecking the other boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Sensor;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using Windows.Storage.Pickers;

namespace SyriDex.Dialogs
{
    public sealed partial class SensorDownloadOptionsDialog : ContentDialogBase
    {
        public SensorDownloadOptionsViewModel ViewModel { get; set; } = new();
        /// <summary>
        /// When false, the next SelectAll_Checked call skips copying select-all's state to the
        /// boxes, then sets the flag back to true.
        /// </summary>
        private bool _unselectAllTrigger = true;

        public SensorDownloadOptionsDialog(long sessionIndex) : base(null, true)
        {
            this.InitializeComponent();
            ViewModel.SetSessionIndex(sessionIndex);
        }

        private void Checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            // If select-all is checked, the flag goes false so that any select-all handler
            // triggered by the next line leaves the remaining boxes alone. If select-all was
            // already unchecked, the flag stays true.
            _unselectAllTrigger = selectAll.IsChecked != true;
            selectAll.IsChecked = false;
        }

        private async void Ok_Click(object sender, RoutedEventArgs e)
        {
            FolderPickerHelper folderPickerHelper = new FolderPickerHelper();
            var folder = await folderPickerHelper.PickSingleFolderAsync(PickerLocationId.Downloads, new[] { ".csv", ".txt" });
            // A cancelled picker leaves the dialog open without exporting.
            if (folder == null)
                return;
            // Kinds are added in checkbox order; with nothing ticked, an empty list is still
            // passed on.
            var dataTypes = new List<RobotSensorDataType>();

            if (accelerometerCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.Acceleration); }
            if (colorCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.Color); }
            if (distanceCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.Distance); }
            if (gyroscopeCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.Gyroscope); }
            if (locationCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.Location); }
            if (orientationCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.Orientation); }
            if (velocityCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.Velocity); }
            if (ambientLightCheckbox.IsChecked == true)
            { dataTypes.Add(RobotSensorDataType.AmbientLight); }

            try
            {
                // ConfigureAwait(false) lets the rest of the method run off the UI thread, so
                // dismissal below goes through the dispatcher. Export errors are logged, and the
                // dialog still closes.
                await ViewModel.DownloadSensorDataToCsv(dataTypes, folder.Path).ConfigureAwait(false);
            }
            catch (Exception ex)
            { Logger.Instance.Error(ex, "Error downloading CSV files.", false); }

            DispatcherQueue.TryEnqueue(() => { Dismiss(); });
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Dismiss();
        }

        private void SelectAll_Checked(object sender, RoutedEventArgs e)
        {
            if (_unselectAllTrigger)
            {
                // Copying select-all's own value lets this handler either check or clear every
                // box.
                accelerometerCheckbox.IsChecked = selectAll.IsChecked;
                colorCheckbox.IsChecked = selectAll.IsChecked;
                distanceCheckbox.IsChecked = selectAll.IsChecked;
                gyroscopeCheckbox.IsChecked = selectAll.IsChecked;
                locationCheckbox.IsChecked = selectAll.IsChecked;
                orientationCheckbox.IsChecked = selectAll.IsChecked;
                velocityCheckbox.IsChecked = selectAll.IsChecked;
                ambientLightCheckbox.IsChecked = selectAll.IsChecked;
            }
            // Reset so the next user click on select-all applies to all boxes again.
            _unselectAllTrigger = true;
        }
    }
}
