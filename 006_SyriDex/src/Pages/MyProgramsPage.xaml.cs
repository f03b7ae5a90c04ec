/*
 * Lists the user's own programs on top of ProgramsBase: it hands its view model to the base,
 * offers the terms of use once loaded, picks a data mode from sign-in and connectivity, and routes
 * grid clicks to either a details or a create dialog.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyriDex.Controls;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.Programs;
using System;
using Windows.Foundation;

namespace SyriDex.Pages;

public sealed partial class MyProgramsPage : ProgramsBase
{
    MyProgramViewModel ViewModel = new MyProgramViewModel();

    public MyProgramsPage()
    {
        this.InitializeComponent();
        // The base class reaches the data only through BaseViewModel, so it must point at this
        // page's view model.
        BaseViewModel = ViewModel;
        this.Loaded += MyProgramsPage_Loaded;
    }

    private async void MyProgramsPage_Loaded(object sender, RoutedEventArgs e)
    {
        await ApplicationDialogHelper.ShowTermsOfUseIfNeeded(this.XamlRoot);
    }

    protected override SyriDex.Models.EditorProgramType ProgramType => SyriDex.Models.EditorProgramType.USER_PROGRAM;
    /// <summary>
    /// Re-evaluated on each read: signed in and online gives MY_PROGRAMS; if either is missing, it
    /// falls back to REFRESH_ONLY.
    /// </summary>
    protected override Sytavan.Edu.Models.Filtering.DataManipulationType DefaultDataManipulationType =>
        Sytavan.Edu.Repository.AccountManager.Instance.IsAuthenticated && CommunityToolkit.WinUI.Connectivity.NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable
        ? Sytavan.Edu.Models.Filtering.DataManipulationType.MY_PROGRAMS : Sytavan.Edu.Models.Filtering.DataManipulationType.REFRESH_ONLY;

    private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is IContentItem item)
        {
            // An item without ProgramData opens the create dialog instead of details.
            if (item.ProgramData != null)
                await ShowProgramDetailsDialog(item);
            else
                await ShowCreateProgramDialog();
        }
    }

    protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
    {
        // The grid gets 90% of the arranged height on every arrange pass, e.g. 800 gives 720.
        ContentItemGridView.Height = finalSize.Height * 0.9;
        return base.ArrangeOverride(finalSize);
    }

    private void ViewSizeChanged()
    {
        DetermineItemSize(ContentItemGridView);
    }
}
