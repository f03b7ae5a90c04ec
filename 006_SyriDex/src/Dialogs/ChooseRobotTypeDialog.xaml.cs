/*
 * Shows a grid of robot types in a dialog. Picking one stores it in SelectedRobotType and closes
 * the dialog, and tapping close dismisses it without setting a choice. A hyperlink toggles a flag
 * that is passed to ViewModel.ShowRobots.
 */
using CommunityToolkit.WinUI;

using Microsoft.UI.Xaml.Controls;

using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;

using Sytavan.Edu.Models;

using SyriDex.ViewModels;

namespace SyriDex.Dialogs;

public sealed partial class ChooseRobotTypeDialog : ContentDialogBase
{
    public ChooseRobotTypeViewModel ViewModel { get; set; } = new();
    public RobotType SelectedRobotType;

    private bool _isExpended = false;

    public ChooseRobotTypeDialog() : base(null, true)
    {
        InitializeComponent();
    }

    private void itemListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        SelectedRobotType = (RobotType)(sender as GridView).SelectedItem;
        Dismiss();
    }

    private void Close_Tapped(object sender, TappedRoutedEventArgs e)
    {
        Dismiss();
    }

    private async void Hyperlink_Click(Hyperlink sender, HyperlinkClickEventArgs args)
    {
        await DispatcherQueue.EnqueueAsync(() =>
        {
            // Each click flips the flag, so successive clicks pass true, then false, and so on.
            _isExpended = !_isExpended;
            ViewModel.ShowRobots(_isExpended);
        });
    }
}
