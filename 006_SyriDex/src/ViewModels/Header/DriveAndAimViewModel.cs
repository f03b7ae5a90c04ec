/*
 * Holds bindable appearance values for a header button: a background string and two image paths,
 * with each setter raising change notification through SetProperty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI.Helpers;
namespace SyriDex.ViewModels.Header;
internal class DriveAndAimViewModel : ObservableObject
{
    private string _buttonBackground;
    public string ButtonBackground
    {
        get => _buttonBackground;
        set => SetProperty(ref _buttonBackground, value);
    }

    private string _aimImageUrl = "ms-appx:///Images/ic_aim.svg";
    public string AimImageUrl
    {
        get => _aimImageUrl;
        set => SetProperty(ref _aimImageUrl, value);
    }
    
    private string _driveImageUrl = "ms-appx:///Images/ic_drive.svg";
    public string DriveImageUrl
    {
        get => _driveImageUrl;
        set => SetProperty(ref _driveImageUrl, value);
    }

    public DriveAndAimViewModel()
    {
        // The button starts with no visible fill.
        ButtonBackground = "Transparent";
    }

    ~DriveAndAimViewModel()
    {
    }
}
