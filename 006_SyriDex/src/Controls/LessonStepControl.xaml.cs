/*
 * Shows one lesson's steps and turns each interaction into a LessonAnswerEventArgs raised through
 * SubmitAnswer or StartActivityRequested; the host page does the saving. The interactions are
 * checkbox marks, written answers, photo uploads and quiz picks. Each answer handler first applies
 * the same gate. A signed-out user gets the sign-in dialog. If the challenge has not started, the
 * user can start it only when CanStartActivity is set, and a confirmed start sends that answer
 * through StartActivityRequested. Step numbers are 1-based in the control Tags and are reduced by
 * one in the event args. The control also copies per-step AI assistant state from
 * LessonStepsViewModel, subscribing to AiStateUpdated as the ViewModel changes and the control
 * loads or unloads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using Windows.System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using LorveRix.EduAnalytics;
using Microsoft.UI.Xaml.Media.Animation;
using SyriDex.Helpers;
using SyriDex.Models;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Repository;
using CommunityToolkit.WinUI.UI.Controls;
using Windows.Storage;
using Windows.Storage.Pickers;
using SyriDex.ViewModels;
using System.Linq;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace SyriDex.Controls;

public sealed partial class LessonStepControl : UserControl
{
    /// <summary>
    /// Toast display duration in milliseconds before closing
    /// </summary>
    private const int ToastDisplayDurationMs = 2000;

    /// <summary>
    /// Toast close animation duration in milliseconds
    /// </summary>
    private const int ToastCloseAnimationDurationMs = 300;

    // Handle signing in from the parent class.
    public event EventHandler SignInRequested;

    /// <summary>
    /// Raised in place of SubmitAnswer when the user has just agreed to start the activity while
    /// answering, so the host can start it and record this first answer together.
    /// </summary>
    public event EventHandler StartActivityRequested;

    /// <summary>
    /// Raised with a LessonAnswerEventArgs whose StepNumber is zero-based. An empty or null Answer
    /// asks the host to remove the stored answer for that step.
    /// </summary>
    public event EventHandler SubmitAnswer;

    // A simple dependency property used to bind all the values in the
    // LessonStepControl
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(LessonStepsViewModel),
            typeof(LessonStepControl), new PropertyMetadata(null, OnViewModelChanged));

    /// <summary>
    /// Supplies AI state and the editor-availability delegate. Replacing it moves the
    /// AiStateUpdated subscription to the new instance.
    /// </summary>
    public LessonStepsViewModel ViewModel
    {
        get => (LessonStepsViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Detaches the handler from the old viewmodel before attaching to the new one, so only the
    /// current viewmodel drives AI updates. Also refreshes editor availability, because that
    /// depends on the new viewmodel's delegate.
    /// </summary>
    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LessonStepControl control)
        {
            // Unsubscribe from old viewmodel events
            if (e.OldValue is LessonStepsViewModel oldViewModel)
            {
                oldViewModel.AiStateUpdated -= control.ViewModel_AiStateUpdated;
            }

            // Subscribe to new viewmodel events
            if (e.NewValue is LessonStepsViewModel newViewModel)
            {
                newViewModel.AiStateUpdated += control.ViewModel_AiStateUpdated;
            }

            // Update whenever the ViewModel is replaced (e.g., after ExtendItems replaces Data).
            // Guard with null check to avoid calling into XAML before InitializeComponent() runs.
            if (control.StepContainer != null)
            {
                // The refresh is queued on the dispatcher rather than run inside the
                // property-change callback.
                control.DispatcherQueue.TryEnqueue(() =>
                {
                    control.UpdateStepsEditorAvailability();
                });
            }
        }
    }

    /// <summary>
    /// Holds the steps being displayed. Its callback refreshes editor availability only when a
    /// ViewModel is already set, and OnViewModelChanged refreshes only when this is already set.
    /// Together they let the two properties be assigned in either order, with the refresh running
    /// once both exist.
    /// </summary>
    public static readonly DependencyProperty StepContainerProperty =
        DependencyProperty.Register("StepContainerProperty", typeof(LessonStepContainer),
            typeof(LessonStepControl), new PropertyMetadata(null, OnStepContainerChanged));

    public LessonStepContainer StepContainer
    {
        get => (LessonStepContainer)GetValue(StepContainerProperty);
        set => SetValue(StepContainerProperty, value);
    }

    private static void OnStepContainerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if(d is LessonStepControl control)
            if (control.ViewModel != null)
            {
                control.DispatcherQueue.TryEnqueue(() =>
                {
                    control.UpdateStepsEditorAvailability();
                });
            }
    }

    /// <summary>
    /// Registered without default metadata, so it reads false until set. It decides whether an
    /// answer given before the challenge starts may offer to start it.
    /// </summary>
    public static readonly DependencyProperty CanStartActivityProperty =
        DependencyProperty.Register("CanStartActivityProperty", typeof(bool),
            typeof(LessonStepControl), null);

    public bool CanStartActivity
    {
        get => (bool)GetValue(CanStartActivityProperty);
        set => SetValue(CanStartActivityProperty, value);
    }

    /// <summary>
    /// Loaded and Unloaded pair the AiStateUpdated subscription with the control's time in the
    /// visual tree.
    /// </summary>
    public LessonStepControl()
    {
        InitializeComponent();
        Loaded += LessonStepControl_Loaded;
        Unloaded += LessonStepControl_Unloaded;
    }

    /// <summary>
    /// The clicked button's DataContext supplies the FileDetail. A save picker opens in Downloads
    /// with the file's name and extension, and the download runs only when a path was chosen, so a
    /// cancelled picker does nothing.
    /// </summary>
    private async void FileDownload_Click(object sender, RoutedEventArgs e)
    {
        if (e.OriginalSource is Button button)
        {
            var source = button.DataContext;
            if (source is FileDetail fileItem)
            {
                var filePicker = new FileSavePickerHelper();
                var file = await filePicker.PickSaveFileAsync(PickerLocationId.Downloads,
                    fileItem.Name, new[] { fileItem.Extension });
                if (!string.IsNullOrEmpty(file?.Path))
                {
                    await Sytavan.Edu.Repository.Api.HttpUtils.Instance.DownloadAsync(fileItem.Url, file.Path);
                }
            }
        }
    }

    /// <summary>
    /// This method is run when a user checks or unchecks the mark-complete box
    /// on a step in the lesson. The CheckBox's Tag holds the step number.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void CheckAnswer_Click(object sender, RoutedEventArgs e)
    {
        // Click is raised after the CheckBox has already toggled, so each refused path below
        // writes !IsChecked to undo the user's click.
        if (e.OriginalSource is CheckBox box)
        {
            var isValid = true;
            var startActivityWithAnswer = false;

            // A signed-out user gets the sign-in prompt. The click is undone and no answer is
            // sent, even if sign-in then succeeds.
            if (!AccountManager.Instance.IsAuthenticated)
            {
                isValid = false;
            
                box.IsChecked = !box.IsChecked;  
                await SignInToContinue();
            }
            else if (!StepContainer.IsChallengeStarted)
            {
                // Without CanStartActivity an unstarted challenge cannot accept answers. With it,
                // declining or dismissing the start dialog also undoes the click.
                if (CanStartActivity)
                {
                    if (await StartActivity() == ContentDialogResult.Primary)
                    {
                        startActivityWithAnswer = true;
                    }
                    else
                    {
                        isValid = false;  
                        box.IsChecked = !box.IsChecked;
                    }
                }
                else
                {
                    isValid = false;  
                    box.IsChecked = !box.IsChecked;
                }
            }

            // Reached only when the user is signed in and either the challenge is running or the
            // user just confirmed starting it.
            if (isValid || startActivityWithAnswer)
            {
                var removeAnswer = false;
                // An unchecked box means removing the answer and needs confirmation. Cancelling
                // puts the check back and leaves without raising any event or touching the step.
                if (box.IsChecked == false)
                {
                    var dialog = new ContentDialog
                    {
                        Title = StringExtensions.GetLocalized("warning","Resources"),
                        Content = StringExtensions.GetLocalized("are_you_sure_you_want_to_remove_this_answer",
                            "Resources"),
                        CloseButtonText = StringExtensions.GetLocalized("cancel", "Resources"),
                        PrimaryButtonText = StringExtensions.GetLocalized("continue_str", "Resources"),
                        XamlRoot = this.XamlRoot
                    };

                    var result = await dialog.ShowAsync();

                    if (result == ContentDialogResult.Primary)
                    {
                        removeAnswer = true;
                    }
                    else
                    {
                        box.IsChecked = true;
                        // Skip the rest of the method.
                        return;
                    }
                }

                // The Tag must hold a boxed int step number, 1-based.
                var stepNumber = (int)box.Tag;
                var lessonStep = StepContainer.StepItems.FirstOrDefault(s => s.StepNumber == stepNumber);
                if (lessonStep != null)
                {
                    lessonStep.HasAwnser = !removeAnswer;
                    // The step's answered flag and background track the new state: light green
                    // when answered, light gray after a removal.
                    lessonStep.Background = removeAnswer
                        ? new SolidColorBrush(Colors.LightGray)
                        : new SolidColorBrush(Colors.LightGreen);
                }

                // Example: checking the box on step 3 sends StepNumber 2 with Answer "on".
                // Unchecking it and confirming sends StepNumber 2 with an empty Answer.
                var answerEvent = new LessonAnswerEventArgs
                {
                    StepNumber = stepNumber - 1,
                    Answer = !removeAnswer ? box.IsChecked == true ? "on" : "off" : ""
                };
                
                if (startActivityWithAnswer)
                {
                    StartActivityRequested?.Invoke(this,answerEvent);
                }
                else
                {
                    SubmitAnswer?.Invoke(this,answerEvent);
                }
            }
        }
    }

    /// <summary>
    /// This handler is invoked when a user clicks on the "Submit" button
    /// on a written question.
    /// 
    /// This handler will take the contents of the TextBox that was filled
    /// in by the user and send it to the lessons page by raising the
    /// SubmitAnswer or StartActivityRequested event.
    /// 
    /// NOTE: This handler will also confirm with the user that they want to
    /// remove their answer if the submitted answer is empty.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void SubmitTextAnswer_Click(object sender, RoutedEventArgs e)
    {
        // Same sign-in and start gate as the checkbox handler. A button has no toggle, so refused
        // paths only skip the submit.
        if (e.OriginalSource is Button button)
        {
            var isValid = true;
            var startActivityWithAnswer = false;

            if (!AccountManager.Instance.IsAuthenticated)
            {
                isValid = false;
                await SignInToContinue();
            }
            else if (!StepContainer.IsChallengeStarted)
            {
                if (CanStartActivity)
                {
                    if (await StartActivity() == ContentDialogResult.Primary)
                    {
                        startActivityWithAnswer = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                }
                else
                {
                    isValid = false;
                }
            }

            if (isValid || startActivityWithAnswer)
            {
                var answer = "";
                // The answer is read from the first TextBox among the button's siblings in its
                // StackPanel. With no panel or TextBox the answer is empty and is handled as a
                // removal.
                var parent = button.Parent as StackPanel;
                if (parent != null)
                {
                    var sibling = parent.Children?.FirstOrDefault(c => c is TextBox);
                    if (sibling is TextBox textBox)
                    {
                        answer = textBox.Text;
                    }
                }

                // Submitting empty text removes the answer, so the user must confirm. Cancelling
                // returns without raising an event or changing the step.
                if (string.IsNullOrEmpty(answer))
                {
                    var dialog = new ContentDialog
                    {
                        Title = StringExtensions.GetLocalized("warning","Resources"),
                        Content = StringExtensions.GetLocalized("are_you_sure_you_want_to_remove_this_answer",
                            "Resources"),
                        CloseButtonText = StringExtensions.GetLocalized("cancel", "Resources"),
                        PrimaryButtonText = StringExtensions.GetLocalized("continue_str", "Resources"),
                        XamlRoot = this.XamlRoot
                    };

                    var result = await dialog.ShowAsync();
                    if (result == ContentDialogResult.Primary)
                    {
                        answer = "";
                    }
                    else
                    {
                        // Skip the rest of the method.
                        return;
                    }
                }

                var stepNumber = (int)button.Tag;
                
                var answerEvent = new LessonAnswerEventArgs
                {
                    StepNumber = stepNumber - 1,
                    Answer = answer
                };

                if (startActivityWithAnswer)
                {
                    StartActivityRequested?.Invoke(this,answerEvent);
                }
                else
                {
                    SubmitAnswer?.Invoke(this,answerEvent);
                }

                // The submitted text becomes the step's stored TextAnswer, which
                // TextAnswer_Changed compares against. The submit button stays visible only when
                // the submitted answer was empty.
                var lessonStep = StepContainer.StepItems.FirstOrDefault(s => s.StepNumber == stepNumber);
                if (lessonStep != null)
                {
                    lessonStep.TextAnswer = answer;
                    lessonStep.ShowSubmitTextAnswerButton = string.IsNullOrEmpty(answer);
                }
            }
        }
    }

    /// <summary>
    /// This handler is invoked when a user clicks on the "Update Photo" button
    /// for a picture that is linked to a Lesson step/question.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void UploadMedia_Click(object sender, RoutedEventArgs e)
    {
        if (e.OriginalSource is Button button)
        {
            var isValid = true;
            var startActivityWithAnswer = false;

            if (!AccountManager.Instance.IsAuthenticated)
            {
                isValid = false;
                await SignInToContinue();
            }
            else if (!StepContainer.IsChallengeStarted)
            {
                if (CanStartActivity)
                {
                    if (await StartActivity() == ContentDialogResult.Primary)
                    {
                        startActivityWithAnswer = true;
                    }
                    else
                    {
                        isValid = false;  
                    }
                }
                else
                {
                    isValid = false;  
                }
            }

            if (isValid || startActivityWithAnswer)
            {
                // The picker opens in the Pictures library and lists only the four image
                // extensions. If it is cancelled, no event is raised, not even
                // StartActivityRequested after the user confirmed starting.
                var filePicker = new FilePickerHelper();
                var file = await filePicker.PickSingleFileAsync(PickerLocationId.PicturesLibrary, new[]
                {
                    ".jpeg",".png",".jpg",".gif"
                });

                if (!string.IsNullOrEmpty(file?.Path))
                {
                    var stepNumber = (int)button.Tag;
                    
                    // The answer is the picked file's local path. IsMedia tells the host it is a
                    // file to upload, not text.
                    var answerEvent = new LessonAnswerEventArgs
                    {
                        StepNumber = stepNumber - 1,
                        Answer = file.Path,
                        IsMedia = true
                    };
                
                    if (startActivityWithAnswer)
                    {
                        StartActivityRequested?.Invoke(this,answerEvent);
                    }
                    else
                    {
                        SubmitAnswer?.Invoke(this,answerEvent);
                    }

                    // Marks the step answered and records the path, so the step can show the
                    // chosen photo.
                    var lessonStep = StepContainer.StepItems.FirstOrDefault(s => s.StepNumber == stepNumber);
                    if (lessonStep != null)
                    {
                        lessonStep.HasAwnser = true;
                        lessonStep.MediaAnswer = file.Path;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles user clicks on the quiz selections
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void QuizCheck_Click(object sender, RoutedEventArgs e)
    {
        // Same toggle-undo gating as CheckAnswer_Click, applied to a quiz choice box.
        if (e.OriginalSource is CheckBox box)
        {
            var isValid = true;
            var startActivityWithAnswer = false;

            if (!AccountManager.Instance.IsAuthenticated)
            {
                isValid = false;
                box.IsChecked = !box.IsChecked;  
                await SignInToContinue();
            }
            else if (!StepContainer.IsChallengeStarted)
            {
                if (CanStartActivity)
                {
                    if (await StartActivity() == ContentDialogResult.Primary)
                    {
                        startActivityWithAnswer = true;
                    }
                    else
                    {
                        isValid = false;  
                        box.IsChecked = !box.IsChecked;
                    }
                }
                else
                {
                    isValid = false;  
                    box.IsChecked = !box.IsChecked;
                }
            }

            if (isValid || startActivityWithAnswer)
            {
                var removeAnswer = false;
                // Unchecking the current choice means removing the quiz answer. Cancelling
                // restores the check and stops there.
                if (box.IsChecked == false)
                {
                    var dialog = new ContentDialog
                    {
                        Title = StringExtensions.GetLocalized("warning","Resources"),
                        Content = StringExtensions.GetLocalized("are_you_sure_you_want_to_remove_this_answer",
                            "Resources"),
                        CloseButtonText = StringExtensions.GetLocalized("cancel", "Resources"),
                        PrimaryButtonText = StringExtensions.GetLocalized("continue_str", "Resources"),
                        XamlRoot = this.XamlRoot
                    };

                    var result = await dialog.ShowAsync();

                    if (result == ContentDialogResult.Primary)
                    {
                        removeAnswer = true;
                    }
                    else
                    {
                        box.IsChecked = true;
                        // Skip the rest of the method.
                        return;
                    }
                }

                // The Tag carries the choice itself. Its StepNumber finds the step and its Answer
                // string identifies the choice among the step's QuestionChoices.
                var choice = box.Tag as LessonStepChoiceDetail;
                if (choice != null)
                {
                    var step = StepContainer.StepItems.FirstOrDefault(s => s.StepNumber == choice.StepNumber);
                    if (step != null)
                    {
                        // The items are snapshotted, the collection is emptied, other choices are
                        // deselected, and the same items are added back. Anything bound to
                        // QuestionChoices therefore sees the collection change along with the new
                        // Selected values.
                        var origChoices = step.QuestionChoices.ToList();
                        //Clear all items from QuestionChoices
                        step.QuestionChoices.Clear();

                        //Clear the Selected property of the other items in origChoices
                        foreach (var c in origChoices)
                        {
                            // Example: choices A, B, C with B clicked leaves A and C with Selected
                            // false. B keeps its value until it is set from the box state below,
                            // so at most one choice stays selected.
                            if (c.Choice.Answer != choice.Answer)
                                c.Choice.Selected = false;
                        }

                        //Add all items from origChoices back to QuestionChoices
                        origChoices.ForEach(c=>step.QuestionChoices.Add(c));

                        // The lookup is by Answer text, so two choices with the same text resolve
                        // to the first one. SetQuizAnswer receives that match, possibly null, and
                        // whether the box is checked.
                        var choiceDetail = step.QuestionChoices.FirstOrDefault(c => c.Choice.Answer == choice.Answer);
                        step.SetQuizAnswer(choiceDetail, box.IsChecked == true);
                        
                        if (choiceDetail != null)
                        {
                            choiceDetail.Choice.Selected = box.IsChecked == true;
                            // A confirmed removal sends an empty Answer. Otherwise the chosen
                            // answer's text is sent, under the choice's zero-based step number.
                            var answerEvent = new LessonAnswerEventArgs
                            {
                                StepNumber = choiceDetail.Choice.StepNumber - 1,
                                Answer = removeAnswer ? "" : choiceDetail.Choice.Answer
                            };

                            if (startActivityWithAnswer)
                            {
                                StartActivityRequested?.Invoke(this,answerEvent);
                            }
                            else
                            {
                                SubmitAnswer?.Invoke(this,answerEvent);
                            }
                        }
                        
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles the click of the thumbnail image for a video
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void VideoImage_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Builds a YouTube watch URL from the video's YouTubeId and hands it to the system
        // launcher.
        if (e.OriginalSource is Image image)
        {
            var video = image.DataContext as VideoDetail;
            if (video != null)
                Launcher.LaunchUriAsync(new Uri("https://www.youtube.com/watch?v=" + video.YouTubeId));
        }
    }

    /// <summary>
    /// This handler reads sender rather than OriginalSource. It prefers LargeUrl, falls back to
    /// RegulareUrl, and does nothing when both are empty.
    /// </summary>
    private void StepImage_Tapped(object sender, TappedRoutedEventArgs e)
    {
        if (sender is Image image)
        {
            var imageDetail = image.DataContext as ImageDetail;
            if (imageDetail != null)
            {
                var url = !string.IsNullOrEmpty(imageDetail.LargeUrl) ? imageDetail.LargeUrl
                    : !string.IsNullOrEmpty(imageDetail.RegulareUrl) ? imageDetail.RegulareUrl
                    : null;
                if (!string.IsNullOrEmpty(url))
                {
                    Launcher.LaunchUriAsync(new Uri(url));
                }
            }
        }
    }

    /// <summary>
    /// Handles removal of a media answer allowing the user to submit another media answer.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void RemoveMedia_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Removing a photo is not gated by sign-in or challenge state, and it always goes through
        // SubmitAnswer after confirmation. A null Answer with IsMedia set marks a media removal.
        if (e.OriginalSource is Image image)
        {
            var dialog = new ContentDialog
            {
                Title = StringExtensions.GetLocalized("warning","Resources"),
                Content = StringExtensions.GetLocalized("are_you_sure_remove_this_photo",
                    "Resources"),
                CloseButtonText = StringExtensions.GetLocalized("cancel", "Resources"),
                PrimaryButtonText = StringExtensions.GetLocalized("remove", "Resources"),
                XamlRoot = this.XamlRoot
            };

            var result = await dialog.ShowAsync();

            if (result == ContentDialogResult.Primary)
            {
                var stepNumber = (int)image.Tag;
                
                var answerEvent = new LessonAnswerEventArgs
                {
                    StepNumber = stepNumber - 1,
                    Answer = null,
                    IsMedia = true
                };
                
                SubmitAnswer?.Invoke(this,answerEvent);
                var step = StepContainer.StepItems.FirstOrDefault(s => s.StepNumber == stepNumber);
                if (step != null)
                {
                    // Clearing the answered flag lets the user upload another photo. MediaAnswer
                    // is left as it was.
                    step.HasAwnser = false;
                }
            }
        }
    }

    /// <summary>
    /// Inserts the localized app name into the sign-in message template. Only the primary button
    /// raises SignInRequested, which leaves the actual sign-in to the host. The calling handler
    /// does not retry the answer afterwards.
    /// </summary>
    private async Task SignInToContinue()
    {
        var dialog = new ContentDialog
        {
            Title = StringExtensions.GetLocalized("sign_in","Resources"),
            Content = string.Format(CultureInfo.CurrentCulture,
                StringExtensions.GetLocalized("sign_in_or_sign_up_for_an_account", "Resources"),
                StringExtensions.GetLocalized("app_name", "Resources")),
            CloseButtonText = StringExtensions.GetLocalized("cancel", "Resources"),
            PrimaryButtonText = StringExtensions.GetLocalized("sign_in", "Resources"),
            XamlRoot = this.XamlRoot
        };

        var result = await dialog.ShowAsync();

        if (result == ContentDialogResult.Primary)
            SignInRequested?.Invoke(this, EventArgs.Empty);
    }
    
    /// <summary>
    /// Returns the raw dialog result. Callers treat only Primary as consent, so Cancel or a light
    /// dismiss counts as declining.
    /// </summary>
    private async Task<ContentDialogResult> StartActivity()
    {
        var dialog = new ContentDialog
        {
            Title = StringExtensions.GetLocalized("start_activity","Resources"),
            Content = StringExtensions.GetLocalized("start_activity","Resources"),
            CloseButtonText = StringExtensions.GetLocalized("cancel", "Resources"),
            PrimaryButtonText = StringExtensions.GetLocalized("yes", "Resources"),
            XamlRoot = this.XamlRoot
        };

        return await dialog.ShowAsync();
    }

    /// <summary>
    /// Shows the submit button only while the box text differs from the last submitted TextAnswer.
    /// Example: after submitting "abc", typing "abcd" shows it and going back to "abc" hides it.
    /// The TextBox Tag must hold the int step number.
    /// </summary>
    private void TextAnswer_Changed(object sender, RoutedEventArgs e)
    {
        if(sender as TextBox is TextBox textBox )
        {
            var step = StepContainer.StepItems.FirstOrDefault(s => s.StepNumber == (int)textBox.Tag);
            if (step == null)
            {
                return;
            }
            if (!textBox.Text.Equals(step.TextAnswer))
            {
                step.ShowSubmitTextAnswerButton = true;
            }
            else
            {
                step.ShowSubmitTextAnswerButton = false;
            }
        }
    }

    private void MarkdownTextBlock_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        // Passes the clicked link and this control's XamlRoot to UriHelper.SafeOpenUrl.
        UriHelper.SafeOpenUrl(e.Link, this.XamlRoot);
    }

    /// <summary>
    /// Gets the LessonStep associated with the control that triggered the AI state change.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <returns>The LessonStep or null.</returns>
    private LessonStep GetLessonStepFromButton(object sender)
    {
        // Returns null for anything that is not a Button.
        if (sender is not Button button)
        {
            return null;
        }

        // Try to get from DataContext first
        var lessonStep = button.DataContext as LessonStep;
        // The button's DataContext is tried first. If it is not a LessonStep, an int Tag is used
        // to find the step by number. Null is returned if neither gives a match.
        if (lessonStep == null && button.Tag is int stepNumber)
        {
            lessonStep = StepContainer?.StepItems?.FirstOrDefault(s => s.StepNumber == stepNumber);
        }

        return lessonStep;
    }

    /// <summary>
    /// The analytics block has its own try so a tracking failure is logged and the AI request still
    /// runs. The outer try logs anything thrown by the lookup or AskAiForStepAsync instead of
    /// letting it escape this async void handler.
    /// </summary>
    private async void AiButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var lessonStep = GetLessonStepFromButton(sender);
            if (lessonStep != null && ViewModel != null)
            {
                try
                {
                    // Track AI button click and capture context before calling AskAiForStepAsync
                    var lesson = ViewModel.Lesson;
                    // The lesson's PlatformId, formatted with invariant culture, identifies the
                    // lesson in the event.
                    var lessonId = lesson?.PlatformId.ToString(CultureInfo.InvariantCulture); // GetLesson uses platformId
                    
                    // Find the Step object associated with this LessonStep control
                    var stepObject = lesson?.Steps?.FirstOrDefault(s => s.PlatformId == lessonStep.StepKey);
                    // The lesson's Step is found by matching its PlatformId to the LessonStep's
                    // StepKey. The event is tracked only when both the lesson id and a PromptId
                    // are known.
                    var stepId = stepObject?.PromptId;
                    
                    if (!string.IsNullOrEmpty(lessonId) && stepId.HasValue)
                    {
                        AnalyticsService.Instance.Track(new AnalyticsEvent
                        {
                            EventName = "lesson ai button clicked",
                            Properties = new Dictionary<string, string>
                            {
                                { "lesson id", lessonId },
                                { "prompt id", stepId.Value.ToString(CultureInfo.InvariantCulture) }
                            }
                        });
                    }
                }
                catch (Exception analyticsEx)
                {
                    Logger.Instance.Error(analyticsEx, "Error tracking AI button analytics event", false);
                }

                await ViewModel.AskAiForStepAsync(lessonStep);
            }
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "Error in AI button click handler", false);
        }
    }

    private void CancelAiButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var lessonStep = GetLessonStepFromButton(sender);
            if (lessonStep != null && ViewModel != null)
            {
                // Cancellation is keyed by StepKey, the same key the viewmodel uses for AI state.
                ViewModel.CancelAiForStep(lessonStep.StepKey);
            }
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "Error in cancel AI button click handler", false);
        }
    }

    private void LessonStepControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Subscribe again after an unload; removing first avoids a double subscription.
        if (ViewModel != null)
        {
            // OnViewModelChanged may already have subscribed, so the handler is removed and
            // re-added to keep exactly one subscription after repeated load and unload cycles.
            ViewModel.AiStateUpdated -= ViewModel_AiStateUpdated;
            ViewModel.AiStateUpdated += ViewModel_AiStateUpdated;
        }
    }

    private void LessonStepControl_Unloaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribe from ViewModel events to prevent memory leaks
        if (ViewModel != null)
        {
            // Pairs with the Loaded handler. While unloaded, AI state changes are not applied to
            // the steps.
            ViewModel.AiStateUpdated -= ViewModel_AiStateUpdated;
        }
    }

    private void ViewModel_AiStateUpdated(object sender, int stepPlatformId)
    {
        // The int argument is a step platform id and is matched against each LessonStep's StepKey.
        if (ViewModel == null || StepContainer?.StepItems == null)
            return;

        // Find the LessonStep that matches the updated state key
        var step = StepContainer.StepItems.FirstOrDefault(s => s.StepKey == stepPlatformId);
        // Updates for steps not shown in this control are ignored. Otherwise the step's AI fields
        // are refreshed right away, and a layout pass for that step's list item is queued on the
        // dispatcher.
        if (step == null)
            return;

        // Update the step's AI properties from ViewModel state
        UpdateStepAiState(step, stepPlatformId);
        
        // Force UI update for this specific step's container
        // Use DispatcherQueue to update UI on the UI thread
        DispatcherQueue.TryEnqueue(() =>
        {
            // Find the ListViewItem container for this step and force it to refresh its layout
            if (stepsListView.ContainerFromItem(step) is ListViewItem container)
            {
                // Invalidate the container's layout to force recalculation and ensure re-rendering
                container.InvalidateMeasure();
                container.InvalidateArrange();
                container.UpdateLayout();
            }
            else
            {
                // If container not found, fall back to updating the entire list
                // This handles edge cases where the container might not be materialized yet
                stepsListView.InvalidateMeasure();
                // When the list has no realized container for the step, the whole list's layout is
                // invalidated instead.
                stepsListView.InvalidateArrange();
                stepsListView.UpdateLayout();
            }
        });
    }

    /// <summary>
    /// Maps the viewmodel's state for one step onto the LessonStep. The branch order matters:
    /// thinking takes precedence, so a thinking state shows no text even if error or result text
    /// exists.
    /// </summary>
    private void UpdateStepAiState(LessonStep step, int stepPlatformId)
    {
        if (ViewModel == null || step == null)
            return;

        var aiState = ViewModel.GetAiState(stepPlatformId);
        if (aiState == null)
        {
            // No state at all clears the step's AI display, including the warning flag.
            step.UpdateAiState(false, null, null);
            return;
        }

        if (aiState.IsThinking)
        {
            step.UpdateAiState(true, null, null, aiState.HasWarning);
        }
        else if (aiState.HasError)
        {
            // For an error, RenderedText is passed as the error text rather than the result.
            step.UpdateAiState(false, null, aiState.RenderedText, aiState.HasWarning);
        }
        else if (!string.IsNullOrEmpty(aiState.RenderedText))
        {
            step.UpdateAiState(false, aiState.RenderedText, null, aiState.HasWarning);
        }
        else
        {
            // State exists but is null/empty - clear it
            step.UpdateAiState(false, null, null, aiState.HasWarning);
        }
    }

    /// <summary>
    /// Copies the AI result (or error) text of the step as plain text to the clipboard.
    /// </summary>
    private async void AiCopyButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The Tag must hold the int step number. Result text is copied when present, otherwise
            // the error text, and nothing happens when both are empty.
            if(sender is Button button && button.Tag is int stepNumber)
            {
                var step = StepContainer?.StepItems?.FirstOrDefault(s => s.StepNumber == stepNumber);
                if (step != null)
                {
                    var resultText = string.IsNullOrEmpty(step.AiResultText) ? step.AiErrorText : step.AiResultText;
                    if (!string.IsNullOrEmpty(resultText))
                    {
                        // Convert markdown to plain text for clipboard
                        var plainText = MarkdownHelper.ExtractPlainTextFromMarkdown(resultText);
                        
                        // Markdown is reduced to plain text before being put on the clipboard as a
                        // copy operation. The confirmation toast follows.
                        var dataPackage = new Windows.ApplicationModel.DataTransfer.DataPackage();
                        dataPackage.SetText(plainText);
                        dataPackage.RequestedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy;
                        Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);
                        ShowCopyToast(button);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "Error in AI copy button click handler", false);
        }
    }
    
    /// <summary>
    /// The TeachingTip is added to the root Grid, when the Content is one, before opening. It stays
    /// open for ToastDisplayDurationMs (2000 ms) and is then closed. A further
    /// ToastCloseAnimationDurationMs (300 ms) passes before it is removed, about 2.3 seconds in
    /// all.
    /// </summary>
    private async void ShowCopyToast(Button button)
    {
        try
        {
            var teachingTip = new Microsoft.UI.Xaml.Controls.TeachingTip
            {
                Title = StringExtensions.GetLocalized("ai_copy_to_clipboard_toast", "Resources"),
                IsLightDismissEnabled = true,
                PreferredPlacement = Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.BottomRight,
                Target = button,
                XamlRoot = this.XamlRoot
            };

            if (Content is Grid grid)
            {
                grid.Children.Add(teachingTip);
            }

            teachingTip.IsOpen = true;
            await System.Threading.Tasks.Task.Delay(ToastDisplayDurationMs);
            teachingTip.IsOpen = false;

            await System.Threading.Tasks.Task.Delay(ToastCloseAnimationDurationMs);

            // The tip is removed only if the control is still loaded and the tip is still in the
            // Grid.
            if(IsLoaded)
            {
                if (Content is Grid gridContent && gridContent.Children.Contains(teachingTip))
                {
                    gridContent.Children.Remove(teachingTip);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "Error showing copy toast notification", false);
        }
    }

    /// <summary>
    /// The editor counts as available when the ViewModel's FetchProgramCodeForAiAsync delegate is
    /// set. Only steps with an AI assistant receive the value, and other steps are left untouched.
    /// It returns early while either StepContainer's items or ViewModel is missing, which is why
    /// both property callbacks call it.
    /// </summary>
    internal void UpdateStepsEditorAvailability()
    {
        if (StepContainer?.StepItems == null || ViewModel == null) return;

        bool isEditorAvailable = ViewModel.FetchProgramCodeForAiAsync != null;

        foreach (var step in StepContainer.StepItems)
        {
            if (step.HasAiAssistant)
            {
                step.SetEditorAvailability(isEditorAvailable);
            }
        }
    }
}
