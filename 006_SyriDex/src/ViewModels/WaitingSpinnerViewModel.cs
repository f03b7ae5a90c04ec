/*
 * Holds the text for a waiting spinner, starting with the localized please-wait message; Message
 * can be reassigned and notifies the view.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

namespace SyriDex.ViewModels;
public class WaitingSpinnerViewModel : ObservableObject
{
    private string _message;

    public string Message
    {
        get => _message;
        set => SetProperty(ref _message, value);
    }
    
    public WaitingSpinnerViewModel()
    {
        Message = "progress_please_wait".GetLocalized();
    }
}
