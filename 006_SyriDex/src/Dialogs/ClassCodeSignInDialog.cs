/*
 * Shows a class-code entry step, then switches to sign-in once a valid code returns class info.
 * Closing or finishing login dismisses the dialog.
 */
using Microsoft.UI.Xaml.Controls;

using System;

namespace SyriDex.Dialogs;

public sealed partial class ClassCodeSignInDialog : ContentDialogBase
{
    private readonly SyriDex.ViewModels.ClassCodeSignInDialogViewModel ViewModel =
        new SyriDex.ViewModels.ClassCodeSignInDialogViewModel();
    /// <summary>
    /// Set to true only by a completed login, so callers can read it after dismissal to tell
    /// success from a plain close.
    /// </summary>
    public bool IsLoggedIn;

    public ClassCodeSignInDialog() : base(null, true)
    {
        this.InitializeComponent();
    }

    private void ClassCodeInfoCard_ValidClassCodeEntered(object sender, Sytavan.Edu.Models.FastClassInfoResponse e)
    {
        // Stores the class info before the sign-in step is shown.
        this.ViewModel.FastClassInfoResponse = e;
        this.ViewModel.ShowSignInControl = true;
    }

    private void ClassCodeControl_CloseClicked(object sender, EventArgs e)
    {
        this.Dismiss();
    }

    private void ClassCodeSignInCard_LoginCompleteHandler(object sender, EventArgs e)
    {
        this.IsLoggedIn = true;
        this.Dismiss();
    }
}
