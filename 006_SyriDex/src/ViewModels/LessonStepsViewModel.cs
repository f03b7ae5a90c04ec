/*
 * Loads one lesson into bindable state for a lesson-steps page and keeps that state in step with
 * the user's challenge for the lesson. SetLesson reads the lesson detail from the local
 * repository, or from the API when it is missing (then caching it). It then fills display strings,
 * flags, the program card, the step lists and progress. The current challenge in _challenge is
 * shared state: StartChallenge, CancelChallenge, CompleteStep and the attach, replace and remove
 * program methods change it and save or delete it through the repository. Per-step AI help runs
 * through an AiStepStateManager, whose change events are relayed to the UI thread as
 * AiStateUpdated. SetLesson has to complete before the methods that read Lesson, LessonContentItem
 * or _challenge.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Runtime.ExceptionServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Connectivity;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media.Imaging;
using LorveRix.Manager;
using LorveRix.Robot;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Extensions;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Extensions;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Extensions;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.Services;

namespace SyriDex.ViewModels
{
    /// <summary>
    /// Every bindable property raises change notification through SetProperty, so assigning the
    /// same value again does not notify bindings.
    /// </summary>
    public class LessonStepsViewModel : ObservableObject
    {
        /// <summary>
        /// The queue is taken from the constructing thread, so this view model has to be created on
        /// the UI thread. EnqueueAsync, TryEnqueue and HasThreadAccess below all target that queue.
        /// </summary>
        private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        /// <summary>
        /// Set by SetLesson, replaced with a Challenge wrapper by StartChallenge, and given its
        /// Program by UpdateAttachedProgram and UpdateEditorProgram. SetLesson overwrites it only
        /// when a stored challenge is found or when it is still null, so on any other call a value
        /// from an earlier call is kept.
        /// </summary>
        public IContentItem LessonContentItem;
        /// <summary>
        /// Null while no challenge is started. SetLesson and StartChallenge set it, and
        /// CancelChallenge clears it. Most methods that change it reassign it to the object
        /// returned by the repository upsert.
        /// </summary>
        private EduChallenge _challenge;
        /// <summary>
        /// Fraction from 0 to 1 of lesson steps that have a non-empty answer. Only SetLesson
        /// computes it, and it is copied into Progress at the end of that method.
        /// </summary>
        private double _percentComplete;
        /// <summary>
        /// StepContainer and LessonSteps receive the same LessonStep instances. SetStepAnswer
        /// reorders only the container's list, so the holder keeps SortOrder order.
        /// </summary>
        private LessonStepContainer _stepContainer = new LessonStepContainer();
        private LessonStepHolder _lessonSteps = new LessonStepHolder();
        private EduLessonDetail _lessonDetail;
        private string _formattedLessonDescription;
        /// <summary>
        /// SetLesson appends the lesson's robots to this collection on the UI thread.
        /// </summary>
        private ObservableCollection<ProgramRobot> _compatibleProgramRobots = new ObservableCollection<ProgramRobot>();
        /// <summary>
        /// Set only by UpdateAttachedProgram. It is null when no attached program could be resolved
        /// locally or from the API, and SetProgramDetails then falls back to the lesson's default
        /// program.
        /// </summary>
        private ProgramItem _attachedProgram;
        /// <summary>
        /// Static, so it is shared by every instance. It serializes the second local lookup, the
        /// API fetch and the cache write in SetLesson, so that concurrent loads of a lesson that is
        /// not yet cached run one at a time.
        /// </summary>
        private static SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Stays null when the detail is neither stored locally nor returned by the API. Most
        /// members below use null-conditional access on it for that reason.
        /// </summary>
        public EduLessonDetail Lesson
        {
            get { return _lessonDetail; }
            set { SetProperty(ref _lessonDetail, value); }
        }

        public string FormattedLessonDescription
        {
            get => _formattedLessonDescription;
            set => SetProperty(ref _formattedLessonDescription, value);
        }

        public LessonStepContainer StepContainer
        {
            get { return _stepContainer; }
            set { SetProperty(ref _stepContainer, value); }
        }

        public LessonStepHolder LessonSteps
        {
            get { return _lessonSteps; }
            set { SetProperty(ref _lessonSteps, value); }
        }

        public ObservableCollection<ProgramRobot> CompatibleProgramRobots
        {
            get { return _compatibleProgramRobots; }
            set { SetProperty(ref _compatibleProgramRobots, value); }
        }

        public ProgramItem AttachedProgram
        {
            get => _attachedProgram;
            set => SetProperty(ref _attachedProgram, value);
        }

        #region Localized

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        private string _cancelActivity;
        public string CancelActivity
        {
            get => _cancelActivity;
            set => SetProperty(ref _cancelActivity, value);
        }

        private bool _hasSupplies;
        public bool HasSupplies
        {
            get => _hasSupplies;
            set => SetProperty(ref _hasSupplies, value);
        }

        private string _supplies;
        public string Supplies
        {
            get => _supplies;
            set => SetProperty(ref _supplies, value);
        }

        private string _suppliesSubText;
        public string SuppliesSubText
        {
            get => _suppliesSubText;
            set => SetProperty(ref _suppliesSubText, value);
        }

        private string _learningStandards;
        public string LearningStandards
        {
            get => _learningStandards;
            set => SetProperty(ref _learningStandards, value);
        }

        private string _activityCodeDisplay;
        public string ActivityCodeDisplay
        {
            get => _activityCodeDisplay;
            set => SetProperty(ref _activityCodeDisplay, value);
        }

        private string _grades;
        public string Grades
        {
            get => _grades;
            set => SetProperty(ref _grades, value);
        }

        private string _duration;
        public string Duration
        {
            get => _duration;
            set => SetProperty(ref _duration, value);
        }

        private string _compatibleRobots;
        public string CompatibleRobots
        {
            get => _compatibleRobots;
            set => SetProperty(ref _compatibleRobots, value);
        }

        private string _uploadeFiles;
        public string UploadedFiles
        {
            get => _uploadeFiles;
            set => SetProperty(ref _uploadeFiles, value);
        }

        private string _startActivity;
        public string StartActivity
        {
            get => _startActivity;
            set => SetProperty(ref _startActivity, value);
        }

        private string _signInToStart;
        public string SignInToStart
        {
            get => _signInToStart;
            set => SetProperty(ref _signInToStart, value);
        }

        private string _canvas;
        public string Canvas
        {
            get => _canvas;
            set => SetProperty(ref _canvas, value);
        }

        private string _learnMore;
        public string LearnMore
        {
            get => _learnMore;
            set => SetProperty(ref _learnMore, value);
        }

        private string _premiumContentTitle;
        public string PremiumContentTitle
        {
            get => _premiumContentTitle;
            set => SetProperty(ref _premiumContentTitle, value);
        }

        private string _premiumContentSubTitle;
        public string PremiumContentSubTitle
        {
            get => _premiumContentSubTitle;
            set => SetProperty(ref _premiumContentSubTitle, value);
        }

        private bool _isChallengeStarted;
        public bool IsChallengeStarted
        {
            get => _isChallengeStarted;
            set => SetProperty(ref _isChallengeStarted, value);
        }

        /// <summary>
        /// Starts as true, so sign-in prompts stay hidden until SetLesson or a challenge call reads
        /// the real account state.
        /// </summary>
        private bool _isAuthenticated = true;
        public bool IsAuthenticated
        {
            get => _isAuthenticated;
            set => SetProperty(ref _isAuthenticated, value);
        }

        private bool _canStartActivity;
        public bool CanStartActivity
        {
            get => _canStartActivity;
            set => SetProperty(ref _canStartActivity, value);
        }

        private bool _showPremiumContentNoAccess;
        public bool ShowPremiumContentNoAccess
        {
            get => _showPremiumContentNoAccess;
            set => SetProperty(ref _showPremiumContentNoAccess, value);
        }

        private bool _showNoInternetConnection;
        public bool ShowNoInternetConnection
        {
            get => _showNoInternetConnection;
            set => SetProperty(ref _showNoInternetConnection, value);
        }

        private double _progress;
        /// <summary>
        /// A fraction from 0 to 1, not a percentage. ProgressText holds its formatted form.
        /// </summary>
        public double Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value);
        }

        private string _progressText = "";
        public string ProgressText
        {
            get => _progressText;
            set => SetProperty(ref _progressText, value);
        }

        private string _noInternetConnectionTitle = "";
        public string NoInternetConnectionTitle
        {
            get => _noInternetConnectionTitle;
            set => SetProperty(ref _noInternetConnectionTitle, value);
        }

        private string _noInternetConnectionMessage = "";
        public string NoInternetConnectionMessage
        {
            get => _noInternetConnectionMessage;
            set => SetProperty(ref _noInternetConnectionMessage, value);
        }

        private string _gotIt;
        public string GotIt
        {
            get => _gotIt;
            set => SetProperty(ref _gotIt, value);
        }

        private bool _hasLearningStandards;
        public bool HasLearningStandards
        {
            get => _hasLearningStandards;
            set => SetProperty(ref _hasLearningStandards, value);
        }

        private bool _hasDuration;
        public bool HasDuration
        {
            get => _hasDuration;
            set => SetProperty(ref _hasDuration, value);
        }

        private string _durationDisplay = "";
        public string DurationDisplay
        {
            get => _durationDisplay;
            set => SetProperty(ref _durationDisplay, value);
        }

        private bool _hasGrades;
        public bool HasGrades
        {
            get => _hasGrades;
            set => SetProperty(ref _hasGrades, value);
        }

        private string _gradesDisplay = "";
        public string GradesDisplay
        {
            get => _gradesDisplay;
            set => SetProperty(ref _gradesDisplay, value);
        }

        private bool _hasTags;
        public bool HasTags
        {
            get => _hasTags;
            set => SetProperty(ref _hasTags, value);
        }

        private string _tagsHeader;
        public string TagsHeader
        {
            get => _tagsHeader;
            set => SetProperty(ref _tagsHeader, value);
        }

        private string _tagsDisplay = "";
        public string TagsDisplay
        {
            get => _tagsDisplay;
            set => SetProperty(ref _tagsDisplay, value);
        }

        private string _likesIcon = "../Images/heart_emtpy.png";
        public string LikesIcon
        {
            get => _likesIcon;
            set => SetProperty(ref _likesIcon, value);
        }

        private string _likesText = "";
        public string LikesText
        {
            get => _likesText;
            set => SetProperty(ref _likesText, value);
        }

        private string _authorImage = "ms-appx:///Images/icon_user_profile_pic.svg";
        public string AuthorImage
        {
            get => _authorImage;
            set => SetProperty(ref _authorImage, value);
        }

        private string _authorName;
        public string AuthorName
        {
            get => _authorName;
            set => SetProperty(ref _authorName, value);
        }
        
        private BitmapImage _canvasViewButtonImage = new BitmapImage(new Uri("ms-appx:///Images/handle_full-canvas.png"));
        public BitmapImage CanvasViewButtonImage
        {
            get => _canvasViewButtonImage;
            set => SetProperty(ref _canvasViewButtonImage, value);
        }

        private BitmapImage _disableCanvasViewButtonImage = new BitmapImage(new Uri("ms-appx:///Images/handle_full-canvas-disabled.png"));
        public BitmapImage DisableCanvasViewButtonImage
        {
            get => _disableCanvasViewButtonImage;
            set => SetProperty(ref _disableCanvasViewButtonImage, value);
        }

        private BitmapImage _splitViewButtonImage = new BitmapImage(new Uri("ms-appx:///Images/handle_split-screen.png"));
        public BitmapImage SplitViewButtonImage
        {
            get => _splitViewButtonImage;
            set => SetProperty(ref _splitViewButtonImage, value);
        }
        
        private BitmapImage _disableSplitViewButtonImage = new BitmapImage(new Uri("ms-appx:///Images/handle_split-screen-disabled.png"));
        public BitmapImage DisableSplitViewButtonImage
        {
            get => _disableSplitViewButtonImage;
            set => SetProperty(ref _disableSplitViewButtonImage, value);
        }

        private BitmapImage _activityViewButtonImage = new BitmapImage(new Uri("ms-appx:///Images/handle_full-activity.png"));
        public BitmapImage ActivityViewButtonImage
        {
            get => _activityViewButtonImage;
            set => SetProperty(ref _activityViewButtonImage, value);
        }

        private BitmapImage _disableActivityViewButtonImage = new BitmapImage(new Uri("ms-appx:///Images/handle_full-activity-disabled.png"));
        public BitmapImage DisableActivityViewButtonImage
        {
            get => _disableActivityViewButtonImage;
            set => SetProperty(ref _disableActivityViewButtonImage, value);
        }

        #endregion

        private string _viewText;
        public string ViewText
        {
            get => _viewText;
            set => SetProperty(ref _viewText, value);
        }
        private string _replaceText;
        public string ReplaceText
        {
            get => _replaceText;
            set => SetProperty(ref _replaceText, value);
        }
        private string _resetText;
        public string ResetText
        {
            get => _resetText;
            set => SetProperty(ref _resetText, value);
        }
        private string _assignText;
        public string AssignText
        {
            get => _assignText;
            set => SetProperty(ref _assignText, value);
        }
        private string _linkProgram;
        public string LinkProgram
        {
            get => _linkProgram;
            set => SetProperty(ref _linkProgram, value);
        }
        private string _linkProgramSubText;
        public string LinkProgramSubText
        {
            get => _linkProgramSubText;
            set => SetProperty(ref _linkProgramSubText, value);
        }
        private bool _hasLinkedProgram;
        public bool HasLinkedProgram
        {
            get => _hasLinkedProgram;
            set => SetProperty(ref _hasLinkedProgram, value);
        }
        private bool _hasDefaultProgram;
        public bool HasDefaultProgram
        {
            get => _hasDefaultProgram;
            set => SetProperty(ref _hasDefaultProgram, value);
        }
        private bool _canReplaceProgram;
        public bool CanReplaceProgram
        {
            get => _canReplaceProgram;
            set => SetProperty(ref _canReplaceProgram, value);
        }
        private bool _canRemoveProgram;
        public bool CanRemoveProgram
        {
            get => _canRemoveProgram;
            set => SetProperty(ref _canRemoveProgram, value);
        }

        private bool _showCreateProgram;
        public bool ShowCreateProgram
        {
            get => _showCreateProgram;
            set => SetProperty(ref _showCreateProgram, value);
        }

        private bool _allowCancelChallenge;
        public bool AllowCancelChallenge
        {
            get => _allowCancelChallenge;
            set => SetProperty(ref _allowCancelChallenge, value);
        }

        private bool _showLinkedProgramSection;
        public bool ShowLinkedProgramSection
        {
            get => _showLinkedProgramSection;
            set => SetProperty(ref _showLinkedProgramSection, value);
        }

        private bool _hasLinkedProgramView;
        public bool HasLinkedProgramView
        {
            get => _hasLinkedProgramView;
            set => SetProperty(ref _hasLinkedProgramView, value);
        }

        private string _programImageUrl = "../Images/program_placeholder.png";
        public string ProgramImageUrl
        {
            get => _programImageUrl;
            set => SetProperty(ref _programImageUrl, value);
        }
        private string _programTypeImage = "../Images/canvas_type_card_icon_block.png";
        public string ProgramTypeImage
        {
            get => _programTypeImage;
            set => SetProperty(ref _programTypeImage, value);
        }
        private string _programTitle;
        public string ProgramTitle
        {
            get => _programTitle;
            set => SetProperty(ref _programTitle, value);
        }
        private string _programDate;
        public string ProgramDate
        {
            get => _programDate;
            set => SetProperty(ref _programDate, value);
        }
        private string _programStatus = "../Images/sytavan_dot_green_small.png";
        public string ProgramStatus
        {
            get => _programStatus;
            set => SetProperty(ref _programStatus, value);
        }
        private string _programStatusText;
        public string ProgramStatusText
        {
            get => _programStatusText;
            set => SetProperty(ref _programStatusText, value);
        }

        private bool _showPleaseWait;
        public bool ShowPleaseWait
        {
            get => _showPleaseWait;
            set => SetProperty(ref _showPleaseWait, value);
        }

        private bool _showLessonAssign;
        public bool ShowLessonAssign
        {
            get => _showLessonAssign;
            set => SetProperty(ref _showLessonAssign, value);
        }

        // AI state management
        private readonly AiStepStateManager _aiStateManager = new();
        
        /// <summary>
        /// Event raised when AI state is updated for a specific step
        /// </summary>
        public event EventHandler<int> AiStateUpdated;
        
        /// <summary>
        /// Gets the AI state manager
        /// </summary>
        public AiStepStateManager AiStateManager => _aiStateManager;

        /// <summary>
        /// Read-only view of the current challenge; null before a challenge is started or after it
        /// is cancelled.
        /// </summary>
        public EduChallenge UserChallenge => _challenge;

        /// <summary>
        /// Subscribes to the AI state manager and fills the localized labels once. ShowLessonAssign
        /// is evaluated only here, so a later sign-in or sign-out does not change it for this
        /// instance.
        /// </summary>
        public LessonStepsViewModel()
        {
            // Subscribe to state manager events
            _aiStateManager.StateUpdated += (sender, stepPlatformId) => 
            {
                // The manager can raise this event from a thread-pool continuation, because the AI
                // request methods use ConfigureAwait(false). The event is therefore relayed to the
                // UI thread before listeners see it.
                RaiseAiStateUpdatedOnUiThread(stepPlatformId);
            };

            CancelActivity = "cancel_activity".GetLocalized();
            UploadedFiles = "uploaded_files".GetLocalized();
            StartActivity = "start_activity".GetLocalized();
            SignInToStart = "sign_in_to_start".GetLocalized();
            Canvas = "canvas".GetLocalized();
            Supplies = "supplies".GetLocalized();
            SuppliesSubText = "do_you_have_everything_you_need".GetLocalized();
            CompatibleRobots = "compatible_robots".GetLocalized();
            LearningStandards = "learning_standards".GetLocalized();
            Grades = "grade_header".GetLocalized();
            Duration = "duration_header".GetLocalized();
            ViewText = "view".GetLocalized();
            ReplaceText = "replace".GetLocalized();
            ResetText = "reset".GetLocalized();
            LearnMore = "learn_more".GetLocalized();
            AssignText = "assign".GetLocalized();
            PremiumContentTitle = "premium_content_title".GetLocalized();
            PremiumContentSubTitle = "premium_content_subtitle".GetLocalized();
            TagsHeader = "tags_header".GetLocalized();
            NoInternetConnectionTitle = "no_internet_connection".GetLocalized();
            NoInternetConnectionMessage = "no_internet_connection_message".GetLocalized();
            GotIt = "got_it".GetLocalized();
            ShowLessonAssign = AccountManager.Instance.IsAuthenticated && AccountManager.Instance.IsInstructor;
        }

        /// <summary>
        /// Loads the lesson through these steps: resolve the content item, get the detail (local
        /// first, then API under the semaphore), load challenge state, fill display properties,
        /// resolve the attached program, save the challenge if anything changed, build the step
        /// lists, and finally push progress and likes on the UI thread. There is no catch block, so
        /// exceptions reach the caller after IsLoading is cleared.
        /// </summary>
        public async Task SetLesson(IContentItem lesson)
        {
            try
            {
                // Awaited, so the offline flag and loading indicator are set on the UI thread
                // before any repository or network work begins.
                await _dispatcherQueue.EnqueueAsync(() => 
                {
                    ShowNoInternetConnection = !NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable;
                    IsLoading = true;
                });

                // Get the local challenge content item first before checking for program update
                if (lesson is not Challenge)
                {
                    // Looks up a stored challenge whose original id is the lesson's CwistId. When
                    // one exists, the item becomes a Challenge wrapper, and that wrapper is what
                    // lets the challenge branch further down run.
                    var challenge = await SytavanEduRepository.Instance.Activities.GetChallengeByOriginalIdAsync(lesson.CwistId);
                    if (challenge != null)
                    {
                        LessonContentItem = new Challenge(challenge);
                    }
                }

                if (LessonContentItem == null)
                {
                    LessonContentItem = lesson;
                }

                var lessonDetail = await SytavanEduRepository.Instance.Activities.GetActivityDetailAsync(LessonContentItem?.PlatformId ?? 0);
                if (lessonDetail == null)
                {
                    try
                    {
                        // Double-checked load: the local store is read again after the semaphore
                        // is acquired, so a caller that waited behind another load uses that
                        // load's cached copy instead of fetching again.
                        await semaphoreSlim.WaitAsync();

                        lessonDetail = await SytavanEduRepository.Instance.Activities.GetActivityDetailAsync(LessonContentItem?.PlatformId ?? 0);
                        if (lessonDetail == null)
                        {
                            lessonDetail = await SytavanEduApiService.Instance.Activities.GetActivityDetailAsync(LessonContentItem?.PlatformId ?? 0);
                            if (lessonDetail != null)
                            {
                                try
                                {
                                    if (lessonDetail.DefaultProgram != null)
                                    {
                                        // The default program is tagged with the LessonAttach
                                        // request type before the detail is cached with it.
                                        lessonDetail.DefaultProgram.ProgramRequestType = ProgramRequestType.LessonAttach;
                                    }
                                    await SytavanEduRepository.Instance.Activities.UpsertAsync(lessonDetail);
                                }
                                catch (Exception e)
                                {
                                    // A failed cache write is only logged. The fetched detail is
                                    // still used for this load, so the next load fetches it again.
                                    Logger.Instance.Debug(e, "LessonStepViewModel SetLesson Error");
                                }
                            }
                        }
                    }
                    finally
                    {
                        semaphoreSlim.Release();
                    }
                }

                // Challenge state is loaded only when the detail exists and the content item is a
                // stored Challenge with a positive RaldanexId. In every other case any previous
                // challenge is dropped.
                if (lessonDetail != null && LessonContentItem.CwistId > 0 && LessonContentItem is Challenge)
                {
                    // The challenge is reloaded by CwistId from the repository. Cancelling is only
                    // offered for a challenge the user assigned to themselves.
                    _challenge = await SytavanEduRepository.Instance.Activities.GetChallengeAsync(LessonContentItem.CwistId);
                    IsChallengeStarted = true;
                    AllowCancelChallenge = _challenge.IsSelfAssigned;
                }
                else
                {
                    IsChallengeStarted = false;
                    _challenge = null;
                }

                Lesson = lessonDetail;

                // A detail missing both locally and from the API leaves the description empty.
                // The finally block still clears IsLoading.
                FormattedLessonDescription = Lesson != null ? FormatLessonDescription(Lesson.Description) : "";

                ActivityCodeDisplay = $"{"activity_code".GetLocalized()}\n{Lesson?.PlatformId}";
                AuthorName = Lesson?.OwnerName ?? "";

                IsAuthenticated = AccountManager.Instance.IsAuthenticated;
                // The paid check reduces to "not paid, or paid and purchased". Example:
                // PaidContent true and PaidContentPurchased false give CanStartActivity false, and
                // if the challenge is not started, ShowPremiumContentNoAccess true.
                CanStartActivity = !IsChallengeStarted && AccountManager.Instance.IsAuthenticated && lessonDetail != null && (!lessonDetail.PaidContent || (lessonDetail.PaidContent && lessonDetail.PaidContentPurchased));
                ShowPremiumContentNoAccess = lessonDetail != null && lessonDetail.PaidContent && !lessonDetail.PaidContentPurchased && !IsChallengeStarted;

                var challengeUpdated = false;
                if (_challenge != null)
                {
                    // Answers are fetched from AnswersUrl only when none are held yet.
                    // challengeUpdated then makes the single upsert further down save them.
                    if ((_challenge.ChallengeAnswers?.Count ?? 0) <= 0 && !string.IsNullOrEmpty(_challenge.AnswersUrl))
                    {
                        _challenge.ChallengeAnswers = await SytavanEduApiService.Instance.Activities.GetChallengeAnswersAync(_challenge.AnswersUrl);
                        challengeUpdated = true;
                    }
                    else
                    {
                        _challenge.ChallengeAnswers = _challenge.ChallengeAnswers;
                    }

                    // Sets Progress from the answer records and saves the challenge. The final
                    // UI-thread block later overwrites Progress with the step-based fraction.
                    await CalculateProgression();
                }
                else
                {
                    // Without a challenge there is nothing attached to replace or remove.
                    CanReplaceProgram = false;
                    CanRemoveProgram = false;
                }

                DurationDisplay = lessonDetail?.Duration?.Name ?? "";
                // A missing grade counts as 0 inside GetGradeString. HasGrades below is false only
                // when both bounds are null, which keeps that fallback text hidden.
                GradesDisplay = GetGradeString(lessonDetail);
                HasLearningStandards = lessonDetail?.Jurisdictions?.Count > 0;
                HasGrades = lessonDetail?.MinimumGrade != null || lessonDetail?.MaximumGrade != null;
                HasDuration = lessonDetail?.Duration != null;

                // Check if any tag types have tags
                var hasThemeTags = (lessonDetail?.ThemeTags?.Count ?? 0) > 0;
                var hasSubjectTags = (lessonDetail?.SubjectTags?.Count ?? 0) > 0;
                var hasClassTags = (lessonDetail?.ClassTags?.Count ?? 0) > 0;
                
                HasTags = (hasThemeTags || hasClassTags || hasSubjectTags);
                
                // Tags are joined in the order theme, subject, class. Example: theme "space" and
                // subject "math" give "Space, Math". ToTitleCase leaves words that are all upper
                // case unchanged.
                if (HasTags)
                {
                    var tagStrings = new List<string>();
                    try
                    {
                        // Gather all tags with proper title case formatting
                        if (lessonDetail.ThemeTags != null)
                        {
                            tagStrings.AddRange(lessonDetail.ThemeTags.Select(t => 
                                CultureInfo.CurrentCulture.TextInfo.ToTitleCase(t.Title)));
                        }
                        
                        if (lessonDetail.SubjectTags != null)
                        {
                            tagStrings.AddRange(lessonDetail.SubjectTags.Select(t => 
                                CultureInfo.CurrentCulture.TextInfo.ToTitleCase(t.Title)));
                        }
                        
                        if (lessonDetail.ClassTags != null)
                        {
                            tagStrings.AddRange(lessonDetail.ClassTags.Select(t => 
                                CultureInfo.CurrentCulture.TextInfo.ToTitleCase(t.Title)));
                        }
                        
                        // Join all tags with commas
                        TagsDisplay = string.Join(", ", tagStrings);
                    }
                    catch (Exception ex)
                    {
                        // A tag with a null Title makes ToTitleCase throw, and this catch then
                        // hides the whole tag line instead of showing part of it.
                        Logger.Instance.Error(ex, "Error converting tags to string with title case");
                        TagsDisplay = "";
                        HasTags = false;
                    }
                }
                else
                {
                    TagsDisplay = "";
                }

                HasSupplies = !string.IsNullOrEmpty(lessonDetail?.ThingsYouNeed);

                // The first pass fills the program card from the default program and any
                // AttachedProgram still held. UpdateAttachedProgram then resolves the attached
                // program and calls SetProgramDetails again with it.
                SetProgramDetails(lessonDetail);
                var updated = await UpdateAttachedProgram();

                // One upsert covers both changes: answers fetched above, and an
                // AttachedProgramIdentifier that UpdateAttachedProgram takes from the API. Both
                // flags can only be true when _challenge is set.
                if (challengeUpdated || updated)
                {
                    await SytavanEduRepository.Instance.Activities.UpsertAsync(_challenge);
                }

                // New container and holder on every load, so steps from a previous lesson are not
                // carried over.
                var container = new LessonStepContainer
                {
                    IsChallengeStarted = IsChallengeStarted,
                    StepItems = new List<LessonStep>()
                };
                
                var holder = new LessonStepHolder
                {
                    Steps = new List<LessonStep>()
                };
                
                // With no steps, StepContainer becomes an empty container, while LessonSteps and
                // the AI states keep their earlier values.
                if (Lesson?.Steps?.Count > 0)
                {
                    // Progress here is counted against the lesson's steps. Example: 4 steps with 3
                    // non-empty answers give 0.75. Without a challenge the count is 0, so progress
                    // is 0.
                    var completedAnswers = _challenge?.ChallengeAnswers?.Where(a => !string.IsNullOrEmpty(a.Answer)).Count() ?? 0;
                    _percentComplete = (double)completedAnswers / (lessonDetail?.Steps.Count ?? 0);
                    // Steps are built in SortOrder order. Each LessonStep receives the challenge,
                    // which may be null.
                    foreach (var step in Lesson.Steps.OrderBy(step => step.SortOrder))
                    {
                        var lessonStep = new LessonStep(step, _challenge);
                        container.StepItems.Add(lessonStep);
                        holder.Steps.Add(lessonStep);
                    }
                    
                    LessonSteps = holder;
                    
                    // Initialize AI states for steps with AI assistants
                    _aiStateManager.CancelAllRequests();
                    _aiStateManager.InitializeStates(Lesson.Steps);
                }

                StepContainer = container;

                // Bound collections and values are changed on the UI thread. Progress is set from
                // the step-based fraction, replacing any value CalculateProgression wrote earlier
                // in this method.
                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    Progress = _percentComplete;
                    ProgressText = GetPercentCompleteDisplayText(_percentComplete);
                    Lesson?.ProgramRobots?.ForEach(r => CompatibleProgramRobots.Add(r));
                    LikesIcon = Lesson?.IsFavourite == true ? "ms-appx:///Images/heart_filled.png" : "ms-appx:///Images/heart_empty.png";
                    var likeCount = Lesson?.LikeCount ?? 0;
                    LikesText = likeCount.GetFormattedLikesCount();
                });
            }
            finally
            {
                // Runs even when loading throws. The exception still propagates, because this try
                // has no catch.
                await _dispatcherQueue.EnqueueAsync(() => IsLoading = false);
            }
        }

        /// <summary>
        /// Converts the HTML description to Markdown and turns every line break into a Markdown
        /// hard break, which is two spaces before the newline. Example: "a\r\nb" becomes "a\nb" and
        /// then "a  \nb". CRLF is normalized first so that no carriage return ends up before the
        /// added spaces.
        /// </summary>
        private string FormatLessonDescription(string source)
        {
            var convertedString = MarkdownHelper.ConvertHtmlToMarkdownAndReplaceUnsupported(source);
            return convertedString.Replace("\r\n", "\n").Replace("\n", "  \n");
        }
        
        /// <summary>
        /// Runs on the UI thread. It finds the step by the choice's StepNumber, deselects that
        /// step's other choices and moves the step to the front of StepContainer.StepItems. Because
        /// the method is async void, callers cannot await it or catch its exceptions. If no step
        /// matches, nothing changes.
        /// </summary>
        public async void SetStepAnswer(LessonStepChoice lessonStepChoice)
        {
            await _dispatcherQueue.EnqueueAsync(() => {
                var stepItem = StepContainer.StepItems.FirstOrDefault(step => step.StepNumber == lessonStepChoice.Choice.StepNumber);
                if (stepItem != null)
                {
                    StepContainer.StepItems.Remove(stepItem);
                    foreach (var questionChoice in stepItem.QuestionChoices.Where(choice => choice.Choice != lessonStepChoice.Choice))
                    {
                        questionChoice.Choice.Selected = false;
                    }
                    StepContainer.StepItems.Insert(0, stepItem);
                }
            });
        }

        /// <summary>
        /// While enabled is true, the wait indicator shows and the create-program prompt is hidden.
        /// When it is false, ShowCreateProgram is recomputed with the same rule SetProgramDetails
        /// uses.
        /// </summary>
        public void ShowProgressLinkedProgram(bool enabled)
        {
            ShowCreateProgram = !enabled && !HasLinkedProgram 
                                         && !HasDefaultProgram 
                                         && (CanStartActivity || IsChallengeStarted);

            ShowPleaseWait = enabled;
        }

        /// <summary>
        /// Does nothing unless CanStartActivity is true. Otherwise it gets or assigns the challenge
        /// through the API, stores it locally, loads its answers, and switches the page into the
        /// started state. Exceptions are logged and swallowed, so on failure the page stays in its
        /// previous state apart from IsLoading.
        /// </summary>
        public async Task StartChallenge()
        {
            if (!CanStartActivity)
            {
                return;
            }

            try
            {
                IsLoading = true;

                _challenge = await SytavanEduApiService.Instance.Activities.GetOrAssignChallengeAsync(_lessonDetail.PlatformId);
                if (_challenge != null)
                {
                    _challenge = await SytavanEduRepository.Instance.Activities.UpsertAsync(_challenge);
                    // Set after the first upsert. It is written to storage by the second upsert
                    // when that one runs.
                    _challenge.IsSelfAssigned = true;
                    AllowCancelChallenge = true;

                    if (!string.IsNullOrEmpty(_challenge.AnswersUrl))
                    {
                        _challenge.ChallengeAnswers = await SytavanEduApiService.Instance.Activities.GetChallengeAnswersAync(_challenge.AnswersUrl);
                        if (_challenge.ChallengeAnswers != null)
                        {
                            foreach (var ca in _challenge.ChallengeAnswers)
                            {
                                // Each answer is stamped with the local Id returned by the upsert
                                // above, which links the answers to the stored challenge when it
                                // is saved again.
                                ca.ChallengeId = _challenge.Id;
                            }

                            _challenge = await SytavanEduRepository.Instance.Activities.UpsertAsync(_challenge);
                        }

                        await CalculateProgression();
                    }

                    // The content item becomes a Challenge wrapper, the same shape SetLesson
                    // builds for a stored challenge.
                    LessonContentItem = new Challenge(_challenge);

                    IsChallengeStarted = true;
                    StepContainer.IsChallengeStarted = IsChallengeStarted;
                    IsAuthenticated = AccountManager.Instance.IsAuthenticated;
                    CanStartActivity = false;
                    // Enable Replace
                    CanReplaceProgram = HasDefaultProgram;
                    // Notifies the repository that the user's challenge list changed;
                    // CancelChallenge does the same after a delete.
                    SytavanEduRepository.Instance.UserChallengesChanged();
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e, "LessonStepViewModel StartChallenge Error");
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Returns 0 when no challenge is loaded.
        /// </summary>
        public long GetChallengeRaldanexId()
        {
            return _challenge?.CwistId ?? 0;
        }

        /// <summary>
        /// Fills the program card. Each value comes from AttachedProgram first, then from the
        /// lesson's default program, then from a placeholder. Example: with no attached program and
        /// a default program titled "X", ProgramTitle is "X", and an empty image URL falls back to
        /// the placeholder image.
        /// </summary>
        private void SetProgramDetails(EduLessonDetail eduLessonDetail)
        {
            // A challenge with a non-empty AttachedProgramIdentifier counts as linked. The default
            // program counts only when its RaldanexId passes IsUploadedCwistId.
            HasLinkedProgram = !string.IsNullOrEmpty(_challenge?.AttachedProgramIdentifier);
            HasDefaultProgram = eduLessonDetail?.DefaultProgram?.CwistId?.IsUploadedCwistId() == true;
            // The create prompt is offered only when there is neither a linked program nor an
            // uploaded default program, and the user can start or has started the activity.
            ShowCreateProgram = !HasLinkedProgram 
                                && !HasDefaultProgram
                                && (CanStartActivity || IsChallengeStarted);
            // Strings
            LinkProgram = HasLinkedProgram ? "my_linked_program".GetLocalized() : "linked_program".GetLocalized();
            LinkProgramSubText = HasLinkedProgram ? "you_replaced_the_default_program_with_this_one".GetLocalized() 
                : HasDefaultProgram ? "provided_by_the_author_to_get_started".GetLocalized() : "create_a_program_for_this_activity".GetLocalized();

            ProgramTitle = AttachedProgram?.Title ?? eduLessonDetail?.DefaultProgram?.Title ?? "";

            var imageUrl = AttachedProgram?.ImageUrl ?? eduLessonDetail?.DefaultProgram?.PrioritizedImageUrl;
            ProgramImageUrl = !string.IsNullOrEmpty(imageUrl) ? imageUrl : "../Images/program_placeholder.png";

            var typeImage = AttachedProgram?.ProgramTypeImage ?? eduLessonDetail?.DefaultProgram?.CanvasTypeIconForCard();
            ProgramTypeImage = !string.IsNullOrEmpty(typeImage) ? typeImage : "../Images/canvas_type_card_icon_block.png";

            // For the default program the date is its ModifiedDate as a localized relative string.
            ProgramDate = AttachedProgram?.DisplayDate ?? eduLessonDetail?.DefaultProgram?.ModifiedDate.GetLocalizedRelativeDateString() ?? "";

            var statusImage = AttachedProgram?.StatusIndicatorImage ?? eduLessonDetail?.DefaultProgram?.StatusIndicatorIconForCard();
            ProgramStatus = !string.IsNullOrEmpty(statusImage) ? statusImage : "../Images/sytavan_dot_green_small.png";

            ProgramStatusText = AttachedProgram?.StatusIndicatorText ?? eduLessonDetail?.DefaultProgram?.StatusIndicatorTextForCard() ?? "";

            // The program section is visible only when a challenge is started or could be started.
            // Its card view is the opposite of the create prompt.
            ShowLinkedProgramSection = IsChallengeStarted || CanStartActivity;
            HasLinkedProgramView = !ShowCreateProgram;
        }

        /// <summary>
        /// Returns true unless the API confirmed the delete and the local delete affected zero
        /// rows. It also returns true when there is no challenge, when the API refuses, or when an
        /// exception is logged.
        /// </summary>
        public async Task<bool> CancelChallenge()
        {
            var remainingChallenges = true;
            try
            {
                IsLoading = true;

                if (_challenge != null)
                {
                    var cancelled = await SytavanEduApiService.Instance.Activities.DeleteChallenge(_challenge.CwistId);
                    // A null response counts as a refusal; the local challenge and flags are then
                    // left as they were.
                    if (cancelled?.State ?? false)
                    {
                        var rowsAffected = await SytavanEduRepository.Instance.Activities.DeleteAsync(_challenge);
                        remainingChallenges = rowsAffected > 0;
                        SytavanEduRepository.Instance.UserChallengesChanged();
                        
                        _challenge = null;
                        IsChallengeStarted = false;
                        StepContainer.IsChallengeStarted = IsChallengeStarted;
                        IsAuthenticated = AccountManager.Instance.IsAuthenticated;
                        // Uses the same start rule as SetLesson. The challenge was just removed,
                        // so the started check is not needed.
                        CanStartActivity = 
                            AccountManager.Instance.IsAuthenticated 
                            && Lesson != null 
                            && (!Lesson.PaidContent || (Lesson.PaidContent && Lesson.PaidContentPurchased));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e, "LessonStepViewModel CencelChallenge Error");
            }
            finally
            {
                IsLoading = false;
            }

            return remainingChallenges;
        }

        /// <summary>
        /// Sends one step's answer, merges the returned answer into the challenge, saves it and
        /// recomputes progress. Errors are logged, not thrown. The finally block returns COMPLETE
        /// only when the challenge has an answer list with no empty entry. Example: answers "a",
        /// "", "c" give Incomplete, while an empty list gives COMPLETE because Any is false.
        /// </summary>
        public async Task<EduChallengeStatus> CompleteStep(LessonAnswerEventArgs lessonAnswer)
        {
            EduChallengeStatus completionStatus = EduChallengeStatus.Incomplete;
            try
            {
                IsLoading = true;

                if (_challenge != null)
                {
                    EduChallengeAnswer challangeAnswer = null;
                    if (lessonAnswer.IsMedia)
                    {
                        // A media step with no file path posts an empty text answer instead of
                        // uploading media.
                        if (string.IsNullOrEmpty(lessonAnswer.Answer))
                        {
                            challangeAnswer = await SytavanEduApiService.Instance.Activities.PostAnswer(_challenge.CwistId, lessonAnswer.StepNumber, new EduUserAnswer() { Answer = "" });
                        }
                        else
                        {
                            var contentType = "";
                            var name = "";
                            byte[] bytes = null;
                            var file = lessonAnswer.Answer;
                            if (!string.IsNullOrEmpty(file))
                            {
                                try
                                {
                                    bytes = File.ReadAllBytes(file);
                                    name = Path.GetFileName(file);
                                    // The content type comes from the file name, with "image/jpg"
                                    // used when ContentType returns null.
                                    contentType = name.ContentType() ?? "image/jpg";
                                }
                                catch (Exception ioException)
                                {
                                    Logger.Instance.Error(ioException, $"Failed to update media for challenge answer: Id: {_challenge.CwistId} Step: {lessonAnswer.StepNumber}");
                                }
                            }

                            // When reading the file failed, nothing is posted, challangeAnswer
                            // stays null and the challenge is not changed.
                            if (bytes != null)
                            {
                                challangeAnswer =
                                    await SytavanEduApiService.Instance.Activities.PostMedia(
                                        _challenge.CwistId,
                                        lessonAnswer.StepNumber,
                                        bytes,
                                        contentType,
                                        name);
                            }
                        }
                    }
                    else
                    {
                        challangeAnswer = await SytavanEduApiService.Instance.Activities.PostAnswer(_challenge.CwistId, lessonAnswer.StepNumber, new EduUserAnswer() { Answer = lessonAnswer.Answer });
                    }

                    // Merges by SortOrder: an answer with the same SortOrder is replaced in place,
                    // otherwise the new answer is appended, and a missing list is created holding
                    // just this answer.
                    if (challangeAnswer != null)
                    {
                        if (_challenge.ChallengeAnswers == null)
                        {
                            _challenge.ChallengeAnswers = new List<EduChallengeAnswer>();
                            _challenge.ChallengeAnswers.Add(challangeAnswer);
                        }
                        else if (_challenge.ChallengeAnswers.Any(c => c.SortOrder == challangeAnswer.SortOrder))
                        {
                            _challenge.ChallengeAnswers[
                                _challenge.ChallengeAnswers.FindIndex(ind => ind.SortOrder == challangeAnswer.SortOrder)] =
                                challangeAnswer;
                        }
                        else
                        {
                            _challenge.ChallengeAnswers.Add(challangeAnswer);
                        }

                        _challenge = await SytavanEduRepository.Instance.Activities.UpsertAsync(_challenge);
                        // CalculateProgression saves the challenge again after setting the
                        // progression value.
                        await CalculateProgression();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "LessonStepViewModel CompleteStep Error");
            }
            finally
            {
                IsLoading = false;
                
                completionStatus = _challenge?.ChallengeAnswers?.Any(ca => string.IsNullOrEmpty(ca.Answer)) ?? true
                    ? EduChallengeStatus.Incomplete
                    : EduChallengeStatus.COMPLETE;
            }

            return completionStatus;
        }

        /// <summary>
        /// Exceptions propagate after IsLoading is cleared.
        /// </summary>
        public async Task<bool> CreateProgram(EduProgramFile programFile)
        {
            // The program is created against the challenge's CwistId, or 0 when no challenge
            // exists. A null response or a response with Success false returns false.
            IsLoading = true;
            var success = false;
            try
            {
                var response = await SytavanEduRepository.Instance.Programs.CreateOrUpdateProgram(programFile, _challenge?.CwistId ?? 0, false);
                success = response?.Success == true;
            }
            finally
            {
                IsLoading = false;
            }

            return success;
        }

        /// <summary>
        /// Program type strings placed in SytavanBotRequest.ProgramType by
        /// MapCanvasTypeToProgramType.
        /// </summary>
        private static class ProgramTypeConstants
        {
            public const string Python = "python";
            public const string JavaScript = "javascript";
            public const string Draw = "draw";
            public const string Block = "block";
        }

        /// <summary>
        /// Expects _challenge to be set. When a program is already attached, it is removed on the
        /// platform first. The new program is attached only when that removal succeeded or nothing
        /// was attached, and the challenge is then saved. When the add fails, the challenge is
        /// saved with the identifier cleared. IsLoading is not changed here.
        /// </summary>
        public async Task ReplaceAttachedProgram(string contentItemRaldanexId)
        {
            var removedFromPlatform = true;
            if (!string.IsNullOrEmpty(_challenge.AttachedProgramIdentifier))
            {
                // A non-numeric identifier makes the stored copy of the challenge load again
                // before the platform removal call receives it.
                if (!_challenge.AttachedProgramIdentifier.IsNumeric())
                {
                    _challenge = await SytavanEduRepository.Instance.Activities.GetChallengeAsync(_challenge.CwistId);
                }

                removedFromPlatform = await SytavanEduApiService.Instance.Activities.RemoveProgramAsync(_challenge);
            }
            
            if (removedFromPlatform)
            {
                _challenge.AttachedProgramIdentifier = null;

                var addedToPlatform = await SytavanEduApiService.Instance.Activities.AddProgramAsync(_challenge, contentItemRaldanexId);
                if (addedToPlatform)
                {
                    _challenge.AttachedProgramIdentifier = contentItemRaldanexId;
                    // Refreshes AttachedProgram, the card and the replace and remove flags from
                    // the newly attached identifier.
                    await UpdateAttachedProgram();
                }

                await SytavanEduRepository.Instance.Programs.UpdateChallengeAsync(_challenge);
            }
        }

        /// <summary>
        /// Detaches the program on the platform and saves the cleared identifier. It returns true
        /// only when both steps succeed. UpdateAttachedProgram runs either way, so the card is
        /// rebuilt from whatever program can still be resolved. It expects _challenge to be set,
        /// and exceptions propagate after IsLoading is cleared.
        /// </summary>
        public async Task<bool> RemoveAttachedProgram()
        {
            IsLoading = true;
            var success = false;
            try
            {
                // Same reload rule as ReplaceAttachedProgram: the stored challenge replaces the
                // in-memory one when the identifier is not numeric.
                if (!_challenge.AttachedProgramIdentifier.IsNumeric())
                {
                    _challenge = await SytavanEduRepository.Instance.Activities.GetChallengeAsync(_challenge.CwistId);
                }

                var removedRaldanex = await SytavanEduApiService.Instance.Activities.RemoveProgramAsync(_challenge);
                if (removedRaldanex)
                {
                    _challenge.AttachedProgramIdentifier = null;

                    var updatedChallenge = await SytavanEduRepository.Instance.Activities.UpsertAsync(_challenge);
                    if (updatedChallenge != null)
                    {
                        _challenge = updatedChallenge;
                        success = true;
                    }
                }

                await UpdateAttachedProgram();
            }
            finally
            {
                IsLoading = false;
            }

            return success;
        }

        /// <summary>
        /// Progress here is measured over answer records, not lesson steps. Example: 4 answers with
        /// 3 non-empty give Progress 0.75, text "75%" and Progression 75. With a null or empty
        /// answer list nothing changes and nothing is saved. Callers check _challenge for null
        /// first.
        /// </summary>
        private async Task CalculateProgression()
        {
            if (_challenge.ChallengeAnswers?.Count > 0)
            {
                double completeSteps = 0;
                foreach (var challengeAnswer in _challenge.ChallengeAnswers)
                {
                    if (!string.IsNullOrEmpty(challengeAnswer.Answer))
                    {
                        completeSteps++;
                    }
                }

                Progress = completeSteps / _challenge.ChallengeAnswers.Count;
                ProgressText = GetPercentCompleteDisplayText(Progress);
                // The cast truncates. Example: 2 of 3 answered gives 66.67, which is stored as 66.
                _challenge.Progression = (long)(Progress * 100);

                await SytavanEduRepository.Instance.Activities.UpsertAsync(_challenge);
            }
        }

        /// <summary>
        /// Grades of 15 and above use the grade level for 15. Equal bounds return the bare number
        /// instead of a level name. Example: min 3 and max 3 give "3", while min 0 and max 5 give
        /// the grade_range format filled with the names of levels 0 and 5.
        /// </summary>
        private string GetGradeString(EduLessonDetail lessonDetail)
        {
            var minGrade = lessonDetail?.MinimumGrade ?? 0;
            var minGradeLevel = minGrade >= 15 ? EduPlatformTags.Instance.GetGradeLevel(15) : EduPlatformTags.Instance.GetGradeLevel(minGrade);
            var maxGrade = lessonDetail?.MaximumGrade ?? 0;
            if (minGrade == maxGrade)
            {
                return minGrade.ToString();
            }

            var maxGradeLevel = maxGrade >= 15 ? EduPlatformTags.Instance.GetGradeLevel(15) : EduPlatformTags.Instance.GetGradeLevel(maxGrade);

            return string.Format("grade_range".GetLocalized(), minGradeLevel?.Name, maxGradeLevel?.Name);
        }

        /// <summary>
        /// Optionally replaces the content item's program, then stamps the challenge CwistId into
        /// its program file. Nothing happens when no content item is loaded yet.
        /// </summary>
        public void UpdateEditorProgram(EditorProgram editorProgram = null)
        {
            if (LessonContentItem == null)
            {
                return;
            }

            if (editorProgram != null)
            {
                LessonContentItem.Program = editorProgram;
            }

            if (_challenge != null)
            {
                if (LessonContentItem.Program?.ProgramFile != null)
                {
                    LessonContentItem.Program.ProgramFile.ChallengeId = _challenge.CwistId.ToString();
                }
            }
        }

        /// <summary>
        /// Downloads the lesson's default program file, tags it with the default program's CwistId
        /// and the challenge id, and returns it. The challenge id is null when no challenge exists.
        /// It returns null when there is no URL, when the download returns nothing, or when an
        /// error is logged.
        /// </summary>
        public async Task<EduProgramFile> GetProgramFile()
        {
            if (!string.IsNullOrEmpty(Lesson?.DefaultProgram?.ProgramUrl))
            {
                try
                {
                    var programFile = await SytavanEduApiService.Instance.Programs.GetProgramFile(Lesson.DefaultProgram.ProgramUrl);
                    if (programFile != null)
                    {
                        programFile.Identifier = Lesson.DefaultProgram.CwistId;
                        programFile.ChallengeId = _challenge?.CwistId.ToString();
                    }

                    return programFile;
                }
                catch (Exception e)
                {
                    Logger.Instance.Error(e, "LessonStepsViewModel GetProgramFile error");
                }
            }

            return null;
        }

        /// <summary>
        /// Changes and saves the challenge status; without a challenge it does nothing.
        /// </summary>
        public async Task UpdateChallengeStatus(EduChallengeStatus status)
        {
            if (_challenge != null)
            {
                _challenge.Status = status;
                _challenge = await SytavanEduRepository.Instance.Activities.UpsertAsync(_challenge);
            }
        }

        /// <summary>
        /// Resolves the challenge's attached program from the local ProgramEditor store by
        /// identifier, and otherwise from the API. It then downloads a missing program file and
        /// publishes the result to LessonContentItem, AttachedProgram, the action flags and the
        /// program card. It returns true only when the API supplied the program and changed
        /// AttachedProgramIdentifier, which tells the caller to save the challenge.
        /// </summary>
        private async Task<bool> UpdateAttachedProgram()
        {
            bool updated = false;
            EduProgram program = null;

            if (_challenge != null)
            {
                // Fetch local program
                if (!string.IsNullOrEmpty(_challenge.AttachedProgramIdentifier))
                {
                    program = await SytavanEduRepository.Instance.Programs.GetByRequestTypeAndCwistIdAsync(ProgramRequestType.ProgramEditor, _challenge.AttachedProgramIdentifier);
                }

                // From the API since we don't have it locally
                if (program == null)
                {
                    program = await SytavanEduApiService.Instance.Activities.GetAttachedProgramAsync(_challenge.CwistId);
                    if (program != null)
                    {
                        var existingProgram = await SytavanEduRepository.Instance.Programs
                            .GetByRequestTypeAndCwistIdAsync(ProgramRequestType.ProgramEditor, program.CwistId);
                        if (existingProgram != null)
                        {
                            // Reuses the Id of the local record with the same CwistId, so the
                            // upsert below writes to that record.
                            program.Id = existingProgram.Id;
                        }
                        
                        program.ProgramRequestType = ProgramRequestType.ProgramEditor;
                        program.SyncState = SyncState.Synced;
                        _challenge.AttachedProgramIdentifier = program.CwistId;
                        program = await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                        updated = true;
                    }
                }
            }

            // Fetch the program file if they don't exists
            if (program != null && program.ProgramFile == null && !string.IsNullOrEmpty(program.ProgramUrl))
            {
                var programFile = await SytavanEduApiService.Instance.Programs.GetProgramFile(program.ProgramUrl);
                if (programFile != null)
                {
                    // Reached only with a program found through the challenge, so _challenge is
                    // non-null here.
                    programFile.ChallengeId = _challenge.CwistId.ToString();
                    program.ProgramFile = programFile;
                    program = await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                }
            }

            // Keeps the existing Program when none was resolved. LessonContentItem has to be set
            // already, which SetLesson does before it calls this method.
            LessonContentItem.Program = program != null ? new EditorProgram
            {
                ProgramType = EditorProgramType.USER_PROGRAM,
                ProgramFile = new EditorProgramFile(program.ProgramFile),
            } : LessonContentItem.Program;

            AttachedProgram = program != null ? new ProgramItem { ProgramData = program } : null;
            CanRemoveProgram = program != null && IsChallengeStarted;
            // Example: with a started challenge, no attached program and an uploaded default
            // program, removal is off but replacement is on. Before a challenge starts, both are
            // off.
            CanReplaceProgram = (CanRemoveProgram || HasDefaultProgram) && IsChallengeStarted;
            SetProgramDetails(Lesson);
            return updated;
        }

        /// <summary>
        /// Example: 0.996 gives (int)99.6 = 99, then 0.99, which P0 shows as 99 percent instead of
        /// rounding up to 100.
        /// </summary>
        private string GetPercentCompleteDisplayText(double percentComplete)
        {
            // The canvas at below 100% will look like it's 100% with just rounding, truncating here.
            return $"{((int)(percentComplete * 100) / 100d):P0}";
        }
        
        /// <summary>
        /// Safely raises the AiStateUpdated event on the UI thread
        /// </summary>
        private void RaiseAiStateUpdatedOnUiThread(int stepPlatformId)
        {
            // On the UI thread the event is raised at once. From any other thread it is queued,
            // and the result of TryEnqueue is not checked.
            if (_dispatcherQueue.HasThreadAccess)
            {
                AiStateUpdated?.Invoke(this, stepPlatformId);
                return;
            }

            _dispatcherQueue.TryEnqueue(() => AiStateUpdated?.Invoke(this, stepPlatformId));
        }

        /// <summary>
        /// Gets the AI state for a specific step
        /// </summary>
        /// <param name="stepPlatformId">The step's platform ID</param>
        /// <returns>The AI state, or null if not found</returns>
        public AiStepState GetAiState(int stepPlatformId)
        {
            // Reads straight from the state manager, keyed by the step's platform id.
            return _aiStateManager.GetState(stepPlatformId);
        }

        /// <summary>
        /// Delegate to fetch the current program code from the editor for AI requests
        /// </summary>
        public Func<Task<string>> FetchProgramCodeForAiAsync { get; set; }

        /// <summary>
        /// Asks SytavanBot for AI assistance for a specific lesson step
        /// </summary>
        /// <param name="step">The lesson step requesting AI assistance</param>
        public async Task AskAiForStepAsync(LessonStep step)
        {
            // The step's StepKey is used as the platform id, both to find the matching lesson step
            // and to key its AI state. Steps without an AI assistant are ignored.
            if (step == null || !step.HasAiAssistant) return;

            var stepPlatformId = step.StepKey;

            // Use the method that fetches program if needed
            if (step.IncludeProgramInAiRequest)
            {
                // Without a way to read the editor, the step's state is reset and shows the
                // localized program-required error instead of sending a request without code.
                if (FetchProgramCodeForAiAsync == null)
                {
                    // Should generally not happen; fall back to safe behavior.
                    _aiStateManager.ResetState(stepPlatformId);
                    _aiStateManager.UpdateStateFromResponse(
                        stepPlatformId,
                        AiErrorHandler.CreateErrorResponse("ai_program_required_message".GetLocalized()));
                    return;
                }

                // ConfigureAwait(false) lets the rest of the request run off the UI thread. State
                // changes reach the UI only through RaiseAiStateUpdatedOnUiThread.
                await AskAiForStepWithProgramAsync(step, FetchProgramCodeForAiAsync).ConfigureAwait(false);
                return;
            }

            // No program needed - send request immediately
            var eduStep = Lesson?.Steps?.FirstOrDefault(s => s.PlatformId == stepPlatformId);
            // A step without a PromptId returns without touching its AI state.
            if (eduStep?.PromptId == null)
            {
                // No prompt ID configured, can't make request
                return;
            }

            // Build the request
            var promptState = _aiStateManager.GetOrCreateState(stepPlatformId);
            // The state is created before the request is built, so its SessionId is reused and
            // later questions for this step continue the same conversation.
            _aiStateManager.SetRequestMetadata(stepPlatformId, requestIncludedProgram: false);
            
            var request = new SytavanBotRequest
            {
                PromptId = eduStep.PromptId.Value,
                ProgramType = GetProgramTypeForAi(),
                Robot = GetConnectedRobotNameForAiOrNull(),
                Code = null, // No code when includeProgramInAiRequest is false
                SessionId = promptState?.SessionId, // Maintain conversation context across all AI requests for this step
                TabSlug = "lesson_steps"
            };

            await ExecuteAiRequestAsync(stepPlatformId, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Asks SytavanBot for AI assistance with program code for a specific lesson step
        /// </summary>
        /// <param name="step">The lesson step requesting AI assistance</param>
        /// <param name="getProgramCodeAsync">Function to retrieve the current program code</param>
        private async Task AskAiForStepWithProgramAsync(LessonStep step, Func<Task<string>> getProgramCodeAsync)
        {
            // Repeats the caller's checks, because this method also verifies the prompt before it
            // reads the editor.
            if (step == null || !step.HasAiAssistant) return;

            var stepPlatformId = step.StepKey;

            var eduStep = Lesson?.Steps?.FirstOrDefault(s => s.PlatformId == stepPlatformId);
            if (eduStep?.PromptId == null)
            {
                // No prompt ID configured, can't make request
                return;
            }

            if (getProgramCodeAsync == null)
            {
                _aiStateManager.ResetState(stepPlatformId);
                _aiStateManager.UpdateStateFromResponse(stepPlatformId,
                    AiErrorHandler.CreateErrorResponse("ai_program_required_message".GetLocalized()));
                return;
            }

            // Fetch program code
            string currentCode;
            try
            {
                // A null result from the editor is sent as empty code instead of cancelling the
                // request.
                currentCode = await getProgramCodeAsync() ?? string.Empty;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error fetching program code for AI request");
                // Unlike the missing-delegate path, the state is not reset before the error is
                // written.
                _aiStateManager.UpdateStateFromResponse(stepPlatformId, 
                    AiErrorHandler.CreateErrorResponse("Failed to get program code from the editor.", ex));
                return;
            }

            // Build the request
            _aiStateManager.SetRequestMetadata(stepPlatformId, requestIncludedProgram: true);

            var promptState = _aiStateManager.GetOrCreateState(stepPlatformId);
            var programType = GetProgramTypeForAi();
            var robot = GetConnectedRobotNameForAiOrNull();
            
            var request = new SytavanBotRequest
            {
                PromptId = eduStep.PromptId.Value,
                Code = currentCode,
                ProgramType = programType,
                Robot = robot,
                TabSlug = "lesson_steps",
                SessionId = promptState?.SessionId // Maintain conversation context across all AI requests for this step
            };

            await ExecuteAiRequestAsync(stepPlatformId, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Executes an AI request and handles the response
        /// </summary>
        private async Task ExecuteAiRequestAsync(int stepPlatformId, SytavanBotRequest request)
        {
            // The bot service comes from the app's service provider. If it is not registered, the
            // step shows an error and no request is made.
            var sytavanBotService = (ISytavanBotService?)App.Current.Services.GetService(typeof(ISytavanBotService));
            if (sytavanBotService == null)
            {
                _aiStateManager.UpdateStateFromResponse(stepPlatformId, 
                    AiErrorHandler.CreateErrorResponse("AI service is not available."));
                return;
            }

            // Create new cancellation token source
            var cancellationTokenSource = _aiStateManager.GetOrCreateCancellationTokenSource(stepPlatformId);

            // Set thinking state
            _aiStateManager.SetThinking(stepPlatformId, true);

            try
            {
                // Thinking was switched on before the call. The response, cancellation and error
                // branches each update the state from there.
                var response = await sytavanBotService.AskSytavanAsync(request, cancellationTokenSource.Token).ConfigureAwait(false);
                
                // Logs at most the first 50 characters of the reply. Example: a 30-character reply
                // is logged whole.
                Logger.Instance.Information($"AI response received for step {stepPlatformId}: Text={response?.Text?.Substring(0, Math.Min(50, response?.Text?.Length ?? 0)) ?? "null"}..., Error={response?.Error ?? "null"}");
                _aiStateManager.UpdateStateFromResponse(stepPlatformId, response);
            }
            catch (OperationCanceledException)
            {
                // Request was cancelled, ensure thinking is false
                Logger.Instance.Debug($"AI request cancelled for step {stepPlatformId}");
                // Cancellation is not shown as an error; only the thinking flag is cleared.
                _aiStateManager.SetThinking(stepPlatformId, false);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error calling SytavanBot service for lesson step");
                _aiStateManager.UpdateStateFromResponse(stepPlatformId, 
                    AiErrorHandler.CreateErrorResponseWithDetails("An error occurred: {0}", ex.Message));
            }
            finally
            {
                // Passes the exact source this call used, whether the call succeeded, failed or
                // was cancelled.
                _aiStateManager.RemoveCancellationTokenSource(stepPlatformId, cancellationTokenSource);
            }
        }

        // Program info used to determine the program type for AI requests
        private class ProgramInfo
        {
            public EduCanvasType? CanvasType { get; set; }
            public ProgramLanguage? Language { get; set; }
        }

        /// <summary>
        /// Returns null when neither an attached program file nor a default program exists, and
        /// GetProgramTypeForAi then uses blocks.
        /// </summary>
        private ProgramInfo GetProgramInfo()
        {
            // Prefer the attached program file (loaded at lesson open from ProgramEditor store),
            // fall back to the lesson's default program metadata.
            if (AttachedProgram?.ProgramData?.ProgramFile is { } programFile)
            {
                return new ProgramInfo
                {
                    CanvasType = programFile.CanvasType,
                    Language = programFile.ProgramLanguage
                };
            }
            else if (Lesson?.DefaultProgram is { } lessonDefaultProgram)
            {
                return new ProgramInfo
                {
                    CanvasType = lessonDefaultProgram.CanvasType,
                    Language = null // No language info available from metadata
                };
            }

            return null;
        }

        // Helper method to map canvas type to program type string
        private string MapCanvasTypeToProgramType(EduCanvasType? canvasType, ProgramLanguage? language)
        {
            // Example: TEXT with Python gives "python", TEXT with a null language (as
            // default-program metadata always has) gives "javascript", DRAW gives "draw", and any
            // other value or null gives "block".
            return canvasType switch
            {
                EduCanvasType.TEXT when language == ProgramLanguage.Python => ProgramTypeConstants.Python,
                EduCanvasType.TEXT => ProgramTypeConstants.JavaScript,
                EduCanvasType.DRAW => ProgramTypeConstants.Draw,
                _ => ProgramTypeConstants.Block // Default to blocks
            };
        }

        // Extracts program type from the attached/default program for AI requests
        private string GetProgramTypeForAi()
        {
            var programInfo = GetProgramInfo();
            return programInfo is null
                ? ProgramTypeConstants.Block
                : MapCanvasTypeToProgramType(programInfo.CanvasType, programInfo.Language);
        }

        private string GetConnectedRobotNameForAiOrNull()
        {
            // When GetToy returns null, the request is sent without a robot name. A robot type
            // that maps to no program robot also gives null.
            var toy = RobotManager.Instance.GetToy();
            if (toy == null) return null;

            var programRobot = toy.RobotType?.GetProgramRobotType();
            return programRobot?.DisplayName;
        }

        /// <summary>
        /// Cancels an ongoing AI request for a specific step
        /// </summary>
        /// <param name="stepPlatformId">The step's platform ID</param>
        public void CancelAiForStep(int stepPlatformId)
        {
            // Cancellation goes through the state manager that holds the step's token source.
            _aiStateManager.CancelRequest(stepPlatformId);
        }

        /// <summary>
        /// Handles program save events - resets AI states for steps that don't include program
        /// </summary>
        public void OnProgramSaved()
        {
            // The manager reports which steps changed. Their events are queued as one batch, and
            // inside it RaiseAiStateUpdatedOnUiThread finds thread access and raises each event
            // directly.
            var updatedStepPlatformIds = _aiStateManager.OnProgramSaved();

            // Raise update events for updated steps
            if (updatedStepPlatformIds.Count > 0)
            {
                _dispatcherQueue.TryEnqueue(() =>
                {
                    foreach (var stepPlatformId in updatedStepPlatformIds)
                    {
                        RaiseAiStateUpdatedOnUiThread(stepPlatformId);
                    }
                });
            }
        }
    }
}
