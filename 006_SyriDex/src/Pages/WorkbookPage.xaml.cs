/*
 * Shows workbook content items in a grid backed by a WorkbookViewModel, and hands its UI events to
 * that view model. Clicking an item opens LessonStepsPage when the view model reports lesson
 * detail for it; otherwise a dialog shows a localized no-connection message. Submitted queries are
 * wrapped as workbook-typed DataQuery objects. Layout passes resize the grid.
 */
using System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Dialogs;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.Activities;
using Windows.Foundation;

namespace SyriDex.Pages;

public sealed partial class WorkbookPage : ContentPageBase
{
    /// <summary>
    /// One view model instance lives as long as the page and holds the state every handler uses.
    /// </summary>
    WorkbookViewModel ViewModel { get; } = new();

    public WorkbookPage()
    {
        InitializeComponent();
    }

    private void Login_Click(object sender, RoutedEventArgs e)
    {
        App.NavigateUserToCurrentLandingPage();
    }

    private async void RefreshClicked(object sender, EventArgs e)
    {
        await ViewModel.Refresh();
    }

    private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
    {
        if(e.ClickedItem is IContentItem item)
        {
            if(await ViewModel.HasEduLessonDetail(item))
            {
                // The clicked item itself becomes the navigation parameter for LessonStepsPage.
                Frame.Navigate(typeof(LessonStepsPage), item);
            }
            else
            {
                await new NoContentDialog()
                {
                    XamlRoot = XamlRoot,
                    NoInternetConnectionMessage = "no_internet_connection_message".GetLocalized()
                }.ShowAsync();
            }
        }
    }

    private void QuerySubmitted(object sender, EventArgs e)
    {
        // Event args of any other type are ignored, so nothing is queried.
        if(e is QuerySubmittedEventArgs args)
        {
            // The data type is fixed to WORKBOOK, so every query from this page is tagged as
            // workbook data.
            ViewModel.QuerySubmitted(new DataQuery()
            {
                DataType = DataManipulationType.WORKBOOK,
                DataManipulation = args.Manipulation
            });
        }
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        // The grid takes 90% of the arranged height, set before the base arrange runs, e.g. 800
        // gives 720.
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
