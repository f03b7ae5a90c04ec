/*
 * Holds the class-code sign-in dialog's state: whether the inner sign-in control is shown, hidden
 * at construction, and the class info response it works with; both raise change notifications
 * through SetProperty when their values change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Sytavan.Edu.Models;

namespace SyriDex.ViewModels
{
    internal class ClassCodeSignInDialogViewModel : ObservableObject
    {
        #region Properties

        private bool _showSignInControl;
        private FastClassInfoResponse _fastClassInfoResponse;

        public bool ShowSignInControl
        {
            get => _showSignInControl;
            set => SetProperty(ref _showSignInControl, value);
        }

        public FastClassInfoResponse FastClassInfoResponse
        {
            get { return _fastClassInfoResponse; }
            set => SetProperty(ref _fastClassInfoResponse, value);
        }

        #endregion

        #region Constructor

        public ClassCodeSignInDialogViewModel()
        {
            ShowSignInControl = false;
        }

        #endregion
    }
}
