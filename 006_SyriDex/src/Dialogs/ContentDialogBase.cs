using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace SyriDex.Dialogs
{
    //Works around issue in WinUI 3 only showing one Dialog
    //see:  https://github.com/microsoft/microsoft-ui-xaml/issues/3046

    public class ContentDialogBase : ContentDialog
    {
        /// <summary>
        /// With no metadata given, the default is false until the constructor sets it.
        /// </summary>
        public static readonly DependencyProperty IsDismissableProperty =
            DependencyProperty.Register(
                nameof(IsDismissable),
                typeof(bool),
                typeof(ContentDialogBase), null);

        public bool IsDismissable
        {
            get => (bool)GetValue(IsDismissableProperty);
            set => SetValue(IsDismissableProperty, value);
        }

        private static ContentDialog _currentDialog;
        private static readonly object _lockObject = new();

        public event EventHandler OnDismissed;

        public ContentDialogBase(XamlRoot xamlRoot = null, bool isDismissable = true)
        {
            if (xamlRoot != null)
            {
                XamlRoot = xamlRoot;
            }

            IsDismissable = isDismissable;
            Closing += OnClosingAttempted;
        }

        public virtual new IAsyncOperation<ContentDialogResult> ShowAsync() 
        {
            lock (_lockObject)
            {
                // Check if a RobotWarningDialog is already open, and do nothing if so
                if (_currentDialog != null && _currentDialog is RobotWarningDialog)
                {
                    // An open robot warning is never replaced; the caller gets None as if the
                    // dialog had closed without a choice.
                    return Task.FromResult(ContentDialogResult.None).AsAsyncOperation();
                }

                // Close any existing dialog
                if (_currentDialog != null)
                {
                    // Hide the old dialog before showing this one, since only one dialog can be
                    // open at a time. The cast calls this class's Hide, so an override such as
                    // the connection dialog's also stops what that dialog runs.
                    ((ContentDialogBase)_currentDialog).Hide();
                    _currentDialog = null;
                }

                _currentDialog = this;
                // The field is typed ContentDialog, so this calls the base ShowAsync rather than
                // this override and does not recurse.
                return _currentDialog.ShowAsync();
            }            
        }

        public new virtual void Hide()
        {
            lock (_lockObject)
            {
                if (_currentDialog == this)
                {
                    // This is the base Hide, because the field is typed ContentDialog. It only
                    // runs when this dialog is the current one.
                    _currentDialog.Hide();
                    _currentDialog = null;
                    IsDismissable = true;
                    OnDismissed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private void OnClosingAttempted(ContentDialog sender, ContentDialogClosingEventArgs args)
        {
            if (!IsDismissable)
            {
                // Cancelling keeps a non-dismissable dialog open. CloseDialog still runs on every
                // closing attempt, even a cancelled one.
                args.Cancel = true;
            }

            // A close that goes ahead without Hide (Esc, a gamepad's B, a built-in button) must not
            // leave this dialog current, or a robot warning would block every later dialog.
            if (!args.Cancel)
            {
                lock (_lockObject)
                {
                    if (_currentDialog == sender)
                    {
                        _currentDialog = null;
                    }
                }
            }

            CloseDialog();
        }

        public void Dismiss()
        {
            IsDismissable = true;
            Hide();
            OnDismissed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void CloseDialog()
        {
        }
    }
}
