/*
 * Backs the settings page with localized captions, a version and locale summary line, the
 * getting-started toggle and the names of six sensitivity levels, all set once in the constructor.
 * Only SetGettingStartedEnabled changes state afterwards; it writes the choice to
 * LocalUserSettings before updating the bound flag. The debug and collision-sensitivity sections
 * start hidden.
 */
using System.Collections.Generic;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using LorveRix.Helpers;
using LorveRix.Extensions;

namespace SyriDex.ViewModels;

public class SettingsViewModel : ObservableObject
{
    /// <summary>
    /// Initialised inline so the constructor can Add to it. Add changes the list in place without a
    /// change notification, so only assigning a new list through SensitivityLevelNames informs the
    /// view.
    /// </summary>
    private List<string> _sensitivityLevelNames = new();
    private bool _showDebugSection;
    
    /// <summary>
    /// ShowGettingStarted decides whether the option appears at all; GettingStartedEnabled holds
    /// its current on or off value.
    /// </summary>
    private bool _showGettingStarted;
    private bool _gettingStartedEnabled;
    private string _showGettingStartedTitle;
    
    private string _about;
    private string _javascriptWiki;
    private string _support;
    private string _acknowledgments;
    private string _appVersion;
    private string _thresholdLabel;
    private string _sensitivityLabel;
    private string _update;
    private string _updateSensitivityResponse;
    private bool _showCollisionSensitivity;

    public bool ShowDebugSection
    {
        get => _showDebugSection;
        set => SetProperty(ref _showDebugSection, value);
    }
    
    public bool ShowGettingStarted
    {
        get => _showGettingStarted;
        set => SetProperty(ref _showGettingStarted, value);
    }
    
    public bool GettingStartedEnabled
    {
        get => _gettingStartedEnabled;
        set => SetProperty(ref _gettingStartedEnabled, value);
    }
    
    public string ShowGettingStartedTitle
    {
        get => _showGettingStartedTitle;
        set => SetProperty(ref _showGettingStartedTitle, value);
    }

    public string About
    {
        get => _about;
        set => SetProperty(ref _about, value);
    }

    public string JavascriptWiki
    {
        get => _javascriptWiki;
        set => SetProperty(ref _javascriptWiki, value);
    }

    public string Support
    {
        get => _support;
        set => SetProperty(ref _support, value);
    }

    public string Acknowledgments
    {
        get => _acknowledgments;
        set => SetProperty(ref _acknowledgments, value);
    }

    public string AppVersion
    {
        get => _appVersion;
        set => SetProperty(ref _appVersion, value);
    }
    
    public string ThresholdLabel
    {
        get => _thresholdLabel;
        set => SetProperty(ref _thresholdLabel, value);
    }
    
    public string SensitivityLabel
    {
        get => _sensitivityLabel;
        set => SetProperty(ref _sensitivityLabel, value);
    }
    
    public List<string> SensitivityLevelNames
    {
        get => _sensitivityLevelNames;
        set => SetProperty(ref _sensitivityLevelNames, value);
    }

    public string Update
    {
        get => _update;
        set => SetProperty(ref _update, value);
    }

    public string UpdateSensitivityResponse
    {
        get => _updateSensitivityResponse;
        set => SetProperty(ref _updateSensitivityResponse, value);
    }

    public bool ShowCollisionSensitivity
    {
        get => _showCollisionSensitivity;
        set => SetProperty(ref _showCollisionSensitivity, value);
    }

    public SettingsViewModel()
    {
        About = "about".GetLocalized();
        JavascriptWiki = "javascript_wiki".GetLocalized();
        Support = "support".GetLocalized();
        Acknowledgments = "acknowledgements".GetLocalized();
        Update = "update".GetLocalized();
        // These two labels are fixed English text rather than localized resources.
        ThresholdLabel = "Threshold";
        SensitivityLabel = "Sensitivity";
        UpdateSensitivityResponse = "";
        // Joins four parts: the localized version format filled with App.GetAppVersion() under the
        // current culture, the UI culture name, the localized language_code string and the
        // GetCanvasLocalString result for the UI culture. If the format were "Version {0}" and the
        // UI culture en-US, the line would begin "Version 1.2 Local: en-US Platform: ...".
        AppVersion = $"{string.Format(CultureInfo.CurrentCulture, "app_version_format".GetLocalized(), App.GetAppVersion())} " +
                     $"Local: {CultureInfo.CurrentUICulture.Name} " +
                     $"Platform: {"language_code".GetLocalized()} " +
                     $"Editors: {CultureInfo.CurrentUICulture.GetCanvasLocalString()}";
        
        ShowGettingStartedTitle = "show_getting_started_title".GetLocalized();
        // Both values are read once at construction; this view model does not observe
        // LocalUserSettings afterwards.
        GettingStartedEnabled = LocalUserSettings.Instance.GettingStartedEnabled;
        ShowGettingStarted = LocalUserSettings.Instance.IsUserInClasscodeMode();

        // Six levels, ordered by name from most to least sensitive: SuperHigh at index 0 through
        // VeryLow at index 5.
        SensitivityLevelNames.Add("SuperHigh");
        SensitivityLevelNames.Add("VeryHigh");
        SensitivityLevelNames.Add("High");
        SensitivityLevelNames.Add("Medium");
        SensitivityLevelNames.Add("Low");
        SensitivityLevelNames.Add("VeryLow");

        ShowDebugSection = false;
        ShowCollisionSensitivity = false;
    }

    /// <summary>
    /// Persists first, then updates the bound property, so the stored setting and the view agree
    /// once the call returns.
    /// </summary>
    public void SetGettingStartedEnabled(bool enabled)
    {
        LocalUserSettings.Instance.SetGettingStartedEnabled(enabled);
        GettingStartedEnabled = enabled;
    }
}
