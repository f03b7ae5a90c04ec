/*
 * Backs the connected-robot options panel: robot name, icon, battery image, firmware and hardware
 * details, volume, deep sleep and optional firmware update visibility, plus localized labels. The
 * constructor reads all of these from the RobotManager singleton. It also subscribes to the
 * manager's connection event and to the current toy's power changes; ShutdownListeners removes
 * both and is also run by the finalizer. Battery updates arrive through PowerChanged and are
 * queued onto the dispatcher queue captured at construction. The speaker volume is fetched on a
 * worker thread and reported through RobotVolumeHandler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;

using Newtonsoft.Json;

using LorveRix.Manager;
using LorveRix.Robot;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;

using LorveRix.Extensions;

using SyriDex.Services;

using System.Globalization;
using System.Text.RegularExpressions;

namespace SyriDex.ViewModels;

public class RobotOptionsViewModel : ObservableObject
{
    private const string _baseRobotImagePath = "../Images/Robots/";
    private const string _baseBatteryImagePath = "../Images/Battery/";

    /// <summary>
    /// Raised with the speaker volume converted to short once GetAudioVolume's request calls back.
    /// It is not passed through the dispatcher queue, so subscribers receive it on whichever thread
    /// runs that callback.
    /// </summary>
    public event EventHandler<short> RobotVolumeHandler;
    /// <summary>
    /// Captured on the constructing thread so that PowerChanged can apply battery changes there.
    /// </summary>
    private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    /// <summary>
    /// Placeholder until the constructor sets the connected robot's icon.
    /// </summary>
    private string _robotImage = "../Images/Robots/bolt_black.svg";
    public string RobotImage
    {
        get => _robotImage;
        set => SetProperty(ref _robotImage, value);
    }

    private string _robotName = "";
    public string RobotName
    {
        get => _robotName;
        set => SetProperty(ref _robotName, value);
    }

    private string _batteryLevelImage = "../Images/Battery/battery_level1.svg";
    public string BatteryLevelImage
    {
        get => _batteryLevelImage;
        set => SetProperty(ref _batteryLevelImage, value);
    }

    private string _disconncetButton;
    public string DisconncetButton
    {
        get => _disconncetButton;
        set => SetProperty(ref _disconncetButton, value);
    }

    private string _connectedRobot;
    public string ConnectedRobot
    {
        get => _connectedRobot;
        set => SetProperty(ref _connectedRobot, value);
    }

    private string _turnOffRobot;
    public string TunrOffRobot
    {
        get => _turnOffRobot;
        set => SetProperty(ref _turnOffRobot, value);
    }

    private string _turnOffRobotDescription;
    public string TunrOffRobotDescription
    {
        get => _turnOffRobotDescription;
        set => SetProperty(ref _turnOffRobotDescription, value);
    }

    private string _cancel;
    public string Cancel
    {
        get => _cancel;
        set => SetProperty(ref _cancel, value);
    }

    private string _okay;
    public string Okay
    {
        get => _okay;
        set => SetProperty(ref _okay, value);
    }

    private string _learnMore;
    public string LearnMode
    {
        get => _learnMore;
        set => SetProperty(ref _learnMore, value);
    }

    private string _firmwareUpdate;
    public string FirmwareUpdate
    {
        get => _firmwareUpdate;
        set => SetProperty(ref _firmwareUpdate, value);
    }

    private string _optionalFirmwareUpdate;
    public string OptionalFirmwareUpdate
    {
        get => _optionalFirmwareUpdate;
        set => SetProperty(ref _optionalFirmwareUpdate, value);
    }

    private string _optionalFirmwareUpdateDescription;
    public string OptionalFirmwareUpdateDescription
    {
        get => _optionalFirmwareUpdateDescription;
        set => SetProperty(ref _optionalFirmwareUpdateDescription, value);
    }

    private string _titleUpdateConfirmation;
    public string TitleUpdateConfirmation
    {
        get => _titleUpdateConfirmation;
        set => SetProperty(ref _titleUpdateConfirmation, value);
    }

    private string _updateConfirmationDescription;
    public string UpdateConfirmationDescription
    {
        get => _updateConfirmationDescription;
        set => SetProperty(ref _updateConfirmationDescription, value);
    }

    private string _updateFirmware;
    public string UpdateFirmware
    {
        get => _updateFirmware;
        set => SetProperty(ref _updateFirmware, value);
    }

    private string _areYouSureFirmwareUpdate;
    public string AreYouSureFirmwareUpdate
    {
        get => _areYouSureFirmwareUpdate;
        set => SetProperty(ref _areYouSureFirmwareUpdate, value);
    }

    private string _firmwareVersion;
    public string FirmwareVersion
    {
        get => _firmwareVersion;
        set => SetProperty(ref _firmwareVersion, value);
    }

    private string _manufacturingDate;
    public string ManufacturingDate
    {
        get => _manufacturingDate;
        set => SetProperty(ref _manufacturingDate, value);
    }

    private string _boardRevision;
    public string BoardRevision
    {
        get => _boardRevision;
        set => SetProperty(ref _boardRevision, value);
    }


    private string _macAddress;
    public string MacAddress
    {
        get => _macAddress;
        set => SetProperty(ref _macAddress, value);
    }

    private string _robotVolumeLabel;
    public string RobotVolumeLabel
    {
        get => _robotVolumeLabel;
        set => SetProperty(ref _robotVolumeLabel, value);
    }

    private bool _showVolumeSection;
    public bool ShowVolumeSection
    {
        get => _showVolumeSection;
        set => SetProperty(ref _showVolumeSection, value);
    }

    private bool _showDeepSleepSection;
    public bool ShowDeepSleepSection
    {
        get => _showDeepSleepSection;
        set => SetProperty(ref _showDeepSleepSection, value);
    }

    private bool _showBatteryDetail;
    public bool ShowBatteryDetail
    {
        get => _showBatteryDetail;
        set => SetProperty(ref _showBatteryDetail, value);
    }

    private string _batteryDetailMessage;
    public string BatteryDetailMessage
    {
        get => _batteryDetailMessage;
        set => SetProperty(ref _batteryDetailMessage, value);
    }

    private bool _showOverlayBackground;
    public bool ShowOverlayBackground
    {
        get => _showOverlayBackground;
        set => SetProperty(ref _showOverlayBackground, value);
    }

    private bool _showFirmwareUpdateSection;
    public bool ShowFirmwareUpdateSection
    {
        get => _showFirmwareUpdateSection;
        set => SetProperty(ref _showFirmwareUpdateSection, value);
    }

    private bool _showOptionalFirmwareUpdateSection;
    public bool ShowOptionalFirmwareUpdateSection
    {
        get => _showOptionalFirmwareUpdateSection;
        set => SetProperty(ref _showOptionalFirmwareUpdateSection, value);
    }

    private bool _showForceFirmwareUpdate;
    public bool ShowForceFirmwareUpdate
    {
        get => _showForceFirmwareUpdate;
        set => SetProperty(ref _showForceFirmwareUpdate, value);
    }

    private bool _showOptionalFirmwareUpdateVerify;
    public bool ShowOptionalFirmwareUpdateVerify
    {
        get => _showOptionalFirmwareUpdateVerify;
        set => SetProperty(ref _showOptionalFirmwareUpdateVerify, value);
    }

    private bool _showOptionalFirmwareUpdateConfirmation;
    public bool ShowOptionalFirmwareUpdateConfirmation
    {
        get => _showOptionalFirmwareUpdateConfirmation;
        set => SetProperty(ref _showOptionalFirmwareUpdateConfirmation, value);
    }

    private string _learnMoreUrl;
    public string LearnMoreUrl
    {
        get => _learnMoreUrl;
        set => SetProperty(ref _learnMoreUrl, value);
    }

    internal async Task DisconnectToyAsync()
    {
        await RobotManager.Instance.DisconnectToy(true);
    }

    public RobotOptionsViewModel()
    {
        // GetToy() must return a toy at construction. This line and the reads below dereference it
        // directly, so a null toy throws NullReferenceException before any label is set.
        RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatus;
        RobotManager.Instance.GetToy().PowerChanged += PowerChanged;

        Cancel = "cancel".GetLocalized();
        Okay = "okay".GetLocalized();
        LearnMode = "learn_more".GetLocalized();
        DisconncetButton = "disconnect".GetLocalized();
        ConnectedRobot = "connected_robot".GetLocalized();
        TunrOffRobot = "turn_off_your_robot".GetLocalized();
        TunrOffRobotDescription = "turn_off_robot_description".GetLocalized();
        FirmwareUpdate = "firmware_update".GetLocalized();
        OptionalFirmwareUpdate = "title_optional_firmware".GetLocalized();
        OptionalFirmwareUpdateDescription = "optional_firmware_update_description".GetLocalized();
        TitleUpdateConfirmation = "title_update_confirmation".GetLocalized();
        UpdateConfirmationDescription = "update_confirmation_description".GetLocalized();
        UpdateFirmware = "update_firmware".GetLocalized();
        AreYouSureFirmwareUpdate = "are_you_sure_firmware_update".GetLocalized();

        FirmwareVersion = GetFirmwareVersionString();
        RobotName = RobotManager.Instance.GetToy().Name;
        RobotImage = RobotManager.Instance.GetToy().RobotType.ChooseRobotIconPath;
        SetBatteryImage(RobotManager.Instance.GetToy().PowerState);
        // Deep sleep visibility comes from the manager, while volume visibility depends on whether
        // the robot type has an external speaker.
        ShowDeepSleepSection = RobotManager.Instance.RobotSupportsDeepSleep;
        ShowVolumeSection = RobotManager.Instance.GetToy().RobotType.HasExternalSpeaker;
        RobotVolumeLabel = string.Format(CultureInfo.CurrentCulture, "robot_name_volume".GetLocalized(), RobotManager.Instance.GetToy().RobotType.DisplayName);
        // Starts the volume request without waiting; the result arrives later through
        // RobotVolumeHandler.
        GetAudioVolume();

        LearnMoreUrl = "https://support.example/firmware-updates";

        // The optional firmware update section shows only for a BOLT_PLUS toy type that the
        // manager reports as having an optional update; every other robot keeps it hidden.
        ShowOptionalFirmwareUpdateSection = RobotManager.Instance.GetToy().RobotType.ToyType == RobotType.BOLT_PLUS.ToyType && RobotManager.Instance.HasOptionalFirmwareUpdate;

        // Cleared first so the label stays empty when the id is missing or does not parse.
        MacAddress = string.Empty;
        string deviceId = RobotManager.Instance.GetMacAddress();
        // ulong.TryParse reads the id as a decimal integer, so an id holding hex letters or
        // separators fails and leaves MacAddress empty.
        if (!string.IsNullOrEmpty(deviceId) && ulong.TryParse(deviceId, out var deviceAddress))
        {
            // "X12" keeps the leading zeros of a 48-bit address, and a longer odd digit count is
            // padded with one leading zero before the pairing below. A value of 0xABC displays as
            // 00-00-00-00-0A-BC.
            var addressSplits = deviceAddress.ToString("X12");
            addressSplits = addressSplits.PadLeft(addressSplits.Length + addressSplits.Length % 2, '0');
            // Splits the hex string into two-character groups joined by hyphens, so 0000000ABCDE
            // becomes 00-00-00-0A-BC-DE, shown after the localized label and a space.
            deviceId = string.Join("-", Regex.Matches(addressSplits, ".{2}").Cast<Match>());
            MacAddress = "mac_address".GetLocalized() + " " + deviceId;
        }

        // Board revision and manufacturing date are shown only when the manager returns non-null;
        // otherwise their labels stay empty strings.
        var boardRevision = RobotManager.Instance.GetBoardRevision();
        BoardRevision = string.Empty;
        if (boardRevision != null)
        {
            BoardRevision = $"{"board_revision_description".GetLocalized()} {boardRevision}";
        }

        var manufacturingDate = RobotManager.Instance.GetManufacturingDate();
        ManufacturingDate = string.Empty;
        if (manufacturingDate != null)
        {
            // The "d" format is the current culture's short date pattern.
            ManufacturingDate = "manufacturing_date_description".GetLocalized() + " " + manufacturingDate?.ToString("d", CultureInfo.CurrentCulture);
        }

        // Battery details start hidden, though every SetBatteryImage call still fills
        // BatteryDetailMessage.
        ShowBatteryDetail = false;
    }

    /// <summary>
    /// Runs ShutdownListeners when the object is finalized; calling ShutdownListeners directly
    /// unsubscribes at a known point instead.
    /// </summary>
    ~RobotOptionsViewModel()
    {
        ShutdownListeners();
    }

    public void ShutdownListeners()
    {
        RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatus;
        // Guards against GetToy() returning null at shutdown; the power handler is removed from
        // whichever toy GetToy() returns at this point.
        if (RobotManager.Instance.GetToy() != null)
        {
            RobotManager.Instance.GetToy().PowerChanged -= PowerChanged;
        }
    }

    private void GetAudioVolume()
    {
        // Runs the volume request on the thread pool; a failed task is passed to HandleContinue
        // with this method's label.
        Task.Run(async () =>
        {
            await RobotManager.Instance.GetRobotSpeakerVolumeAsync((audioVolume) =>
            {
                RobotVolumeHandler?.Invoke(this, Convert.ToInt16(audioVolume));
            }, null);
        }).ContinueWith(t => { t.HandleContinue("RobotOptionsViewModel.GetAudioVolume error", true); });
    }

    /// <summary>
    /// Declared async void because it is an event handler. The battery update is queued onto the
    /// captured dispatcher queue so the bound image changes on that thread.
    /// </summary>
    private async void PowerChanged(object sender, RobotPower power)
    {
        await _dispatcherQueue.EnqueueAsync(() =>
        {
            SetBatteryImage(power);
        });
    }

    private void ToyConnectionStatus(object sender, RobotConnectionStatus e)
    {
    }

    /// <summary>
    /// Maps the six known power levels to an image in the battery folder. Charging shows the
    /// charging icon, Percent19To0 through Percent100To80 show levels 1 to 5, and any other level
    /// shows connection.svg.
    /// </summary>
    private void SetBatteryImage(RobotPower robotPower)
    {
        if (robotPower.RobotPowerLevel == RobotPowerLevel.Charging)
        {
            BatteryLevelImage = _baseBatteryImagePath + "battery_charging.svg";
        }
        else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent19To0)
        {
            BatteryLevelImage = _baseBatteryImagePath + "battery_level1.svg";
        }
        else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent39To20)
        {
            BatteryLevelImage = _baseBatteryImagePath + "battery_level2.svg";
        }
        else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent59To40)
        {
            BatteryLevelImage = _baseBatteryImagePath + "battery_level3.svg";
        }
        else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent79To60)
        {
            BatteryLevelImage = _baseBatteryImagePath + "battery_level4.svg";
        }
        else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent100To80)
        {
            BatteryLevelImage = _baseBatteryImagePath + "battery_level5.svg";
        }
        else
        {
            BatteryLevelImage = _baseBatteryImagePath + "connection.svg";
        }
        

        // Checks the toy's runtime type on each call, not the type it had at construction.
        if (RobotManager.Instance.GetToy() is SytavanEduMini)
        {
            // For Mini, we need to trim the raw value down to be the actual percent
            BatteryDetailMessage = $"Battery details - Value: {robotPower.Value / 100.0f:0.00##} State: {robotPower.State}";
        }
        else
        {
            // Other robots show the raw value unscaled.
            BatteryDetailMessage = $"Battery details - Value: {robotPower.Value} State: {robotPower.State}";
        }
    }

    /// <summary>
    /// Builds the firmware text from the manager's version list. With two or more entries it
    /// formats a primary and a secondary version, with one it formats that one, and with none it
    /// returns an empty string.
    /// </summary>
    private string GetFirmwareVersionString()
    {
        var fwVersions = RobotManager.Instance.GetRobotFirmwareVersions();
        {
            if (fwVersions.Count > 1)
            {
                // Primary is the entry whose path equals NordicBinPath, falling back to the first
                // entry. Secondary matches StBinPath, falling back to the last entry. With two
                // unmatched entries that gives first and last, and any entries between them are
                // not shown.
                var primary = fwVersions.Where((version) => version.Path.Value == FirmwareUpdatePath.NordicBinPath.Value).FirstOrDefault() ?? fwVersions.First();
                var secondary = fwVersions.Where((version) => version.Path.Value == FirmwareUpdatePath.StBinPath.Value).FirstOrDefault() ?? fwVersions.Last();
                // The resource string receives primary as placeholder 0 and secondary as
                // placeholder 1, each formatted through its own ToString.
                return string.Format("robot_firmware_versions_multiple".GetLocalized(), primary, secondary);
            }
            else if (fwVersions.Count == 1)
            {
                return string.Format("robot_firmware_version".GetLocalized(), fwVersions.First());
            }
        }

        return "";
    }
}
