/*
 * Holds the localized texts of the terms-of-use dialog and whether the user has agreed to all
 * policies. The texts are set once in the constructor. The agreement flag changes only through
 * UserAgreedToAllPolicyAndTerms, which posts the change to the calling thread's dispatcher queue.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;

namespace SyriDex.ViewModels;

public class TermsOfUseDialogViewModel : ObservableObject
{
    private string _welcomeTitle;
    private string _description;
    private string _termsOfUse;
    private string _privacyPolicyAndEduPrivacyPolicy;
    private string _agreeAndSubmit;
    /// <summary>
    /// Bound agreement state; it stays false until UserAgreedToAllPolicyAndTerms runs its queued
    /// update.
    /// </summary>
    private bool _agreedToAll;

    public string WelcomeTitle
    {
        get => _welcomeTitle;
        set => SetProperty(ref _welcomeTitle, value);
    }

    public string Description
    {
        get => _description;
        set => SetProperty(ref _description, value);
    }
    
    public string TermsOfUse
    {
        get => _termsOfUse;
        set => SetProperty(ref _termsOfUse, value);
    }
    
    public string PrivacyPolicyAndEduPrivacyPolicy
    {
        get => _privacyPolicyAndEduPrivacyPolicy;
        set => SetProperty(ref _privacyPolicyAndEduPrivacyPolicy, value);
    }
    
    public string AgreeAndSubmit
    {
        get => _agreeAndSubmit;
        set => SetProperty(ref _agreeAndSubmit, value);
    }
    
    public bool AgreedToAll
    {
        get => _agreedToAll;
        set => SetProperty(ref _agreedToAll, value);
    }

    public TermsOfUseDialogViewModel()
    {
        WelcomeTitle = "terms_of_use_dialog_title".GetLocalized();
        Description = "terms_of_use_dialog_body".GetLocalized();
        TermsOfUse = "terms_of_use".GetLocalized();
        PrivacyPolicyAndEduPrivacyPolicy = "privacy_policy_and_edu_privacy_policy".GetLocalized();
        AgreeAndSubmit = "agree_and_submit".GetLocalized();
    }

    /// <summary>
    /// Gets the dispatcher queue of the calling thread and enqueues the assignment. The returned
    /// task is not awaited, so the method returns before AgreedToAll changes, and it must be called
    /// on a thread that has a dispatcher queue.
    /// </summary>
    public void UserAgreedToAllPolicyAndTerms(bool agreed)
    {
        DispatcherQueue.GetForCurrentThread().EnqueueAsync(() =>
        {
            AgreedToAll = agreed;
        });
    }
}
