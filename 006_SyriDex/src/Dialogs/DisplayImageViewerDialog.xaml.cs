/*
 * Shows a grid of display manifests in a dialog and exposes the one the user clicks through
 * SelectedManifest; closing with the app bar button leaves it unchanged. Grid items are filled in
 * two passes: the content-changing handler clears recycled containers and schedules ShowImage,
 * which then shows either a Lottie animation or a thumbnail from the app's Images folder.
 * Scrolling near the bottom asks the view model for more images while it reports that more are
 * available.
 */
using System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Sytavan.Edu.Helper;
using LorveRix.Display;
using SyriDex.ViewModels;

namespace SyriDex.Dialogs;

public sealed partial class DisplayImageViewerDialog : ContentDialogBase
{
    /// <summary>
    /// Set only by an item click, just before the dialog is dismissed.
    /// </summary>
    public DisplayManifest SelectedManifest { get; private set; }
    public DisplayImageViewerDialogViewModel ViewModel { get; set; } = new();

    public DisplayImageViewerDialog() : base()
    {
        InitializeComponent();
    }

    private void ImageGridView_ItemClick(object sender, ItemClickEventArgs e)
    {
        // If the clicked item is not a DisplayManifest, the cast yields null and the dialog still
        // closes.
        SelectedManifest = e.ClickedItem as DisplayManifest;
        Dismiss();
    }

    private void ImageGridView_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Clearing both sources on recycle stops a reused container from showing the previous
        // item's picture until phase 1 sets new ones.
        if (args.InRecycleQueue)
        {
            var presentationGrid = args.ItemContainer.ContentTemplateRoot as Grid;
            var itemImage = (Image)presentationGrid.FindName("ItemImage");
            var lottieSource = (CommunityToolkit.WinUI.Lottie.LottieVisualSource)presentationGrid.FindName("ItemLottie");
            itemImage.Source = null;
            lottieSource.UriSource = null;
        }

        if (args.Phase == 0)
        {
            // The list calls ShowImage again in a later pass with Phase 1, so image loading stays
            // out of the first layout pass.
            args.RegisterUpdateCallback(ShowImage);
            args.Handled = true;
        }
    }

    private void ShowImage(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        if (args.Phase == 1)
        {
            var presentationGrid = args.ItemContainer.ContentTemplateRoot as Grid;
            var itemImage = (Image)presentationGrid.FindName("ItemImage");
            var itemAnimation = (AnimatedVisualPlayer)presentationGrid.FindName("ItemAnimation");
            var lottieSource = (CommunityToolkit.WinUI.Lottie.LottieVisualSource)presentationGrid.FindName("ItemLottie");
            var displayManifest = args.Item as DisplayManifest;

            try
            {
                // An animation item with no Lottie path falls through to the thumbnail code below.
                if (displayManifest?.IsAnimation == true)
                {
                    if (!string.IsNullOrEmpty(displayManifest?.LottiePath))
                    {
                        itemAnimation.Visibility = Visibility.Visible;
                        itemAnimation.Opacity = 100;
                        lottieSource.UriSource = new Uri("ms-appx:///Images/" + displayManifest.LottiePath);

                        itemImage.Visibility = Visibility.Collapsed;
                        itemImage.Opacity = 0;
                        itemImage.Source = null;

                        // Returning here skips the thumbnail code, which would otherwise hide the
                        // animation that was just set up.
                        return;
                    }
                }

                {
                    itemAnimation.Visibility = Visibility.Collapsed;
                    itemAnimation.Opacity = 0;
                    lottieSource.UriSource = null;
                }

                itemImage.Visibility = Visibility.Visible;
                itemImage.Opacity = 100;

                // A null manifest or thumbnail path leaves only the Images folder prefix in the
                // URI.
                itemImage.Source = new BitmapImage(new Uri("ms-appx:///Images/" + displayManifest?.ThumbnailPath));
            }
            catch (Exception e)
            {
                // The error is logged so that one bad item does not stop the rest of the grid from
                // rendering.
                Logger.Instance.Error(e, false);
            }
        }
    }

    private void AppBarButton_Tapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
    {
        Dismiss();
    }

    private void ScrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
    {
        // Only the final scroll position is checked, not each step of a scroll that is still
        // moving.
        if (!e.IsIntermediate)
        {
            var scrollViewer = (ScrollViewer)sender;
            // This compares the distance left below the viewport with two viewport heights. For
            // example, with an extent of 3000 and a viewport of 500, an offset of 1200 leaves
            // 1300, which is over 1000, so nothing loads. An offset of 1600 leaves 900, so loading
            // starts.
            if (scrollViewer.ExtentHeight - (scrollViewer.VerticalOffset + scrollViewer.ViewportHeight) <=
                2 * scrollViewer.ViewportHeight)
            {
                // HasMore stops requests once the view model reports no more images, and the load
                // is queued on the dispatcher instead of running inside the scroll event.
                if (ViewModel.HasMore)
                    DispatcherQueue.EnqueueAsync(() => ViewModel.LoadMoreImages());
            }
        }
    }
}
