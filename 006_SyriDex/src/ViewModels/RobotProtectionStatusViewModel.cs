/*
 * Fills the texts of a robot temperature protection notice. All properties start as empty strings,
 * so SetProtectionStatus must be called before the view shows them. It sets the learn-more label
 * and help link, then two title and message pairs and the button label, chosen by the status.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;

namespace SyriDex.ViewModels;

public class RobotProtectionStatusViewModel : ObservableObject
{
    /// <summary>
    /// Plain public field, so assigning it raises no change notification; a view must read it after
    /// SetProtectionStatus.
    /// </summary>
    public string GetMoreHelpUrl = "";

    private string _learnMore = "";
    public string LearnMoreText
    {
        get => _learnMore;
        set => SetProperty(ref _learnMore, value);
    }
    private string _warningTitle1 = "";
    public string WarningTitle1
    {
        get => _warningTitle1;
        set => SetProperty(ref _warningTitle1, value);
    }
    private string _warningTitle2 = "";
    public string WarningTitle2
    {
        get => _warningTitle2;
        set => SetProperty(ref _warningTitle2, value);
    }
    private string _warningText1 = "";
    public string WarningText1
    {
        get => _warningText1;
        set => SetProperty(ref _warningText1, value);
    }
    private string _warningText2 = "";
    public string WarningText2
    {
        get => _warningText2;
        set => SetProperty(ref _warningText2, value);
    }
    private string _actionButtonText = "";
    public string ActionButtonText
    {
        get => _actionButtonText;
        set => SetProperty(ref _actionButtonText, value);
    }

    private ProtectionStatuses _protectionStatus;
    public void SetProtectionStatus(ProtectionStatuses protectionStatus)
    {
        //Set common ones
        LearnMoreText = "learn_more".GetLocalized();
        // The same link is used for both status branches; it is read from Config on each call.
        GetMoreHelpUrl = Config.Instance.TemperatureWarningLearnMore;

        //Set based on type
        _protectionStatus = protectionStatus;
        // Only ProtectionStatusWarning gets the ordinary warning texts. Every other status value,
        // not only a critical one, falls to the critical texts below.
        if (_protectionStatus == ProtectionStatuses.ProtectionStatusWarning)
        {
            WarningTitle1 = "temperature_warning".GetLocalized();
            WarningText1 = "temperature_warning_message".GetLocalized();
            // The second title and the button label are the same in both branches; only the first
            // title and both messages differ.
            WarningTitle2 = "how_to_fix".GetLocalized();
            WarningText2 = "temperature_warning_fix_it".GetLocalized();
            ActionButtonText = "okay".GetLocalized();
        }
        else //Critical
        {
            WarningTitle1 = "critical_temperature_warning".GetLocalized();
            WarningText1 = "critical_temperature_warning_message".GetLocalized();
            WarningTitle2 = "how_to_fix".GetLocalized();
            WarningText2 = "critical_temperature_warning_fix_it".GetLocalized();
            ActionButtonText = "okay".GetLocalized();
        }
    }
}
