/*
 * Holds the localized text, the image path and the help link for a dialog where an activity code
 * is entered. SetActivityCodeInvalid switches the invalid flag, the header and the image together
 * between the normal state and the invalid-code state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;

namespace SyriDex.ViewModels;

public class ActivityCodeDialogViewModel: ObservableObject
{
    private string _header;

    public string Header
    {
        get { return _header; }
        set { SetProperty(ref _header, value); }
    }

    private string _enterCodeMessage;

    public string EnterCodeMessage
    {
        get { return _enterCodeMessage; }
        set { SetProperty(ref _enterCodeMessage, value); }
    }

    private string _invalidCodeMessage;

    public string InvalidCodeMessage
    {
        get { return _invalidCodeMessage; }
        set { SetProperty(ref _invalidCodeMessage, value); }
    }

    private string _enterCodePlaceholderText;

    public string EnterCodePlaceholderText
    {
        get { return _enterCodePlaceholderText; }
        set { SetProperty(ref _enterCodePlaceholderText, value); }
    }

    private string _okayButtonText;

    public string OkayButtonText
    {
        get { return _okayButtonText; }
        set { SetProperty(ref _okayButtonText, value); }
    }

    private string _learnMoreText;

    public string LearnMoreText
    {
        get { return _learnMoreText; }
        set { SetProperty(ref _learnMoreText, value); }
    }

    private bool _invalidActivityCode;

    public bool InvalidActivityCode
    {
        get { return _invalidActivityCode; }
        set { SetProperty(ref _invalidActivityCode, value); }
    }

    private string _imageSource;

    public string ImageSource
    {
        get { return _imageSource; }
        set { SetProperty(ref _imageSource, value); }
    }

    private string _learnMoreUrl;

    public string LearnMoreUrl
    {
        get { return _learnMoreUrl; }
        set { SetProperty(ref _learnMoreUrl, value); }
    }

    public ActivityCodeDialogViewModel()
    {
        Header = "enter_lesson_code_title".GetLocalized();
        EnterCodeMessage = "enter_lesson_code_message".GetLocalized();
        InvalidCodeMessage = "invalid_activity_code_message".GetLocalized();
        EnterCodePlaceholderText = "enter_code".GetLocalized();
        OkayButtonText = "okay".GetLocalized();
        LearnMoreText = "learn_more".GetLocalized();
        // This normal-state path is repeated in SetActivityCodeInvalid, which restores it when the
        // code becomes valid again, so the two must change together.
        ImageSource = "../Images/graphic_activity_code.svg";
        LearnMoreUrl = "https://support.example/article/edu-activity-codes";
    }

    /// <summary>
    /// Passing false undoes a previous true by resetting the header and image to their constructor
    /// values.
    /// </summary>
    public void SetActivityCodeInvalid(bool isInvalid)
    {
        // The queue is taken from the calling thread, so this must be called on a thread that has
        // a DispatcherQueue, such as the UI thread. The returned task is not awaited, so the three
        // properties change after this method returns.
        DispatcherQueue.GetForCurrentThread().EnqueueAsync(() =>
        {
            InvalidActivityCode = isInvalid;
            Header = isInvalid
                ? "invalid_activity_code_header".GetLocalized()
                : "enter_lesson_code_title".GetLocalized();
            ImageSource = isInvalid
                ? "../Images/graphic_activity_code_failed.svg"
                : "../Images/graphic_activity_code.svg";
        });
    }
}
