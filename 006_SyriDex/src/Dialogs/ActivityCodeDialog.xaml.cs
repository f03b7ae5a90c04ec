/*
 * Asks for a numeric activity code and turns it into lesson details, looking in the local
 * repository first and falling back to the remote API service. The button click and the Enter key
 * both run the same lookup. On success the result is stored in ContentItem and the dialog
 * dismisses itself; otherwise the view model marks the code as invalid. While the lookup runs, a
 * spinner shows and the dialog cannot be dismissed.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;
using SyriDex.ViewModels;
using LessonDetails = SyriDex.Models.LessonDetails;

using Windows.Storage;
using Windows.Storage.Streams;
using WinRT;

namespace SyriDex.Dialogs
{
    public sealed partial class ActivityCodeDialog : ContentDialogBase
    {
        /// <summary>
        /// Assigned only after a lookup succeeds; closing with the close button leaves it unset.
        /// </summary>
        public IContentItem ContentItem;

        public static readonly DependencyProperty ShowSpinnerProperty = DependencyProperty.Register(
            "ShowSpinner", typeof(bool), typeof(ActivityCodeDialog), null);

        public bool ShowSpinner
        {
            get => (bool) GetValue(ShowSpinnerProperty);
            set => SetValue(ShowSpinnerProperty, value);
        }

        public ActivityCodeDialogViewModel ViewModel = new ActivityCodeDialogViewModel();

        /// <summary>
        /// Static, so only one remote request runs at a time across every instance of this dialog;
        /// local lookups are not gated by it.
        /// </summary>
        private static SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);
        public ActivityCodeDialog():base(null, true)
        {
            this.InitializeComponent();
        }
        
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ProcessActivityCode();
        }

        private async void ProcessActivityCode()
        {
            // For example, "0042" parses to 42, while empty or non-numeric text fails here and
            // flags the code invalid without any lookup.
            var validCode = int.TryParse(ActivityCodeInput.Text, out var actCode);
            if (!validCode)
            {
                ViewModel.SetActivityCodeInvalid(true);
                return;
            }
            
            ShowSpinner = true;
            IsDismissable = false;
            
            /* Check locally first */
            EduLessonDetail projectDetail = await SytavanEduRepository.Instance.Activities.GetActivityDetailAsync(actCode);

            if (projectDetail == null)
            {
                try
                {
                    await semaphoreSlim.WaitAsync();
                    // Reached only when the local repository returned null for this code.
                    projectDetail = await SytavanEduApiService.Instance.Activities.GetActivityDetailAsync(actCode);
                }
                finally
                {
                    semaphoreSlim.Release();
                }
            }
            
            // Reset after both lookups, whether or not a detail was found.
            ShowSpinner = false;
            IsDismissable = true;

            if (projectDetail != null)
            {
                ContentItem = new LessonDetails(projectDetail);
                Dismiss();
            }
            else
            {
                ViewModel.SetActivityCodeInvalid(true);
            }
        }

        private void Close_Clicked(object sender, RoutedEventArgs e)
        {
            Dismiss();
        }

        private void ActivityCodeInput_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter runs the same path as the button.
            if (e.Key == VirtualKey.Enter) ProcessActivityCode();
        }

        private void ContentDialogBase_Loaded(object sender, RoutedEventArgs e)
        {
            ActivityCodeInput.Focus(FocusState.Programmatic);
            // Leaves the caret at the start with nothing selected.
            ActivityCodeInput.SelectionStart = 0;
            ActivityCodeInput.SelectionLength = 0;
        }
    }
}
