/*
 * Shows community lessons in a grid and passes refresh and filter queries to a view model created
 * with the page. A clicked lesson is checked with the view model first. If it has detail, the page
 * navigates to the steps page with that lesson; otherwise it shows a localized no-content dialog.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Dialogs;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.Activities;
using Windows.Foundation;


namespace SyriDex.Pages;

public sealed partial class CommunityActivitiesPage : ContentPageBase
{
    CommunityActivitiesViewModel ViewModel { get; } = new();

    public CommunityActivitiesPage()
    {
        this.InitializeComponent();
    }

    private async void RefreshClicked(object sender, EventArgs e)
    {
        await ViewModel.Refresh();
    }

    private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is IContentItem lesson)
        {
            var hasDetailUrl = await ViewModel.HasEduLessonDetail(lesson);

            if (hasDetailUrl)
                Frame.Navigate(typeof(LessonStepsPage), lesson);
            else
                await new NoContentDialog()
                {
                    XamlRoot = XamlRoot, NoInternetConnectionMessage = "no_internet_connection_message".GetLocalized()
                }.ShowAsync();
        }
    }

    private void QuerySubmitted(object sender, EventArgs e)
    {
        // Other event args types are ignored; the query is always tagged as community lessons.
        if (e is QuerySubmittedEventArgs evtArgs)
            ViewModel.QuerySubmitted(new DataQuery
            {
                DataType = DataManipulationType.COMMUNITY_LESSONS, 
                DataManipulation = evtArgs.Manipulation
            });
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        // The grid takes 90% of the arranged height, so a final height of 800 gives a 720-high
        // grid.
        ContentItemGridView.Height = finalSize.Height * 0.9;

        return base.ArrangeOverride(finalSize);
    }

    private void ViewSizeChanged()
    {
        DetermineItemSize(ContentItemGridView);
    }

    private async void DataManipulationControl_ActivityCodeClicked(object sender, EventArgs e)
    {
        await ApplicationDialogHelper.ShowActivityCodeDialog(XamlRoot, Frame);
    }
}
