/*
 * Shows a dialog where the user must accept the terms of use and the privacy policy before going
 * on. Localized sentences with placeholders are split at those markers and rebuilt as text runs,
 * with a hyperlink to the configured policy address placed where each marker was. The checkbox
 * handlers pass the combined agreement state to the view model, and the agree button records
 * acceptance and closes the dialog.
 */
using SyriDex.ViewModels;
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using WinRT;
using CommunityToolkit.WinUI;

namespace SyriDex.Dialogs;

public sealed partial class TermsOfUseDialog : ContentDialogBase
{
    /// <summary>
    /// Set to true in AgreeAndSubmit_Click so the caller can read the outcome after the dialog
    /// closes.
    /// </summary>
    public bool TermsOfUseAccepted;
    public TermsOfUseDialogViewModel ViewModel = new TermsOfUseDialogViewModel();

    public TermsOfUseDialog() : base(null, true)
    {
        // Must run before the two Set methods, because they fill termsOfUseText and
        // privacyPolicyText, which this call creates.
        this.InitializeComponent();
        SetTermsOfUse();
        SetPrivacyPolicy();
    }

    private void SetTermsOfUse()
    {
        var localTextTermsOfUse = "terms_of_use".GetLocalized();
        var localTextTermsOfUseDetails = "dialog_terms_of_use_details".GetLocalized();

        var termsOfUseLinkInline = new Hyperlink()
        {
            NavigateUri = new Uri(Config.Instance.PlatformTermsOfUseUrl)
        };
        termsOfUseLinkInline.Inlines.Add(new Run() { Text = localTextTermsOfUse });
        // One "{0}" is expected: "Read our {0} now" gives ["Read our ", " now"]. Without it, Split
        // returns one element and messages[1] throws IndexOutOfRangeException.
        var messages = localTextTermsOfUseDetails.Split("{0}");
        termsOfUseText.Inlines.Add(new Run() { Text = messages[0] });
        termsOfUseText.Inlines.Add(termsOfUseLinkInline);
        termsOfUseText.Inlines.Add(new Run() { Text = messages[1] });
    }

    private void SetPrivacyPolicy()
    {
        var localTextPrivacyPolicy = "privacy_policy".GetLocalized();
        var localTextEduPrivacyPolicy = "edu_privacy_policy".GetLocalized();
        var localTextPrivacyPolicyDetails = "dialog_privacy_policy_details".GetLocalized();

        var privacyPolicyLinkInline = new Hyperlink()
        {
            NavigateUri = new Uri(Config.Instance.PlatformPrivacyPolicyUrl)
        };
        privacyPolicyLinkInline.Inlines.Add(new Run() { Text = localTextPrivacyPolicy });

        var eduPrivacyPolicyLinkInline = new Hyperlink()
        {
            NavigateUri = new Uri(Config.Instance.PlatformEduPrivacyPolicyUrl)
        };
        eduPrivacyPolicyLinkInline.Inlines.Add(new Run() { Text = localTextEduPrivacyPolicy });

        // IndexOf returns -1 for a missing marker, so a missing "{0}" sends control to the else
        // branch.
        var firstLinkPosition = localTextPrivacyPolicyDetails.IndexOf("{0}");
        var secondLinkPosition = localTextPrivacyPolicyDetails.IndexOf("{1}");
        privacyPolicyText.Inlines.Clear();

        // With "See {0} and {1}.", positions 4 and 12 choose this branch, giving "See ", the
        // privacy link, " and ", the edu link and ".".
        if (firstLinkPosition < secondLinkPosition)
        {
            // {0} comes before {1}, so add privacyPolicyLinkInline first
            var messages = localTextPrivacyPolicyDetails.Split("{0}");
            privacyPolicyText.Inlines.Add(new Run() { Text = messages[0] });
            privacyPolicyText.Inlines.Add(privacyPolicyLinkInline);

            // Continue processing for {1}
            var secondMessage = messages[1].Split("{1}");
            privacyPolicyText.Inlines.Add(new Run() { Text = secondMessage[0] });
            privacyPolicyText.Inlines.Add(eduPrivacyPolicyLinkInline);
            privacyPolicyText.Inlines.Add(new Run() { Text = secondMessage[1] });
        }
        else
        {
            // {1} comes before {0}, so add eduPrivacyPolicyLinkInline first
            var messages = localTextPrivacyPolicyDetails.Split("{1}");
            privacyPolicyText.Inlines.Add(new Run() { Text = messages[0] });
            privacyPolicyText.Inlines.Add(eduPrivacyPolicyLinkInline);

            // Continue processing for {0}
            var secondMessage = messages[1].Split("{0}");
            privacyPolicyText.Inlines.Add(new Run() { Text = secondMessage[0] });
            privacyPolicyText.Inlines.Add(privacyPolicyLinkInline);
            // Only this branch puts a space before the trailing text.
            privacyPolicyText.Inlines.Add(new Run() { Text = " " + secondMessage[1] });
        }
    }

    private void AgreeAndSubmit_Click(object sender, RoutedEventArgs e)
    {
        TermsOfUseAccepted = true;
        Dismiss();
    }

    private void Checkbox_Checked(object sender, RoutedEventArgs e)
    {
        // IsChecked is nullable, and GetValueOrDefault counts null as unchecked, so both boxes
        // must be plainly checked.
        ViewModel.UserAgreedToAllPolicyAndTerms(this.privacyPolicyCheckbox.IsChecked.GetValueOrDefault() && this.termsOfUseCheckbox.IsChecked.GetValueOrDefault());
    }

    private void Checkbox_UnChecked(object sender, RoutedEventArgs e)
    {
        // Clearing either box reports false at once, without reading the other box.
        ViewModel.UserAgreedToAllPolicyAndTerms(false);
    }
}
