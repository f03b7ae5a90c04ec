using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Dialogs;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.Activities;
using Windows.Foundation;

namespace SyriDex.Pages
{
    public sealed partial class SytavanActivitiesPage : ContentPageBase
    {
        private SytavanActivitiesViewModel ViewModel = new SytavanActivitiesViewModel();

        public SytavanActivitiesPage()
        {
            InitializeComponent();
        }

        private async void RefreshClicked(object sender, System.EventArgs e)
        {
            await ViewModel.Refresh();
        }

        /// <summary>
        /// Steps open only when the view model reports lesson detail for the item. Otherwise a
        /// dialog shows the no-internet-connection message.
        /// </summary>
        private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.ClickedItem is IContentItem item)
            {
                if (await ViewModel.HasEduLessonDetail(item))
                {
                    Frame.Navigate(typeof(LessonStepsPage), item);
                }
                else
                {
                    // The dialog gets this page's XamlRoot so it opens over this page's window.
                    var dialog = new NoContentDialog
                    {
                        XamlRoot = XamlRoot,
                        NoInternetConnectionMessage = "no_internet_connection_message".GetLocalized("Resources")
                    };
                    await dialog.ShowAsync();
                }
            }
        }

        /// <summary>
        /// Queries on this page always target SYTAVAN_LESSONS data.
        /// </summary>
        private void QuerySubmitted(object sender, System.EventArgs e)
        {
            if (e is QuerySubmittedEventArgs args)
            {
                ViewModel.QuerySubmitted(new DataQuery
                {
                    DataType = DataManipulationType.SYTAVAN_LESSONS,
                    DataManipulation = args.Manipulation
                });
            }
        }

        /// <summary>
        /// The grid takes 90% of the arranged height (800 gives 720) and is set before the base
        /// arrange runs.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            ContentItemGridView.Height = finalSize.Height * 0.9;
            return base.ArrangeOverride(finalSize);
        }

        private void ViewSizeChanged()
        {
            DetermineItemSize(ContentItemGridView);
        }

        private async void DataManipulationControl_ActivityCodeClicked(object sender, System.EventArgs e)
        {
            await ApplicationDialogHelper.ShowActivityCodeDialog(XamlRoot, Frame, null);
        }
    }
}
