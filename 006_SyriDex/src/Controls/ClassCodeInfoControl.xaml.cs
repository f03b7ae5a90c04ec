/*
 * Lets the user type a class code, sends it to the view model for checking, and raises
 * ValidClassCodeEntered with the returned class info when the returned code matches. Text changes
 * and the Enter key only allow a submit when the input is non-empty. During a check the input and
 * button are disabled and a spinner is shown. A failed match shows an error that the Okay button
 * hides, and CloseClicked lets the host dismiss the control.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Sytavan.Edu.Models;
using SyriDex.ViewModels;
using System;

namespace SyriDex.Controls
{
    public sealed partial class ClassCodeInfoControl : UserControl
    {
        public event EventHandler CloseClicked;

        public event EventHandler<FastClassInfoResponse> ValidClassCodeEntered;

        /// <summary>
        /// View model holding the ShowSpinner and ShowError flags, one per control instance.
        /// </summary>
        private ClassCodeSignInControlViewModel ViewModel = new ClassCodeSignInControlViewModel();

        public bool ShowCloseButton { get { return (bool)GetValue(ShowCloseButtonProperty); } set { SetValue(ShowCloseButtonProperty, value); } }
        public static readonly DependencyProperty ShowCloseButtonProperty =
            DependencyProperty.Register(nameof(ShowCloseButton), typeof(bool), typeof(ClassCodeInfoControl), null);

        public Style ButtonStyle { get { return (Style)GetValue(ButtonStyleProperty); } set { SetValue(ButtonStyleProperty, value); } }
        public static readonly DependencyProperty ButtonStyleProperty =
            DependencyProperty.Register(nameof(ButtonStyle), typeof(Style), typeof(ClassCodeInfoControl), null);

        public ClassCodeInfoControl()
        {
            InitializeComponent();
            SizeChanged += ClassCodeInfoControl_SizeChanged;
        }

        private void ClassCodeInfoControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the button at least as wide as the content column but never past its own
            // MaxWidth; e.g. column 400 and MaxWidth 320 give MinWidth 320.
            EnterClassCodeButton.MinWidth = Math.Min(ContentColumn.ActualWidth, EnterClassCodeButton.MaxWidth);
        }

        private void ClassCodeInput_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter on empty text does nothing, matching the disabled button.
            if (e.Key == Windows.System.VirtualKey.Enter 
                && ClassCodeInput.Text.Length > 0)
            {
                ValidateClassCode(ClassCodeInput.Text);
            }
        }

        private void ClassCodeInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            EnterClassCodeButton.IsEnabled = ClassCodeInput.Text.Length > 0;
        }

        private void EnterClassCodeButton_Click(object sender, RoutedEventArgs e)
        {
            ValidateClassCode(ClassCodeInput.Text);
        }

        /// <summary>
        /// The finally block restores the input and hides the spinner even if the call throws.
        /// </summary>
        private async void ValidateClassCode(string classCode)
        {
            FastClassInfoResponse classInfoResponse = null;
            try
            {
                EnterClassCodeButton.IsEnabled = false;
                ClassCodeInput.IsEnabled = false;
                ViewModel.ShowSpinner = true;
                classInfoResponse = await ViewModel.ValidateClassCode(ClassCodeInput.Text);
            }
            finally
            {
                EnterClassCodeButton.IsEnabled = true;
                ClassCodeInput.IsEnabled = true;
                ViewModel.ShowSpinner = false;
            }
            
            // The match ignores case, so typed "ab12" and returned "AB12" count as valid; a null
            // response falls to the error branch.
            if (classInfoResponse?.ClassCode.ToUpper() == classCode.ToUpper())
            {
                ValidClassCodeEntered?.Invoke(this, classInfoResponse);
            }
            else
            {
                ViewModel.ShowError = true;
            }
        }

        private void close_Tapped(object sender, TappedRoutedEventArgs e)
        {
            CloseClicked?.Invoke(this, new EventArgs());  
         }

        private void WaitingSpinnerControl_CloseButtonClicked(object sender, EventArgs e)
        {

        }

        private void OkayButton_Click(object sender, RoutedEventArgs e)
        {
            // Dismisses the error shown by a failed check.
            ViewModel.ShowError = false;
        }
    }
}
