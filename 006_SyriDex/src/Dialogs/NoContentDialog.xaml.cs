/*
 * Shows a dialog with a localized no-internet title and got-it button text, and hides itself when
 * that button is clicked.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace SyriDex.Dialogs;

public sealed partial class NoContentDialog : ContentDialogBase
{
    /// <summary>
    /// Both strings are looked up in the Resources map once, each time a dialog is constructed.
    /// </summary>
    string NoInternetConnectionTitle = "no_internet_connection".GetLocalized("Resources");
    string GotIt = "got_it".GetLocalized("Resources");

    public string NoInternetConnectionMessage = "";

    public NoContentDialog() : base(null, true)
    {
        this.InitializeComponent();
    }


    private void GotItButton_Click(object sender, RoutedEventArgs e)
    {
        Hide();
    }
}
