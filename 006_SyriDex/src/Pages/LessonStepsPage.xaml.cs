/*
 * Runs the page that takes a learner through the steps of a lesson activity. Lesson state lives in
 * LessonStepsViewModel, and the page handles dialogs and navigation. Navigation hands over a
 * content item, which the view model loads before the progress bar is set. Handlers start, cancel
 * and complete the challenge, and the status that comes back from a step submission decides
 * whether that status is saved and a completion dialog is shown. ShowCanvas and ShowCreateProgram
 * open the attached or default program in an editor page, or lead the user through signing in,
 * starting the activity and creating a program.
 */
using CommunityToolkit.WinUI;
using LorveRix;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using SyriDex.Dialogs;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Sytavan.Edu.Models.Extensions;
using WinRT;
using SyriDex.Controls;
using DispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue;
using Windows.System;

namespace SyriDex.Pages
{
    public sealed partial class LessonStepsPage : Page
    {
        /// <summary>
        /// Created with the page, so it exists before InitializeComponent runs and before
        /// OnNavigatedTo loads any lesson into it.
        /// </summary>
        public LessonStepsViewModel ViewModel = new();

        public LessonStepsPage()
        {
            InitializeComponent();
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Only an IContentItem parameter loads a lesson. Any other parameter, including null,
            // leaves the view model unchanged, and the progress bar still reads its current
            // Progress.
            if (e.Parameter is IContentItem contentItem)
                await ViewModel.SetLesson(contentItem);

            // Runs after SetLesson completes, so the bar shows the loaded lesson's progress.
            activityProgressBar.Value = ViewModel.Progress;
        }

        private async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // WinUI needs XamlRoot set on a ContentDialog shown from code, so every dialog on this
            // page takes the page's XamlRoot.
            ContentDialog contentDialog = new()
            {
                Title = "cancel_activity".GetLocalized(),
                Content = "are_you_sure_you_want_to_cancel_this_activity".GetLocalized(),
                CloseButtonText = "cancel".GetLocalized(),
                PrimaryButtonText = "cancel_activity".GetLocalized(),
                XamlRoot = XamlRoot,
            };

            var result = await contentDialog.ShowAsync();

            // This parses as (result == Primary) == false. Closing the dialog, or any result other
            // than Primary, therefore leaves the challenge untouched.
            if (result == ContentDialogResult.Primary == false) return;

            // The boolean from CancelChallenge picks the destination: true goes to WorkbookPage,
            // false or null goes to MyProgramsPage.
            var hasRemainingChallenges = await ViewModel.CancelChallenge();

            if (hasRemainingChallenges == true)
            {
                Frame.Navigate(typeof(WorkbookPage));
            }
            else
            {
                Frame.Navigate(typeof(MyProgramsPage));
            }
        }

        private async void StartActivity_Click(object sender, RoutedEventArgs e)
        {
            await ViewModel.StartChallenge();
        }

        private async void SubmitAnswer_Clicked(object sender, EventArgs e)
        {
            // Only LessonAnswerEventArgs carries an answer; any other event args are ignored.
            if (e is LessonAnswerEventArgs lessonAnswerEventArgs)
            {
                var status = await ViewModel.CompleteStep(lessonAnswerEventArgs);

                // Nothing more happens when there is no user challenge, or when the status
                // returned for this step equals the challenge's current status. A repeated
                // submission that doesn't change the status is therefore not saved or announced
                // again.
                if (ViewModel.UserChallenge is not null && status != ViewModel.UserChallenge.Status)
                {
                    // Every status other than COMPLETE is saved here. COMPLETE is saved only for a
                    // self-assigned challenge. A challenge that is not self-assigned and reaches
                    // COMPLETE still gets the dialog and the analytics event below, but its status
                    // is not updated here.
                    if (status != EduChallengeStatus.COMPLETE || ViewModel.UserChallenge?.IsSelfAssigned == true)
                    {
                        await ViewModel.UpdateChallengeStatus(status);
                    }

                    // Only signed-in users get this. The third argument to ShowActivityComplete
                    // marks an instructor as true and a student as false, and a null screen name
                    // or username is passed as an empty string.
                    if (status == EduChallengeStatus.COMPLETE && AccountManager.Instance.IsAuthenticated)
                    {
                        if (AccountManager.Instance.IsInstructor)
                        {
                            // If the profile is not of the expected type, no dialog is shown, but
                            // the analytics event below is still tracked.
                            if (await AccountManager.Instance.GetProfile(false) is Instructor instructor)
                            {
                                await ApplicationDialogHelper.ShowActivityComplete(XamlRoot,
                                    instructor.ScreenName ?? string.Empty, true, ViewModel.UserChallenge?.IsSelfAssigned == true);
                            }
                        }
                        else
                        {
                            if (await AccountManager.Instance.GetProfile(false) is Student student)
                            {
                                await ApplicationDialogHelper.ShowActivityComplete(XamlRoot,
                                    student.Username ?? string.Empty, false, ViewModel.UserChallenge?.IsSelfAssigned == true);
                            }
                        }

                        // Records the completed challenge's CwistId under the "activity id"
                        // property.
                        AnalyticsService.Instance.Track(new AnalyticsEvent()
                        {
                            EventName = "activity completed",
                            Properties = new Dictionary<string, string>()
                            {
                                { "activity id", ViewModel.UserChallenge!.CwistId.ToString() },
                            }
                        });
                    }
                }
            }
        }

        private async void ShowCanvas_Click(object sender, RoutedEventArgs e)
        {
            await ShowCanvas(true);
        }

        private async void LinkProgram_Click(object sender, RoutedEventArgs e)
        {
            // Three cases. Started and signed in goes straight to program creation. Not signed in
            // gets a sign-in prompt whether or not the activity has started. Signed in but not
            // started is offered a start first.
            if (ViewModel.IsChallengeStarted == true && AccountManager.Instance.IsAuthenticated)
            {
                await ShowCreateProgram();
            }
            else if (AccountManager.Instance.IsAuthenticated == false)
            {
                ContentDialog contentDialog = new()
                {
                    Title = "sign_in_required".GetLocalized(),
                    Content = "you_must_be_logged_in_to_interact_with_activities".GetLocalized(),
                    CloseButtonText = "maybe_later".GetLocalized(),
                    PrimaryButtonText = "sign_in_now".GetLocalized(),
                    XamlRoot = XamlRoot,
                };

                var result = await contentDialog.ShowAsync();

                if (result == ContentDialogResult.Primary)
                {
                    // Reuses the sign-in handler, which sends the user to the app's landing page.
                    SignInRequest_Click(sender, e);
                }
            }
            else if (ViewModel.IsChallengeStarted == false)
            {
                ContentDialog contentDialog = new()
                {
                    Title = "start_activity".GetLocalized(),
                    Content = "would_you_like_to_start_this_activity".GetLocalized(),
                    CloseButtonText = "cancel".GetLocalized(),
                    PrimaryButtonText = "start_activity".GetLocalized(),
                    XamlRoot = XamlRoot,
                };

                var result = await contentDialog.ShowAsync();

                if (result == ContentDialogResult.Primary)
                {
                    // The finally block hides the linked-program progress indicator even if
                    // StartChallenge throws. The exception then propagates and ShowCreateProgram
                    // is skipped.
                    try
                    {
                        // EnqueueAsync runs the indicator update on the page's dispatcher queue,
                        // which is the UI thread.
                        await DispatcherQueue.EnqueueAsync(() =>
                        {
                            ViewModel.ShowProgressLinkedProgram(true);
                        });

                        await ViewModel.StartChallenge();
                    }
                    finally
                    {
                        await DispatcherQueue.EnqueueAsync(() =>
                        {
                            ViewModel.ShowProgressLinkedProgram(false);
                        });
                    }

                    await ShowCreateProgram();
                }
            }
        }

        private async Task ShowCreateProgram()
        {
            // Any preferred language other than Python falls back to JavaScript.
            var userProgramLanguageHelperItem =
                LocalUserSettings.Instance.PreferredLanguage == ProgramLanguage.Python ?
                ProgramLanguageHelper.PYTHON :
                ProgramLanguageHelper.JAVASCRIPT;

            var createProgramDialog = new CreateProgramDialog();
            createProgramDialog.XamlRoot = XamlRoot;
            // Defaults to the blocks program type and a localized name formatted with the lesson
            // name, so Lesson must be non-null when this runs.
            createProgramDialog.SetDefaults(ProgramTypeHelper.BLOCKS, userProgramLanguageHelperItem,
                                                        string.Format("attached_program_default_name".GetLocalized(), ViewModel.Lesson!.Name));

            var dialogResult = await createProgramDialog.ShowAsync();

            // A .lab file opened from the dialog closes it with None and is attached as well.
            if (dialogResult == ContentDialogResult.Primary || createProgramDialog.ViewModel.ProgramFile != null)
            {
                // GetProgram can return null. In that case nothing is attached and the page stays
                // where it is.
                var program = await createProgramDialog.GetProgram();

                if (program != null)
                {
                    // Order matters. The program is created first, then its Identifier replaces
                    // the attached program, then it becomes the editor program, and only after
                    // that does the lesson editor open.
                    await ViewModel.CreateProgram(program);

                    await ViewModel.ReplaceAttachedProgram(program.Identifier);

                    var editorProgram = new EditorProgram()
                    {
                        ProgramType = EditorProgramType.USER_PROGRAM,
                        ProgramFile = new EditorProgramFile(program),
                    };

                    ViewModel.UpdateEditorProgram(editorProgram);

                    Frame.Navigate(typeof(LessonStepsEditorPage), ViewModel.LessonContentItem);
                }
            }
        }

        private async void ViewButton_Click(object sender, RoutedEventArgs e)
        {
            await ShowCanvas(false);
        }

        private async void ReplaceButton_Click(object sender, RoutedEventArgs e)
        {
            var replaceProgramDialog = new ReplaceProgramDialog(ViewModel.GetChallengeRaldanexId());
            replaceProgramDialog.Title = "select_your_program".GetLocalized();
            replaceProgramDialog.CloseButtonText = "cancel".GetLocalized();
            replaceProgramDialog.PrimaryButtonText = "replace".GetLocalized();
            replaceProgramDialog.XamlRoot = XamlRoot;

            var result = await replaceProgramDialog.ShowAsync();

            // A replacement happens only when the dialog is confirmed and a content item is
            // selected. That item's CwistId, as a string, becomes the attached program.
            if (result == ContentDialogResult.Primary && replaceProgramDialog.ContentItem != null)
            {
                await ViewModel.ReplaceAttachedProgram(replaceProgramDialog.ContentItem.CwistId.ToString());
            }
        }

        private async void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            string title;
            string content;

            // When a default program exists, the action is worded as a reset instead of a removal.
            // Both wordings lead to the same RemoveAttachedProgram call, and the title also labels
            // the confirm button.
            if (ViewModel.HasDefaultProgram == true)
            {
                title = "reset".GetLocalized();
                content = "are_you_sure_you_want_to_reset_to_the_default_program".GetLocalized();
            }
            else
            {
                title = "remove".GetLocalized();
                content = "are_you_sure_you_want_to_remove_this_program".GetLocalized();
            }

            ContentDialog contentDialog = new()
            {
                Title = title,
                Content = content,
                CloseButtonText = "cancel".GetLocalized(),
                PrimaryButtonText = title,
                XamlRoot = XamlRoot,
            };

            var result = await contentDialog.ShowAsync();

            if (result == ContentDialogResult.Primary)
            {
                await ViewModel.RemoveAttachedProgram();
            }
        }

        private void LearnMore_Click(object sender, RoutedEventArgs e)
        {
            // The configured URL must be an absolute URI, or the Uri constructor throws.
            var uri = new Uri(Config.Instance.PremiumContentLearnMoreUrl);
            Launcher.LaunchUriAsync(uri);
        }

        private void SignInRequest_Click(object sender, RoutedEventArgs e)
        {
            App.NavigateUserToCurrentLandingPage();
        }

        /// <summary>
        /// Same navigation as SignInRequest_Click, in the nullable event-handler signature.
        /// </summary>
        private void SignInRequested(object? sender, EventArgs? e)
        {
            App.NavigateUserToCurrentLandingPage();
        }

        private async void StartActivityRequested(object? sender, EventArgs? e)
        {
            // When the request carries an answer, the challenge is started first and the answer is
            // then completed against it. The status from CompleteStep is discarded here, so unlike
            // SubmitAnswer_Clicked no status update or completion dialog follows.
            if (e is LessonAnswerEventArgs lessonAnswerEventArgs)
            {
                await ViewModel.StartChallenge();
                await ViewModel.CompleteStep(lessonAnswerEventArgs);
            }
            else
            {
                await ViewModel.StartChallenge();
            }
        }

        /// <summary>
        /// Checks in order: a linked program, then a default program, then creation when canCreate
        /// is true. ShowCanvas_Click passes true, while ViewButton_Click and ProgramImage_Tapped
        /// pass false, so those two do nothing when the activity has neither program.
        /// </summary>
        private async Task ShowCanvas(bool canCreate)
        {
            if (ViewModel.HasLinkedProgram)
            {
                // Clears any editor program set earlier in the view model before the lesson editor
                // opens for the linked program.
                ViewModel.UpdateEditorProgram(null);

                Frame.Navigate(typeof(LessonStepsEditorPage), ViewModel.LessonContentItem);
            }
            else if (ViewModel.HasDefaultProgram == true)
            {
                // A missing or empty program URL shows the invalid-URL error without trying to
                // fetch anything.
                if (!string.IsNullOrEmpty(ViewModel.Lesson?.DefaultProgram?.ProgramUrl))
                {
                    var defaultProgram = await ViewModel.GetProgramFile();

                    if (defaultProgram != null)
                    {
                        var editorProgram = new EditorProgram()
                        {
                            ProgramType = EditorProgramType.SAMPLE_PROGRAM,
                            ProgramFile = defaultProgram != null ? new EditorProgramFile(defaultProgram) : null,
                        };

                        // In a started challenge, the sample program is stored on the lesson
                        // content item and opened in the lesson editor. Otherwise it opens on its
                        // own in EditorsPage, with no link to the lesson.
                        if (ViewModel.IsChallengeStarted)
                        {
                            ViewModel.LessonContentItem.Program = editorProgram;

                            Frame.Navigate(typeof(LessonStepsEditorPage), ViewModel.LessonContentItem);
                        }
                        else
                        {
                            Frame.Navigate(typeof(EditorsPage), editorProgram);
                        }
                    }
                    else
                    {
                        await ApplicationDialogHelper.ShowGeneralError(XamlRoot, "there_is_no_program_attached_to_this_activity".GetLocalized());
                    }
                }
                else
                {
                    await ApplicationDialogHelper.ShowGeneralError(XamlRoot, "error_invalid_url".GetLocalized());
                }
            }
            else if (canCreate)
            {
                // Goes through LinkProgram_Click, so its sign-in and start-activity prompts still
                // apply.
                LinkProgram_Click(this, new RoutedEventArgs());
            }
        }

        private async void ProgramImage_Tapped(object sender, TappedRoutedEventArgs e)
        {
            await ShowCanvas(false);
        }

        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            if (sender is Image image)
            {
                // A failed image is replaced with the bundled placeholder. A sender that is not an
                // Image is left alone.
                image.Source = new BitmapImage(new Uri("ms-appx:///Images/program_placeholder.png"));
            }
        }

        private void GotItButton_Click(object sender, RoutedEventArgs e)
        {
            DispatcherQueue.EnqueueAsync(() =>
            {
                // Hides the no-connection notice, with the update run on the UI thread.
                ViewModel.ShowNoInternetConnection = false;
            });
        }

        private void MarkdownTextBlock_LinkClicked(object sender, CommunityToolkit.WinUI.UI.Controls.LinkClickedEventArgs e)
        {
            // Markdown links go through UriHelper.SafeOpenUrl with this page's XamlRoot and are
            // not launched directly.
            UriHelper.SafeOpenUrl(e.Link, XamlRoot);
        }
    }
}
