/*
 * Shows a lesson's steps next to a program editor. When the page is reached with a lesson, the
 * lesson goes to the view model, its program goes to the editors control, and its canvas type goes
 * to the robot manager. Leaving the page stops a running program, cancels any pending load, awaits
 * the editor unload and clears the canvas type. Three buttons switch between activity, split and
 * canvas layouts by moving the two controls across grid columns and swapping the button images. A
 * failed program load logs the error, may show a dialog, and navigates back.
 */
using SyriDex.Controls;
using SyriDex.Dialogs;
using SyriDex.Editors;
using SyriDex.ViewModels;

using LorveRix.Manager;
using Sytavan.Edu.Helper;

using CommunityToolkit.WinUI;

using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

using SyriDex.Models;

using Windows.Foundation;

namespace SyriDex.Pages;

public sealed partial class LessonStepsEditorPage : Page
{
    /// <summary>
    /// Holds the lesson state, progress and button images that the handlers below read. It exists
    /// before any navigation.
    /// </summary>
    public LessonStepsViewModel ViewModel = new();

    public LessonStepsEditorPage()
    {
        this.InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        // Without a lesson parameter, the current lesson and program are kept and only the wiring
        // below runs again.
        if (e.Parameter is IContentItem lesson)
        {
            // This should only happen once, when navigating to the page from the lesson selection screen.
            await ViewModel.SetLesson(lesson);
            await editors.SetProgram(lesson.Program);
            // If the lesson has no program or program file, the canvas type becomes null.
            RobotManager.Instance.CurrentCanvasType = lesson.Program?.ProgramFile?.CanvasType;
        }

        // Gives the view model a delegate into the editors, so it can ask for the current program
        // code without holding the control.
        ViewModel.FetchProgramCodeForAiAsync = editors.RequestProgramCodeForAIAsync;

        // Trigger steps control layout when the page is loaded otherwise the next buttons
        // size is not correct.
        if (lessonStepControl.IsLoaded)
        {
            // Call it from the UI thread, it is sometimes called from a background thread.
            lessonStepControl.DispatcherQueue.TryEnqueue(lessonStepControl.UpdateStepsEditorAvailability);
        }
        else
        {
            // If the control is not loaded yet, the update waits for Loaded so the sizing has a
            // layout to work from.
            lessonStepControl.Loaded += (_, _) => lessonStepControl.UpdateStepsEditorAvailability();
        }

        // Paired with the removal in OnNavigatedFrom, so each visit adds one handler.
        editors.ProgramSaved += Editors_ProgramSaved;
        activityProgressBar.Value = ViewModel.Progress;
        // Restores the editor's visibility and input, which activity view switches off.
        editors.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        editors.Opacity = 1;
        editors.IsHitTestVisible = true;
        base.OnNavigatedTo(e);
    }

    protected override async void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Stop program if still running.
        if (RobotManager.Instance.IsProgramRunning)
        {
            RobotManager.Instance.StopProgram();
        }

        // Unhooked before unloading, so saves made while unloading do not reach the view model.
        editors.ProgramSaved -= Editors_ProgramSaved;

        // Cancel program load task cancellation tokens
        // so if the page unloaded while program is loading
        // program load gets cancelled
        editors.ProgramLoadCancellationTokenSource.Cancel();

        // Await saving code.
        if (editors != null)
            await editors.Unload();
        // Reset only after the unload has been awaited.
        RobotManager.Instance.CurrentCanvasType = default;

        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Measures every child, but only editors, stack panels and progress bars count. Heights are
    /// summed, and width comes only from progress bars. For example, an editor of height 500, a
    /// stack panel of 40 and a 300x4 bar give 300x544.
    /// </summary>
    protected override Size MeasureOverride(Size availableSize)
    {
        Size measured = new();
        foreach (UIElement cc in rootGrid.Children)
        {
            cc.Measure(availableSize);
            switch (cc)
            {
                case EditorsControl:
                case StackPanel:
                    measured.Height += cc.DesiredSize.Height;
                    break;
                case ProgressBar:
                    measured.Width += cc.DesiredSize.Width;
                    measured.Height += cc.DesiredSize.Height;
                    break;
            }
        }

        return measured;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        // The step list gets 90% of the final height, so 800 becomes 720. This is set before the
        // base arrange runs.
        lessonStepControl.Height = finalSize.Height * 0.9;
        return base.ArrangeOverride(finalSize);
    }

    private async void SubmitAnswer_Clicked(object sender, EventArgs e)
    {
        // Other event args are ignored, and no step is completed.
        if (e is LessonAnswerEventArgs answerArgs)
        {
            await ViewModel.CompleteStep(answerArgs);
        }
    }

    private void SignInRequested(object sender, EventArgs e)
    {
        App.NavigateUserToCurrentLandingPage();
    }

    private async void StartActivityRequested(object sender, EventArgs e)
    {
        // The challenge is started before the step is completed.
        await ViewModel.StartChallenge();
        if (e is LessonAnswerEventArgs answerArgs)
        {
            await ViewModel.CompleteStep(answerArgs);
        }
    }

    /// <summary>
    /// e defaults to null, so the handler can also be called directly in code.
    /// </summary>
    private void activityViewButton_Click(object sender, RoutedEventArgs e = null)
    {
        // Go to Activity View.
        lessonStepControl.SetValue(Grid.ColumnProperty, 0);
        lessonStepControl.SetValue(Grid.ColumnSpanProperty, 2);
        // Two thirds of the grid width, centred across both columns.
        lessonStepControl.Width = rootGrid.ActualWidth * 0.67;
        lessonStepControl.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        lessonStepControl.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        // The editors are hidden with opacity rather than collapsed, so they stay laid out. Hit
        // testing is turned off so the hidden editor takes no clicks.
        editors.Opacity = 0;
        editors.IsHitTestVisible = false;
        activityViewButtonImage.Source = ViewModel.ActivityViewButtonImage;
        splitViewButtonImage.Source = ViewModel.DisableSplitViewButtonImage;
        canvasViewButtonImage.Source = ViewModel.DisableCanvasViewButtonImage;
        Editors.EditorsCommunication.Instance.CanvasVisible(false);
    }

    private void splitViewButton_Click(object sender, RoutedEventArgs e = null)
    {
        // Go to Split View.
        lessonStepControl.SetValue(Grid.ColumnProperty, 0);
        lessonStepControl.SetValue(Grid.ColumnSpanProperty, 1);
        // Matches the width of the steps column, undoing the wider activity-view width.
        lessonStepControl.Width = stepsColumn.ActualWidth;
        lessonStepControl.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
        editors.SetValue(Grid.ColumnProperty, 1);
        editors.SetValue(Grid.ColumnSpanProperty, 1);
        lessonStepControl.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        editors.Opacity = 1;
        editors.IsHitTestVisible = true;
        activityViewButtonImage.Source = ViewModel.DisableActivityViewButtonImage;
        splitViewButtonImage.Source = ViewModel.SplitViewButtonImage;
        canvasViewButtonImage.Source = ViewModel.DisableCanvasViewButtonImage;
        Editors.EditorsCommunication.Instance.CanvasVisible(true);
    }

    private void canvasViewButton_Click(object sender, RoutedEventArgs e)
    {
        // Go to Canvas View.
        editors.SetValue(Grid.ColumnProperty, 0);
        editors.SetValue(Grid.ColumnSpanProperty, 2);
        lessonStepControl.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
        editors.Opacity = 1;
        editors.IsHitTestVisible = true;
        activityViewButtonImage.Source = ViewModel.DisableActivityViewButtonImage;
        splitViewButtonImage.Source = ViewModel.DisableSplitViewButtonImage;
        canvasViewButtonImage.Source = ViewModel.CanvasViewButtonImage;
        Editors.EditorsCommunication.Instance.CanvasVisible(true);
    }

    private async void editors_ProgramLoaded(object sender, EventArgs args)
    {
        // handle load task error
        if (args is EditorLoadEventArgs editorLoadEventArgs)
        {
            // Loads with no error need no handling.
            if (editorLoadEventArgs.Error != EditorError.None)
            {
                Logger.Instance.Error($@"EditorPage.editors_ProgramLoaded - Error loading program: {args}");

                string errorMessage;
                switch (editorLoadEventArgs.Error)
                {
                    case EditorError.ProgramCorrupt:
                        errorMessage = "invalid_program_error_body".GetLocalized();
                        await new ProgramLoadErrorDialog { XamlRoot = XamlRoot, ErrorMessage = errorMessage }.ShowAsync();
                        break;
                    case EditorError.ProgramUnsupported:
                        // The localized message is formatted with the localized app name.
                        errorMessage = string.Format("error_newer_program_version".GetLocalized(), "app_name".GetLocalized());
                        await new ProgramLoadErrorDialog { XamlRoot = XamlRoot, ErrorMessage = errorMessage }.ShowAsync();
                        break;
                    // Other errors show no dialog, but they still lead back.
                    default:
                        break;
                }

                // Runs after any dialog has closed, for every load error.
                App.TryGoBack(this, typeof(MainNavigationPage));
            }
        }
    }

    private void Editors_ProgramSaved(object sender, EventArgs e)
    {
        // Lets the view model react to each save the editors report.
        ViewModel.OnProgramSaved();
    }
}
