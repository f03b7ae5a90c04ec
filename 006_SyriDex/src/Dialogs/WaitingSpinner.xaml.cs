/*
 * Dialog showing a waiting spinner, built on ContentDialogBase with the given XAML root and a
 * dismissable flag that defaults to false; the spinner control's close-button event calls Dismiss.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using SyriDex.Controls;
using SyriDex.ViewModels;
using System;

namespace SyriDex.Dialogs;

public sealed partial class WaitingSpinner : ContentDialogBase
{
    WaitingSpinnerViewModel ViewModel = new WaitingSpinnerViewModel();

    public WaitingSpinner(Microsoft.UI.Xaml.XamlRoot xamlRoot, bool isDismissable = false) : base(xamlRoot, isDismissable)
    {
        InitializeComponent();

    }
    private void WaitingSpinnerControl_CloseButtonClicked(object sender, System.EventArgs e)
    {
        Dismiss();
    }
}
