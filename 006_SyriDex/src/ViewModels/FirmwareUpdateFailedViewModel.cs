/*
 * Supplies the three localized strings for the dialog shown after firmware updates fail
 * repeatedly: title, message and cancel label. All three are set once in the constructor and
 * change only if a caller assigns them.
 */
using CommunityToolkit.WinUI;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SyriDex.ViewModels
{
    public class FirmwareUpdateFailedViewModel : ObservableObject
    {
        #region Private Members

        private string _errorTitle;
        private string _errorText;
        private string _cancelButton;

        #endregion

        #region Public Members

        public string ErrorTitle
        {
            get => _errorTitle;
            set => SetProperty(ref _errorTitle, value);
        }

        public string ErrorText
        {
            get => _errorText;
            set => SetProperty(ref _errorText, value);
        }

        public string CancelButton
        {
            get => _cancelButton;
            set => SetProperty(ref _cancelButton, value);
        }

        #endregion
        
        #region Constructor
        
        public FirmwareUpdateFailedViewModel()
        {
            CancelButton = "cancel".GetLocalized();
            ErrorTitle = "error".GetLocalized();
            // Uses the same resource key as ErrorText in the firmware update dialog, so both
            // dialogs show the same message.
            ErrorText = "failed_consecutive_firmware_updates".GetLocalized();
        }
        
        #endregion
    }
}
