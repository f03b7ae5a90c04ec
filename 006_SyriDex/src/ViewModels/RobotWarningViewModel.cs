/*
 * Turns a RobotWarning into the text, images and visibility flags that a warning dialog binds to,
 * and raises change notifications through ObservableObject.SetProperty. SetWarning stores the
 * warning and fills the display properties from its State. OnDismissDialog later reads that stored
 * warning, so SetWarning must run first. LowBattery is the only state that also acts on the robot:
 * it asks the RobotManager singleton for the low-battery display, and dismissing that warning
 * restores the default display.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using System.Globalization;
using static CommunityToolkit.WinUI.StringExtensions;

namespace SyriDex.ViewModels;

public class RobotWarningViewModel : ObservableObject
{
    /// <summary>
    /// Set only by SetWarning and null until then, so OnDismissDialog needs SetWarning to have run
    /// or reading State throws.
    /// </summary>
    private RobotWarning _robotWarning;
    private string _learnMore = "";
    private string _warningTitle1 = "";
    private string _warningTitle2 = "";
    private string _warningText1 = "";
    private string _warningText2 = "";
    private string _actionButtonText = "";
    /// <summary>
    /// Starting image; every branch of SetWarning overwrites it.
    /// </summary>
    private string _warningImageUrl = "ms-appx:///Images/ic_rvr_efuse.svg";
    /// <summary>
    /// Starting animation; SetWarning changes this and ShowWarningAnimation only in the LowBattery
    /// and CriticalLowBattery cases, so other states keep whatever values these held before.
    /// </summary>
    private string _warningAnimationUrl = "ms-appx:///Animations/low_battery.json";
    /// <summary>
    /// A plain public field rather than a property, so assigning it raises no change notification;
    /// SetWarning sets the learn-more URL by default and the connection help URL for the two
    /// battery states.
    /// </summary>
    public string GetMoreHelpUrl = "";
    private bool _showWarningSection1 = false;
    private bool _showWarningSection2 = false;
    private bool _showWarningAnimation = false;

    public string LearnMoreText
    {
        get => _learnMore;
        set => SetProperty(ref _learnMore, value);
    }

    public bool ShowWarningSection1
    {
        get => _showWarningSection1;
        set => SetProperty(ref _showWarningSection1, value);
    }

    public bool ShowWarningSection2
    {
        get => _showWarningSection2;
        set => SetProperty(ref _showWarningSection2, value);
    }

    public string WarningTitle1
    {
        get => _warningTitle1;
        set => SetProperty(ref _warningTitle1, value);
    }

    public string WarningTitle2
    {
        get => _warningTitle2;
        set => SetProperty(ref _warningTitle2, value);
    }

    public string WarningText1
    {
        get => _warningText1;
        set => SetProperty(ref _warningText1, value);
    }

    public string WarningText2
    {
        get => _warningText2;
        set => SetProperty(ref _warningText2, value);
    }

    public string ActionButtonText
    {
        get => _actionButtonText;
        set => SetProperty(ref _actionButtonText, value);
    }

    public string WarningImageUrl
    {
        get => _warningImageUrl;
        set => SetProperty(ref _warningImageUrl, value);
    }

    public bool ShowWarningAnimation
    {
        get => _showWarningAnimation;
        set => SetProperty(ref _showWarningAnimation, value);
    }

    public string WarningAnimationUrl
    {
        get => _warningAnimationUrl;
        set => SetProperty(ref _warningAnimationUrl, value);
    }

    public void SetWarning(RobotWarning robotWarning)
    {
        // Defaults are written before the switch so the battery cases can override them: both
        // sections shown, plus the learn-more text and URL.
        ShowWarningSection1 = true;
        ShowWarningSection2 = true;
        LearnMoreText = "learn_more".GetLocalized();
        GetMoreHelpUrl = Config.Instance.RVRWarningLearnMoreUrl;
        _robotWarning = robotWarning;
        switch (_robotWarning.State)
        {
            // The five fault states share one shape: a warning title and text, the shared
            // how_to_fix heading with a second text, and an action label. They differ only in
            // resource keys and icon, and MotorFault reuses the stall icon.
            case RobotWarningState.ElectronicFuse:
                WarningTitle1 = "efuse_warning".GetLocalized();
                WarningText1 = "efuse_warning_text1".GetLocalized();
                WarningTitle2 = "how_to_fix".GetLocalized();
                WarningText2 = "efuse_warning_text2".GetLocalized();
                ActionButtonText = "reset_efuse".GetLocalized();
                WarningImageUrl = "ms-appx:///Images/ic_rvr_efuse.svg";
                break;
            case RobotWarningState.Overheating:
                WarningTitle1 = "overheating_warning".GetLocalized();
                WarningText1 = "overheating_text1".GetLocalized();
                WarningTitle2 = "how_to_fix".GetLocalized();
                WarningText2 = "overheating_text2".GetLocalized();
                ActionButtonText = "got_it".GetLocalized();
                WarningImageUrl = "ms-appx:///Images/ic_rvr_temp_warning.svg";
                break;
            case RobotWarningState.CriticalOverheating:
                WarningTitle1 = "critical_overheating_warning".GetLocalized();
                WarningText1 = "critical_overheating_text1".GetLocalized();
                WarningTitle2 = "how_to_fix".GetLocalized();
                WarningText2 = "critical_overheating_text2".GetLocalized();
                ActionButtonText = "got_it".GetLocalized();
                WarningImageUrl = "ms-appx:///Images/ic_rvr_critical_temp.svg";
                break;
            case RobotWarningState.StallProtection:
                WarningTitle1 = "stall_protection_warning".GetLocalized();
                WarningText1 = "stall_protection_text1".GetLocalized();
                WarningTitle2 = "how_to_fix".GetLocalized();
                WarningText2 = "stall_protection_text2".GetLocalized();
                ActionButtonText = "got_it".GetLocalized();
                WarningImageUrl = "ms-appx:///Images/ic_rvr_stalled.svg";
                break;
            case RobotWarningState.MotorFault:
                WarningTitle1 = "motor_fault_warning".GetLocalized();
                WarningText1 = "motor_fault_warning_text1".GetLocalized();
                WarningTitle2 = "how_to_fix".GetLocalized();
                WarningText2 = "motor_fault_warning_text2".GetLocalized();
                ActionButtonText = "got_it".GetLocalized();
                WarningImageUrl = "ms-appx:///Images/ic_rvr_stalled.svg";
                break;
            // Hides the second section and swaps the help link for the connection help URL.
            case RobotWarningState.LowBattery:
                ShowWarningSection2 = false;
                // Falls back from the user's robot type display name to the warning's own
                // RobotName, then to an empty string, so the format argument is never null; with
                // no robot type and a null RobotName the placeholder receives "".
                var robotName = LocalUserSettings.Instance.UserRobotType?.DisplayName ?? _robotWarning.RobotName ?? "";
                WarningTitle1 = "low_battery_title".GetLocalized();
                WarningText1 = string.Format(CultureInfo.CurrentCulture, "low_battery_message".GetLocalized(), robotName);
                WarningTitle2 = "";
                WarningText2 = "";
                ActionButtonText = "close".GetLocalized();
                LearnMoreText = "need_help".GetLocalized();
                GetMoreHelpUrl = Config.Instance.ConnectionHelpUrl;
                WarningImageUrl = "ms-appx:///Images/Battery/battery_level1.svg";
                WarningAnimationUrl = "ms-appx:///Animations/low_battery.json";
                ShowWarningAnimation = true;
                // Changes the robot's own display; OnDismissDialog undoes this by calling
                // SetDefaultDisplay(null).
                RobotManager.Instance.ShowLowBatteryDisplay();
                break;
            // Same layout as LowBattery but with a fixed message, a connection-failed image and
            // animation, and no RobotManager call, so dismissing it leaves the robot display
            // alone.
            case RobotWarningState.CriticalLowBattery:
                ShowWarningSection2 = false;
                WarningTitle1 = "low_battery_title".GetLocalized();
                WarningText1 = "critical_low_battery_message".GetLocalized();
                WarningTitle2 = "";
                WarningText2 = "";
                ActionButtonText = "close".GetLocalized();
                LearnMoreText = "need_help".GetLocalized();
                GetMoreHelpUrl = Config.Instance.ConnectionHelpUrl;
                WarningImageUrl = "ms-appx:///Images/ic_connection_failed.svg";
                WarningAnimationUrl = "ms-appx:///Animations/connection_failed.json";
                ShowWarningAnimation = true;
                break;
            // Unlisted states blank all texts but keep both sections visible from the defaults
            // above, and fall back to the fuse icon.
            default:
                WarningTitle1 = "";
                WarningText1 = "";
                WarningTitle2 = "";
                WarningText2 = "";
                ActionButtonText = "";
                WarningImageUrl = "ms-appx:///Images/ic_rvr_efuse.svg";
                break;
        }
    }

    public void OnDismissDialog()
    {
        // LowBattery is the only state whose SetWarning changed the robot display, so it is the
        // only one reset here.
        if(_robotWarning.State == RobotWarningState.LowBattery)
        {
            RobotManager.Instance.SetDefaultDisplay(null);
        }
    }
}
