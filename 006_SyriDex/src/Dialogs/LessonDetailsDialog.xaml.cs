/*
 * Shows the details of a lesson picked by id from a given array, with back and forward buttons
 * handed to the view model's GoBack and GoForward. The dialog closes either plainly or through the
 * view-steps button. After it closes, the caller reads ViewSteps to learn which of the two ended
 * it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using SyriDex.Models;
using SyriDex.ViewModels;

namespace SyriDex.Dialogs
{
    public sealed partial class LessonDetailsDialog : ContentDialogBase
    {
        Lesson[] _lessons;
        long _selectedId;

        private LessonDetailsViewModel ViewModel { get; set; }

        /// <summary>
        /// Stays false unless the view-steps button closed the dialog, so cancelling leaves it
        /// false.
        /// </summary>
        public bool ViewSteps { get; set; }

        public LessonDetailsDialog(Lesson[] lessons, long selectedId) : base()
        {
            InitializeComponent();
            _lessons = lessons;
            _selectedId = selectedId;
            ViewModel = new LessonDetailsViewModel(_lessons, selectedId);
        }

        private void ViewStepsButton_Click(object sender, RoutedEventArgs e)
        {
            // This is set before Dismiss so the flag is already true when the caller resumes.
            ViewSteps = true;
            Dismiss();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Dismiss();
        }

        private void ShareButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.GoBack();
        }

        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.GoForward();
        }
    }
}
