/*
 * Dialog backed by a view model created with it; its cancel button handler closes the dialog
 * through the base class's Dismiss.
 */
using Microsoft.UI.Xaml;
using SyriDex.ViewModels;

namespace SyriDex.Dialogs
{
    public sealed partial class FirmwareUpdateFailedAnimationDialog : ContentDialogBase
    {
        /// <summary>
        /// Initialized inline, so it is already non-null when the constructor's InitializeComponent
        /// call runs.
        /// </summary>
        public FirmwareUpdateFailedViewModel ViewModel { get; set; } = new FirmwareUpdateFailedViewModel();

        public FirmwareUpdateFailedAnimationDialog() : base(null, true)
        {
            this.InitializeComponent();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Dismiss();
        }
    }
}
