/*
 * Error dialog whose title and button text come from localized resources; callers assign
 * ErrorMessage before showing it, and the button closes it with Hide.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace SyriDex.Dialogs;

public sealed partial class ProgramLoadErrorDialog : ContentDialogBase
{
    private string ErrorTitle = "error".GetLocalized();

    /// <summary>
    /// Stays empty unless a caller assigns it.
    /// </summary>
    public string ErrorMessage = "";

    private string GotIt = "got_it".GetLocalized();
    public ProgramLoadErrorDialog() : base(null, true)
    {
        InitializeComponent();
    }

    private void GotItButton_Click(object sender, RoutedEventArgs e)
    {
        Hide();
    }
}
