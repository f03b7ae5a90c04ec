/*
 * A sign-in panel where a learner either picks an existing name from a dropdown or types a first
 * name and last initial, then logs in or registers through the view model. The two ways of
 * entering a name exclude each other: typing clears the dropdown selection, picking a name clears
 * both text boxes, and every change re-checks whether Enter is enabled. Enter, by button or key,
 * copies FastClassInfoResponse into the view model before calling it. Success raises
 * LoginCompleteHandler; failure switches the view model's flags to the error or duplicate-user
 * panel. Continue retries registration with the bypass flag set, and Okay or Cancel return to the
 * login panel.
 */
using SyriDex.ViewModels;
using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using System.Linq;
using Sytavan.Edu.Models;

namespace SyriDex.Controls
{
    public sealed partial class ClassCodeSignInControl : UserControl
    {
        public event EventHandler CloseClicked;
        /// <summary>
        /// Raised after a successful log-in or registration from any of the three request paths;
        /// the control does not hide itself.
        /// </summary>
        public event EventHandler LoginCompleteHandler;

        public static readonly DependencyProperty ButtonStyleProperty =
                	DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(ClassCodeSignInControl), null);

        public Style ButtonStyle
        {
            get => (Style) GetValue(ButtonStyleProperty);
            set => SetValue(ButtonStyleProperty, value);
        }
        
        public static readonly DependencyProperty ShowCloseButtonProperty =
            DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(ClassCodeSignInControl), null);
        
        public bool ShowCloseButton
        {
            get => (bool) GetValue(ShowCloseButtonProperty);
            set => SetValue(ShowCloseButtonProperty, value);
        }

        /// <summary>
        /// The host sets this; it is copied into the view model on each Enter, so a later change
        /// takes effect on the next attempt.
        /// </summary>
        public static readonly DependencyProperty FastClassInfoResponseProperty = DependencyProperty.Register(
                "FastClassInfoResponse", typeof(FastClassInfoResponse), typeof(ClassCodeSignInControl), null);

        public FastClassInfoResponse FastClassInfoResponse
        {
            get => (FastClassInfoResponse)GetValue(FastClassInfoResponseProperty);

            set => SetValue(FastClassInfoResponseProperty, value);
        }

        /// <summary>
        /// Holds the panel visibility flags and the request calls; the private methods below only
        /// flip its flags.
        /// </summary>
        private readonly ClassCodeSignInControlViewModel ViewModel = new ClassCodeSignInControlViewModel();
        
        public ClassCodeSignInControl()
        {
            InitializeComponent();

            SizeChanged += ClassCodeSignInControl_SizeChanged;

            // Start out disabled
            EnterButton.IsEnabled = false;
        }

        /// <summary>
        /// Turning the spinner off re-enables EnterButton without checking IsValid, so it stays
        /// enabled until the next text or selection change.
        /// </summary>
        public void ShowSpinner(bool enabled)
        {
            NameDropdown.IsEnabled = !enabled;
            FirstNameInput.IsEnabled = !enabled;
            LastInitialInput.IsEnabled = !enabled;
            EnterButton.IsEnabled = !enabled;

            ViewModel.ShowSpinner = enabled;
        }

        /// <summary>
        /// The duplicate-user panel and the login panel are always opposites here, and any error
        /// panel is hidden.
        /// </summary>
        private void ShowDuplicateUser(bool enabled)
        {
            ViewModel.ShowDuplicateUser = enabled;
            ViewModel.ShowLogin = !enabled;
            ViewModel.ShowError = false;
        }

        /// <summary>
        /// With enabled false this hides the error and restores the login panel; a null
        /// platformError passes a null message on.
        /// </summary>
        private void ShowError(bool enabled, IPlatformError platformError)
        {
            ViewModel.SetErrorMessage(platformError?.Message);
            ViewModel.ShowDuplicateUser = false;
            ViewModel.ShowLogin = !enabled;
            ViewModel.ShowError = enabled;
        }

        private void ClassCodeSignInControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Re-run on every resize so the inputs fill their grid columns.
            EnterButton.MinWidth = ContentColumn.ActualWidth;
            FirstNameInput.MinWidth = FirstNameColumn.ActualWidth;
            LastInitialInput.MinWidth = LastInitialColumn.ActualWidth;
        }

        private void close_Tapped(object sender, TappedRoutedEventArgs e)
        {
            CloseClicked?.Invoke(this, new EventArgs());
        }

        private void FirstNameInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Setting Text inside this handler raises TextChanged again, but the second pass finds
            // no whitespace and changes nothing, so it stops.
            RemoveSpacesFromTextBox(FirstNameInput);
            // Clearing the selection raises SelectionChanged with index -1, which leaves the text
            // boxes untouched.
            DeselectNameDropdownIfValidString(FirstNameInput.Text);
            UpdateEnterButtonEnabledState();
        }

        private void LastInitialInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            RemoveSpacesFromTextBox(LastInitialInput);
            DeselectNameDropdownIfValidString(LastInitialInput.Text);
            UpdateEnterButtonEnabledState();
        }

        
        private async void EnterButton_Click(object sender, RoutedEventArgs e)
        {
            if (!IsValid())
            {
                return;
            }
            
            ViewModel.FastClassInfoResponse = FastClassInfoResponse;

            // A selected learner means an existing account; with no selection the typed name is
            // registered instead.
            var selectedLearner = NameDropdown.SelectedValue as FastClassLearnerResponse;

            if (selectedLearner != null) // We are logging in.
            {
                try
                {
                    ShowSpinner(true);
                    var response = await ViewModel.LogInToFastClass(selectedLearner.FirstName, selectedLearner.Initial);
                    if (response.IsSuccessful)
                    {
                        LoginCompleteHandler?.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        ShowError(true, response.PlatformError);
                    }
                }
                finally
                {
                    // The finally clears the spinner even when the call throws; the exception
                    // still escapes this async void handler.
                    ShowSpinner(false);
                }
            }
            else
            {
                // The first attempt never bypasses; a response that is not logged in is treated as
                // a name clash and prompts for confirmation.
                bool bypassLastInitial = false;
                try
                {
                    ShowSpinner(true);
                    var response = await ViewModel.RegisterForAndLoginToFastClass(FirstNameInput.Text, LastInitialInput.Text, bypassLastInitial);
                    if (response.IsLoggedIn)
                    {
                        LoginCompleteHandler?.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        ShowDuplicateUser(true);
                    }
                }
                finally
                {
                    ShowSpinner(false);
                }
            }
        }

        private void NameDropdown_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a real selection clears the text; the -1 set by typing must not wipe the text
            // that caused it.
            if (NameDropdown.SelectedIndex >= 0)
            {
                // These empty assignments raise TextChanged, but an empty string does not
                // deselect, so the chosen name survives.
                FirstNameInput.Text = "";
                LastInitialInput.Text = "";
            }

            UpdateEnterButtonEnabledState();
        }

        private void FirstNameInput_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
            {
                // The null sender and arguments are unused; the IsValid check inside guards the
                // Enter key, which bypasses the button's disabled state.
                EnterButton_Click(null, null);
            }
        }

        private void LastInitialInput_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
            {
                EnterButton_Click(null, null);
            }
        }

        private void UpdateEnterButtonEnabledState()
        {
            EnterButton.IsEnabled = IsValid();
        }

        private bool IsValid()
        {
            // For example, "Ana" with an empty initial and no selection gives false, while any
            // selected row gives true whatever the text boxes hold.
            return (!String.IsNullOrEmpty(FirstNameInput.Text) && !String.IsNullOrEmpty(LastInitialInput.Text))
                || (NameDropdown.SelectedIndex >= 0);
        }

        private void DeselectNameDropdownIfValidString(string testString)
        {
            if (!String.IsNullOrEmpty(testString))
            {
                NameDropdown.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Strips every whitespace character, not just spaces: "Ana Lee" becomes "AnaLee" and the
        /// caret moves to position 6.
        /// </summary>
        private void RemoveSpacesFromTextBox(TextBox textBox)
        {
            // The result of removing spaces from the text
            var targetString = new string(textBox.Text.ToCharArray().Where(c => !Char.IsWhiteSpace(c)).ToArray());

            // If targetString doesn't match the text, set the .Text to targetString
            if (targetString != textBox.Text)
            {
                textBox.Text = targetString;
                // Set the cursor position to the end of the string
                textBox.SelectionStart = textBox.Text.Length;
                textBox.SelectionLength = 0;
            }
        }

        private void spinnerControl_CloseButtonClicked(object sender, EventArgs e)
        {
        }

        private void OkayButton_Click(object sender, RoutedEventArgs e)
        {
            // Okay dismisses the error and brings back the login panel with the typed values
            // intact.
            ShowError(false, null);
        }

        /// <summary>
        /// Reached from the duplicate-user prompt, reusing the typed name, which stays in the text
        /// boxes after the first attempt.
        /// </summary>
        private async void ContinueButton_Click(object sender, RoutedEventArgs e)
        {
            // ShowDuplicateUser(false) also sets ShowError false, so calling it after
            // ShowError(true) would hide the failure message at once.
            bool showedError = false;
            try
            {
                ShowSpinner(true);
                var response = await ViewModel.RegisterForAndLoginToFastClass(FirstNameInput.Text, LastInitialInput.Text, true);
                if (response.IsLoggedIn)
                {
                    LoginCompleteHandler?.Invoke(this, new EventArgs());
                }
                else
                {
                    showedError = true;
                    ShowError(true, null);
                }
            }
            finally
            {
                // Hides the confirm panel unless the failure message is showing, which brings back
                // the login panel.
                if (!showedError)
                {
                    ShowDuplicateUser(false);
                }
                ShowSpinner(false);
            }
        }

        /// <summary>
        /// Cancel returns to the login panel without sending anything, keeping the typed name for
        /// editing.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            ShowDuplicateUser(false);
        }
    }
}
