/*
 * Wraps one lesson step record and an optional challenge record as a bindable view model for the
 * lesson UI. The constructor does all the setup. It fills the image, video, file and quiz-choice
 * collections, restores any stored answer, and splits the HTML description and hint into prose and
 * code chunks. Most other members are computed from the step record or raise change notifications
 * through ObservableObject. The AI assistant state changes only through UpdateAiState and
 * SetEditorAvailability, which also raise notifications for the derived properties.
 * LessonStepChunk doubles as a copy-to-clipboard command for code chunks.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Html2Markdown;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using LorveRix;
using SyriDex.Extensions;
using SyriDex.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Windows.Input;

namespace SyriDex.Models
{
    /// <summary>
    /// Most getters read _eduStep, which only the two-argument constructor assigns.
    /// </summary>
    public class LessonStep : ObservableObject
    {
        // STATE
        private EduStep _eduStep;
        private EduChallenge _eduChallenge;
        private ObservableCollection<LessonStepChoice> _questionChoices = [];
        private ObservableCollection<FileDetail> _others = [];
        private ObservableCollection<ImageDetail> _stepImages = [];
        private ObservableCollection<VideoDetail> _stepVideos = [];
        private string? _uploadImage;
        private bool _showUploadImage;
        private bool _isImageUploading;
        private bool _hasAwnser;
        private string? _textAnswer;
        private string? _mediaAnswer;
        private Brush _background = new SolidColorBrush(Microsoft.UI.Colors.LightGray);
        private bool _showSubmitTextAnswerButton;
        // AI Assistant state
        private string _defaultAiButtonLabel = string.Empty;
        private string? _aiButtonLabel;
        private bool _isAiThinking;
        private string? _aiResultText;
        private string? _aiErrorText;
        private bool _hasProgramChangedWarning;
        private bool _hasEditorRequiredButUnavailable;

        public LessonStep()
        {
        }

        public LessonStep(EduStep eduStep, EduChallenge? eduChallenge)
        {
            _eduStep = eduStep;
            _eduChallenge = eduChallenge;
            if (_eduStep?.Images != null)
            {
                // The first image is skipped because HeaderImageUrl shows it. Only later images
                // with a regular URL go into the gallery.
                foreach (var image in _eduStep.Images.Skip(1).Where(image => !string.IsNullOrEmpty(image.Regular?.Url)))
                    StepImages.Add(new ImageDetail() { RegulareUrl = image.Regular!.Url, LargeUrl = image.Large?.Url });
            }
            if (_eduStep?.Videos != null)
            {
                // Videos without a YouTube id are dropped. A missing preview falls back to the
                // bundled placeholder image.
                foreach (var video in _eduStep.Videos.Where(v => !string.IsNullOrEmpty(v.YoutubeId)))
                    StepVideos.Add(new VideoDetail() { PreviewUrl = video.Preview ?? "../Images/program_placeholder.svg", YouTubeId = video.YoutubeId });
            }
            if (_eduStep?.Others?.Any() == true)
            {
                foreach (var other in _eduStep.Others)
                {
                    // Entries that do not parse as absolute URIs are left out of the file list
                    // without notice.
                    if (Uri.TryCreate(other, UriKind.Absolute, out var uri))
                    {
                        string name, ext;
                        try
                        {
                            // For a local path of "/docs/guide.pdf" this gives the name
                            // "guide.pdf" and the extension ".pdf". If either call throws, the raw
                            // string and ".txt" are used instead.
                            name = System.IO.Path.GetFileName(uri.LocalPath) ?? other;
                            ext = System.IO.Path.GetExtension(uri.LocalPath) ?? ".txt";
                        }
                        catch
                        {
                            name = other;
                            ext = ".txt";
                        }

                        Others.Add(new FileDetail
                        {
                            Name = Uri.UnescapeDataString(name),
                            Extension = ext,
                            Url = uri
                        });
                    }
                }
            }
            if (_eduStep?.Answer?.Choices != null)
            {
                foreach (var choice in _eduStep.Answer.Choices)
                {
                    // A choice is marked selected when a challenge answer for this step has the
                    // same text. Answers are matched to the step by SortOrder.
                    EduChallengeAnswer? answer = _eduChallenge?.ChallengeAnswers?.FirstOrDefault(a => a.SortOrder == _eduStep.SortOrder && a.Answer == choice);
                    // StepNumber here is the 1-based number derived from the step's SortOrder.
                    QuestionChoices.Add(new LessonStepChoice()
                    {
                        Choice = new()
                        {
                            StepNumber = StepNumber,
                            Answer = choice,
                            Selected = !string.IsNullOrEmpty(answer?.Answer),
                        }
                    });
                }
            }

            // The stored answer is the first challenge answer whose SortOrder equals this step's,
            // whatever the answer type.
            var storedAnswer = _eduChallenge?.ChallengeAnswers?.FirstOrDefault(a => a.SortOrder == _eduStep.SortOrder)?.Answer;
            // The placeholder stands in whenever nothing is stored, so the media view always has
            // an image source.
            MediaAnswer = !string.IsNullOrEmpty(storedAnswer) ? storedAnswer : "../Images/program_placeholder.svg";

            HasAwnser = !string.IsNullOrEmpty(storedAnswer);
            // The step is shown light green once any answer is stored and light gray otherwise.
            Background = new SolidColorBrush(HasAwnser ? Microsoft.UI.Colors.LightGreen : Microsoft.UI.Colors.LightGray);

            // For text questions the submit button is shown only while no text answer has been
            // stored.
            if (HasTextAwnser)
            {
                TextAnswer = storedAnswer;
                if (string.IsNullOrEmpty(TextAnswer))
                {
                    ShowSubmitTextAnswerButton = true;
                }
                else
                {
                    ShowSubmitTextAnswerButton = false;
                }
            }
            ShowUploadImage = false;

            // The title is inserted as the first prose chunk, ahead of the split description. A
            // step without a title starts directly with its description chunks.
            StepChunks = SplitStringAroundCodeBlocks(_eduStep.Description);
            if (!string.IsNullOrEmpty(_eduStep.Title))
                StepChunks.Insert(0, new(MarkdownHelper.ConvertHtmlToMarkdownAndReplaceUnsupported(_eduStep.Title), false));

            HintChunks = SplitStringAroundCodeBlocks(_eduStep.Hint);

            // AI Assistant (BE-controlled)
            HasAiAssistant = _eduStep?.PromptId != null && !string.IsNullOrWhiteSpace(_eduStep?.PromptButtonLabel);
            // When the label is blank HasAiAssistant is already false, so the localized header
            // text only matters to bindings that read AiButtonLabel anyway.
            _defaultAiButtonLabel = !string.IsNullOrWhiteSpace(_eduStep?.PromptButtonLabel)
                ? _eduStep!.PromptButtonLabel!
                : "ai_assistant_header".GetLocalized("Resources");
            AiButtonLabel = _defaultAiButtonLabel;
            IncludeProgramInAiRequest = _eduStep?.IncludeProgram ?? false;
        }

        /// <summary>
        /// Splits HTML on the code-snippet opening tag. Example: "A&lt;pre
        /// class=\"code-snippet\"&gt;x&lt;/pre&gt;B" splits into "A" and "x&lt;/pre&gt;B". That
        /// yields three chunks: prose "A", a javascript-fenced code chunk holding "x", and prose
        /// "B". Within each later section, only the text before the first "&lt;/pre&gt;" and the
        /// text between the first and second "&lt;/pre&gt;" are used.
        /// </summary>
        private List<LessonStepChunk> SplitStringAroundCodeBlocks(string source)
        {
            // Null is treated as empty. Split then returns one empty section, so the result is an
            // empty list.
            var sections = (source ?? string.Empty).Split("<pre class=\"code-snippet\">");
            var chunks = new List<LessonStepChunk>();
            if (!string.IsNullOrEmpty(sections[0]))
            {
                chunks.Add(new(MarkdownHelper.ConvertHtmlToMarkdownAndReplaceUnsupported(sections[0]), false));
            }
            for (int i = 1; i < sections.Length; i++)
            {
                var nextSections = sections[i].Split("</pre>");
                if (!string.IsNullOrEmpty(nextSections[0]))
                    chunks.Add(new("```javascript\n" + MarkdownHelper.ConvertHtmlToMarkdownAndReplaceUnsupported(nextSections[0]) + "\n```", true));
                if (nextSections.Length > 1 && !string.IsNullOrEmpty(nextSections[1]))
                    chunks.Add(new(MarkdownHelper.ConvertHtmlToMarkdownAndReplaceUnsupported(nextSections[1]), false));
            }
            return chunks;
        }

        // UI STRINGS
        public string MarkComplete => "mark_complete".GetLocalized("Resources");
        public List<LessonStepChunk> StepChunks { get; private set; }
        public List<LessonStepChunk> HintChunks { get; private set; }
        /// <summary>
        /// Converts title and description together with Html2Markdown. Unlike StepChunks, it does
        /// not separate out code blocks.
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                if (_eduStep == null) return string.Empty;
                string text;
                var conv = new Converter();
                try
                {
                    text = conv.Convert(_eduStep.Title + "\n" + _eduStep.Description);
                }
                catch (Exception ex)
                {
                    // On a conversion error the raw HTML is returned so the view still shows
                    // something. The error is logged with its final argument set to false.
                    Logger.Instance.Error(ex, "Error converting DisplayTitle to Markdown", false);
                    text = _eduStep.Title + "\n" + _eduStep.Description;
                }
                return text;
            }
        }
        public string StepHint
        {
            get
            {
                if (string.IsNullOrEmpty(_eduStep?.Hint)) return string.Empty;
                string text;
                var conv = new Converter();
                try
                {
                    text = conv.Convert(_eduStep.Hint);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error converting StepHint to Markdown", false);
                    text = _eduStep.Hint;
                }
                return text;
            }
        }
        public string? HeaderImageUrl => _eduStep?.Images?.FirstOrDefault()?.Regular?.Url;
        /// <summary>
        /// Looks at the same images as the gallery, i.e. everything after the header image.
        /// </summary>
        public bool HasImageUrl => _eduStep?.Images?.Skip(1)?.Where(i => i.Regular != null)?.FirstOrDefault()?.Regular?.Url != null;
        /// <summary>
        /// Falls back first to the header image and then to the bundled placeholder, so a step with
        /// images always has a non-null value here.
        /// </summary>
        public string? StepImageUrl => _eduStep?.Images?.Skip(1)?.Where(i => i.Regular != null)?.FirstOrDefault()?.Regular?.Url
            ?? _eduStep?.Images?.FirstOrDefault()?.Regular?.Url ?? "../Images/program_placeholder.svg";
        public bool HasVideo => _eduStep?.Videos?.Count() > 0;
        public string? VideoId => _eduStep?.Videos?.FirstOrDefault()?.YoutubeId;
        public bool HasFiles => _eduStep?.Others?.Count() > 0;
        public bool HasQuestion => _eduStep?.Answer?.Question != null && !string.IsNullOrEmpty(_eduStep.Answer.Question);
        /// <summary>
        /// When the step has no question text, the generic localized quiz prompt is shown instead.
        /// </summary>
        public string? Question => string.IsNullOrEmpty(_eduStep?.Answer?.Question) ? QuizQuestionText : _eduStep?.Answer?.Question;
        public string AnswerQuestionText => "using_the_information_you_have_so_far_answer_the_question".GetLocalized("Resources");
        public string AnswerQuestionPlaceholder => "type_your_answer_here".GetLocalized("Resources");
        /// <summary>
        /// A missing answer type is passed to ToAnswerType as an empty string, so these four flags
        /// never hit a null reference.
        /// </summary>
        public bool HasQuizAnswer => (_eduStep?.Answer?.AnswerType ?? "").ToAnswerType() == AnswerType.QUIZ;
        public bool HasChekboxAwnser => (_eduStep?.Answer?.AnswerType ?? "").ToAnswerType() == AnswerType.CHECKBOX;
        public bool HasTextAwnser => (_eduStep?.Answer?.AnswerType ?? "").ToAnswerType() == AnswerType.TEXT;
        public bool HasMediaAwnser => (_eduStep?.Answer?.AnswerType ?? "").ToAnswerType() == AnswerType.MEDIA;
        /// <summary>
        /// Hints are shown only to instructors, and only when the step has hint text.
        /// </summary>
        public bool HasHint => AccountManager.Instance.IsInstructor && !string.IsNullOrEmpty(_eduStep.Hint);

        // BINDINGS
        public ObservableCollection<LessonStepChoice> QuestionChoices { get => _questionChoices; set => SetProperty(ref _questionChoices, value); }
        public ObservableCollection<FileDetail> Others { get => _others; set => SetProperty(ref _others, value); }
        public ObservableCollection<ImageDetail> StepImages { get => _stepImages; set => SetProperty(ref _stepImages, value); }
        public ObservableCollection<VideoDetail> StepVideos { get => _stepVideos; set => SetProperty(ref _stepVideos, value); }

        public string? UploadImage { get => _uploadImage; set => SetProperty(ref _uploadImage, value); }
        public bool ShowUploadImage { get => _showUploadImage; set => SetProperty(ref _showUploadImage, value); }
        public bool IsImageUploading { get => _isImageUploading; set => SetProperty(ref _isImageUploading, value); }
        public bool HasAwnser { get => _hasAwnser; set => SetProperty(ref _hasAwnser, value); }
        public string? TextAnswer { get => _textAnswer; set => SetProperty(ref _textAnswer, value); }
        public string? MediaAnswer { get => _mediaAnswer; set => SetProperty(ref _mediaAnswer, value); }

        public Brush Background { get => _background; set => SetProperty(ref _background, value); }
        public bool ShowSubmitTextAnswerButton { get => _showSubmitTextAnswerButton; set => SetProperty(ref _showSubmitTextAnswerButton, value); }

        // UI STRINGS
        public string ShowProgressText => "show_your_progress".GetLocalized("Resources");
        public string UploadProgressText => "upload_a_photo_of_your_progress".GetLocalized("Resources");
        public string UploadPhotoText => "upload_photo".GetLocalized("Resources");
        public string SubmitAnswer => "submit_answer".GetLocalized("Resources");
        public string? CorrectAnswer => _eduStep?.Answer?.CorrectAnswer;
        /// <summary>
        /// SortOrder is zero-based, so 0 becomes step 1. Without a step record this is 0.
        /// </summary>
        public int StepNumber => _eduStep == null ? 0 : _eduStep.SortOrder + 1;
        public string InstructorTip => "instructor_tip".GetLocalized("Resources");

        public string UploadedFilesHeaderText => "uploaded_files".GetLocalized("Resources");

        public string QuizHeaderText => "quiz".GetLocalized("Resources");
        public string QuizQuestionText => "which_of_the_following_is_the_best_answer".GetLocalized("Resources");

        // AI ASSISTANT UI
        public string AiAssistantHeader => "ai_assistant_header".GetLocalized("Resources");
        public string AiResultsLabel => "ai_results_label".GetLocalized("Resources");
        public string AiCopyButtonLabel => "ai_copy_button".GetLocalized("Resources");
        public bool HasAiAssistant { get; private set; }
        public string? AiButtonLabel { get => _aiButtonLabel; private set => SetProperty(ref _aiButtonLabel, value); }
        public bool IncludeProgramInAiRequest { get; private set; }
        public int StepKey => _eduStep?.PlatformId ?? 0;
        public int? AiPromptId => _eduStep?.PromptId;
        public bool IsAiThinking { get => _isAiThinking; set => SetProperty(ref _isAiThinking, value); }
        public string? AiResultText { get => _aiResultText; set => SetProperty(ref _aiResultText, value); }
        public string? AiErrorText { get => _aiErrorText; set => SetProperty(ref _aiErrorText, value); }
        public bool HasProgramChangedWarning { get => _hasProgramChangedWarning; set => SetProperty(ref _hasProgramChangedWarning, value); }
        public bool HasEditorRequiredButUnavailable { get => _hasEditorRequiredButUnavailable; set => SetProperty(ref _hasEditorRequiredButUnavailable, value); }
        public bool HasAiResult => !string.IsNullOrEmpty(AiResultText);
        public bool HasAiError => !string.IsNullOrEmpty(AiErrorText);
        /// <summary>
        /// The button is disabled while a request is running, and also when the request needs the
        /// program editor and none is available.
        /// </summary>
        public bool IsAiButtonEnabled => !IsAiThinking && !HasEditorRequiredButUnavailable;
        public bool HasAiWarning => IsAiThinking || HasProgramChangedWarning || HasEditorRequiredButUnavailable || HasAiError;
        /// <summary>
        /// Only one message is shown. Thinking takes precedence over the program-changed warning,
        /// then editor unavailability, then the error text.
        /// </summary>
        public string AiWarningText
        {
            get
            {
                if (IsAiThinking)
                    return "ai_thinking_warning_detailed".GetLocalized("Resources");
                if (HasProgramChangedWarning)
                    return "ai_program_changed_warning".GetLocalized("Resources");
                if (HasEditorRequiredButUnavailable)
                    return "ai_open_program_canvas_message".GetLocalized("Resources");
                if (HasAiError)
                    return AiErrorText!;
                return string.Empty;
            }
        }

        /// <summary>
        /// Callers pass the full state on each call. Passing null for result or error clears it,
        /// and the warning flag is reset to false unless set again.
        /// </summary>
        public void UpdateAiState(bool isThinking, string? resultText, string? errorText, bool hasProgramChangedWarning = false)
        {
            IsAiThinking = isThinking;
            AiResultText = resultText;
            AiErrorText = errorText;
            HasProgramChangedWarning = hasProgramChangedWarning;
            if (HasAiAssistant)
            {
                // Steps without an AI assistant keep whatever label they already had.
                AiButtonLabel = isThinking
                    ? "ai_thinking_message".GetLocalized("Resources")
                    : _defaultAiButtonLabel;
            }
            // These properties are computed from the values set above and have no setters, so
            // their bindings refresh only through these explicit notifications.
            OnPropertyChanged(nameof(IsAiButtonEnabled));
            OnPropertyChanged(nameof(HasAiResult));
            OnPropertyChanged(nameof(HasAiError));
            OnPropertyChanged(nameof(HasAiWarning));
            OnPropertyChanged(nameof(AiWarningText));
        }

        /// <summary>
        /// Steps with no AI helper ignore this, and steps that send no program never need the
        /// editor, so their button and warnings never show "editor unavailable".
        /// </summary>
        public void SetEditorAvailability(bool isEditorAvailable)
        {
            if (!HasAiAssistant)
                return;
            // With IncludeProgram true and no editor open, the button is disabled and the message
            // asking to open the program canvas is shown. Once the editor becomes available, the
            // flag clears.
            HasEditorRequiredButUnavailable = IncludeProgramInAiRequest && !isEditorAvailable;
            OnPropertyChanged(nameof(IsAiButtonEnabled));
            OnPropertyChanged(nameof(HasAiWarning));
            OnPropertyChanged(nameof(AiWarningText));
        }

        /// <summary>
        /// Replaces the wrapper of the passed choice, and of any currently selected choice, with
        /// new wrappers around the same detail objects. Each replacement raises a Replace
        /// notification in the bound collection.
        /// </summary>
        public void SetQuizAnswer(LessonStepChoice lessonStepChoice, bool selected)
        {
            for (int i = 0; i < QuestionChoices.Count; i++)
            {
                var choice = QuestionChoices[i];
                // Choices are matched by reference to their detail objects, not by answer text.
                if (choice.Choice == lessonStepChoice.Choice)
                    QuestionChoices[i] = new LessonStepChoice() { Choice = QuestionChoices[i].Choice };
                else if (QuestionChoices[i].Choice.Selected)
                    QuestionChoices[i] = new LessonStepChoice() { Choice = QuestionChoices[i].Choice };
            }
        }
    }

    /// <summary>
    /// Item wrapper for the choice list. SetQuizAnswer swaps these wrappers to refresh the list.
    /// </summary>
    public class LessonStepChoice
    {
        public LessonStepChoiceDetail Choice { get; set; }
    }

    /// <summary>
    /// Selected is set at construction from the stored challenge answers.
    /// </summary>
    public class LessonStepChoiceDetail
    {
        public int StepNumber { get; set; }
        public string? Answer { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>
    /// Groups a step list with a flag for whether its challenge has started.
    /// </summary>
    public class LessonStepContainer
    {
        public List<LessonStep>? StepItems { get; set; }
        public bool IsChallengeStarted { get; set; }
    }

    public class LessonStepHolder
    {
        public List<LessonStep> Steps { get; set; }
    }

    /// <summary>
    /// A chunk of step text. It also acts as a command, so a code chunk can be bound to a copy
    /// button directly.
    /// </summary>
    public class LessonStepChunk : ICommand
    {
        public string Content { get; private set; }
        public bool IsCodeSnippet { get; private set; }

        public LessonStepChunk(string content, bool isCodeSnippet)
        {
            Content = content;
            IsCodeSnippet = isCodeSnippet;
        }

        /// <summary>
        /// CanExecute always returns true, so this event is never raised.
        /// </summary>
        public event EventHandler? CanExecuteChanged;
        bool ICommand.CanExecute(object parameter) => true;
        public void Execute(object parameter)
        {
            var dataPackage = new Windows.ApplicationModel.DataTransfer.DataPackage();
            dataPackage.RequestedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy;
            // Exclude first and last lines, as they are the code snippet opening/closing tags
            int start = Content.IndexOf("\n") + 1;
            int end = Content.LastIndexOf("\n");
            // With no newline, start becomes 0 and end -1, so the whole content is copied. The
            // same happens for a single-line prose chunk.
            if (start >= 0 && end >= 0 && end > start)
            {
                string extractedText = Content.Substring(start, end - start);
                dataPackage.SetText(extractedText);
            }
            else
                dataPackage.SetText(Content);
            // The package is placed on the system clipboard as a copy operation, with the text set
            // on one of the two branches above.
            Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);
        }
    }

}
