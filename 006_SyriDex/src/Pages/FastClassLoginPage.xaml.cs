/*
 * Shows a class-code sign-in card for a fast-class login. The navigation parameter supplies an
 * outer Frame and the fast-class info for the view model. Closing the card slides back within this
 * page's own Frame, while a completed login navigates from the stored outer frame to the main
 * navigation page.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Sytavan.Edu.Models;
using SyriDex.Controls;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using System;

namespace SyriDex.Pages;

public sealed partial class FastClassLoginPage : Page
{
    private FastClassLoginViewModel ViewModel = new FastClassLoginViewModel();

    Frame _frame;

    public FastClassLoginPage()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        if (e.Parameter is Tuple<Frame, FastClassInfoResponse> tuple)
        {
            // If the parameter is not this tuple, _frame stays unset and the view model gets no
            // class info.
            _frame = tuple.Item1;
            ViewModel.FastClassInfoResponse = tuple.Item2;
        }
    }


    private void ClassCodeSignInCard_CloseClicked(object sender, EventArgs e)
    {
        Frame.GoBack(XamlControlsHelper.DefaultSlideFromRightTransition);
    }

    private void ClassCodeSignInCard_LoginCompleteHandler(object sender, EventArgs e)
    {
        XamlControlsHelper.GetParentFrame(_frame, true)?.Navigate(typeof(MainNavigationPage));
    }
}
