/*
 * Exposes a bindable button background that starts as Transparent and an icon URL that defaults to
 * a packaged ms-appx SVG asset.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace SyriDex.ViewModels;

internal class AskAiViewModel : ObservableObject
{
    private string _buttonBackground;
    private string _imageUrl = "ms-appx:///Images/ai_icon.svg";

    public string ButtonBackground
    {
        get { return _buttonBackground; }
        set { SetProperty(ref _buttonBackground, value); }
    }

    public string ImageUrl
    {
        get { return _imageUrl; }
        set { SetProperty(ref _imageUrl, value); }
    }

    public AskAiViewModel()
    {
        ButtonBackground = "Transparent";
    }
    ~AskAiViewModel()
    {
    }
}
