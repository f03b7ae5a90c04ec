/*
 * Backs a dialog for creating a program, either from choices the user makes or by importing a .lab
 * file. The constructor loads localized labels and the program type and language lists, and
 * preselects the connected robot's type when there is one. ShowRobots rebuilds the list of robots
 * the user can pick and the visibility flags from the current selection, and UpdateRobotType
 * changes the selection and then calls ShowRobots. SaveProgram and CreateProgramFromFile both
 * build an EduProgramFile and send it through the private SaveProgram overload on the dispatcher
 * queue captured at construction. Failures reach the view through ErrorMessage or a null result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;

using LorveRix.EduAnalytics;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;

using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.Services;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Windows.Storage;

namespace SyriDex.ViewModels
{
    public class CreateProgramViewModel : ObservableObject
    {
        public EduProgramFile ProgramFile { get; set; }

        public string Name { get; set; }

        public ProgramType ProgramType { get; set; }

        public ProgramLanguageHelperItem Language { get; set; }

        public List<ProgramRobot> Robots { get; set; }

        /// <summary>
        /// This is the queue of the thread that constructs the view model, and both save paths run
        /// their data-service call on it.
        /// </summary>
        private DispatcherQueue _dispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread();
        private IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));

        public CreateProgramViewModel()
        {
            // Labels are localized once, here, and do not change if the language changes later.
            CreateButton = "create".GetLocalized();
            CancelButton = "cancel".GetLocalized();
            ContinueButton = "continue_str".GetLocalized();
            ChoseCompatableRobot = "choose_compatible_robots".GetLocalized();
            ChooseProgramType = "choose_program_type".GetLocalized();
            ChooseProgramLanguage = "choose_program_language".GetLocalized();
            ProgramName = "program_name".GetLocalized();
            OpenText = "open".GetLocalized();
            OpenLabFileTitle = "open_lab_file_title".GetLocalized();
            OpenLabFileDescription = "open_lab_file_description".GetLocalized();
            ErrorTitle = "error".GetLocalized();


            foreach (var item in ProgramTypeHelper.GetProgramCanvasTypeList())
            {
                ProgramTypes.Add(item);
            }

            foreach (var item in ProgramLanguageHelper.GetProgramLanguageList())
            {
                ProgramLanguages.Add(item);
            }

            // When the connected toy reports a robot type, that type is preselected, so
            // SelectedRobotTypes can start with one entry and the Create button can start enabled.
            var toy = RobotManager.Instance.GetToy();
            if (toy?.RobotType is { } robotType)
            {
                SelectedRobotTypes.Add(robotType.GetProgramRobotType());
            }

            // The list starts collapsed, and a preselected robot is already left out of the
            // available list.
            ShowRobots(false);
        }

        /// <summary>
        /// Returns null without saving when no robot is selected, ProgramName is empty, or
        /// ProgramType is null. Otherwise it builds the file and awaits the private overload on the
        /// dispatcher queue.
        /// </summary>
        public async Task<EduProgramFile?> SaveProgram()
        {
            if (SelectedRobotTypes.Count == 0 || string.IsNullOrEmpty(ProgramName) || ProgramType is null)
            {
                return null;
            }

            var selectedRobots = SelectedRobotTypes.ToList();

            var programData = DateTimeOffset.Now.ToString("O");

            // The name stored on the file is whatever the data service returns for ProgramName,
            // not ProgramName itself.
            var programName = await _dataService.GetUniqueProgramName(ProgramName, string.Empty);

            // Only text programs get a language marker. For example, TEXT with Python gives Data
            // "python" and ProgramLanguage.Python, and TEXT with any other language gives
            // "javascript". BLOCK or DRAW gives an empty Data and ProgramLanguage.Unknown. For
            // TEXT, Language must be set, because it is dereferenced here.
            var programDataString = "";
            if(ProgramType.CanvasType == EduCanvasType.TEXT)
            {
                if (Language.ProgramLanguage == ProgramLanguage.Python)
                {
                    programDataString = "python";
                }
                else
                {
                    programDataString = "javascript";
                }
            }

            // A new GUID identifier is made on each call, and Robots is copied from a snapshot of
            // the selection, so later selection changes do not touch this file.
            var programFile = new EduProgramFile
            {
                Name = programName,
                ModifiedOn = DateTimeOffset.Now,
                Identifier = Guid.NewGuid().ToString(),
                Data = programDataString,
                ProgramLanguage = programDataString == "python" ? ProgramLanguage.Python : programDataString == "javascript" ? ProgramLanguage.JavaScript : ProgramLanguage.Unknown,
                Summary = "",
                CanvasType = ProgramType.CanvasType,
                Robots = new List<EduProgramRobot>(selectedRobots.Select(p => new EduProgramRobot { RobotId = p.RobotId, Name = p.DisplayName }))
            };
            
            //Enqueue the save on the correct thread.
            return await _dispatcherQueue.EnqueueAsync(async () =>
            {
                // A program built here goes to the data service with isFromOtherSource false,
                // while imports pass true.
                return await SaveProgram(programFile);
            });


        }

        /// <summary>
        /// Saves through the data service. On success it sends a "new program created" analytics
        /// event tagged with the canvas type and returns the saved file from the result, which can
        /// be null if the result carries none. On failure it returns the input programFile
        /// unchanged, so a failed save still gives a non-null file.
        /// </summary>
        private async Task<EduProgramFile> SaveProgram(EduProgramFile programFile, bool isFromOtherSource = false)
        {
            var result = await _dataService.UpdateProgramFileAsync(programFile, isFromOtherSource);
            if (result.Success)
            {
                Dictionary<string, string> _customProps = new();
                if (programFile.CanvasType == EduCanvasType.BLOCK)
                {
                    _customProps["type"] = "block";
                }
                else if (programFile.CanvasType == EduCanvasType.DRAW)
                {
                    _customProps["type"] = "draw";
                }
                else if (programFile.CanvasType == EduCanvasType.TEXT)
                {
                    _customProps["type"] = "text";
                    // Read from the file's ProgramLanguage, which a new text program takes from
                    // its Data marker.
                    _customProps["program language"] = programFile.ProgramLanguage == ProgramLanguage.Python ? "python" : "javascript";
                }

                // The event is sent only after a successful save. BLOCK and DRAW files get a
                // single "type" property, and TEXT files also get a language property.
                AnalyticsService.Instance.Track(new AnalyticsEvent() { EventName = "new program created", Properties = _customProps });
                return result?.SavedProgram?.ProgramFile;
            }
            return programFile;
        }

        /// <summary>
        /// Holds whether legacy robots are shown, so UpdateRobotType can rebuild the list in the
        /// same expanded state.
        /// </summary>
        private bool _expanded;

        private string _createButton;
        public string CreateButton
        {
            get => _createButton;
            set => SetProperty(ref _createButton, value);
        }

        private string _cancelButton;
        public string CancelButton
        {
            get => _cancelButton;
            set => SetProperty(ref _cancelButton, value);
        }

        private string _continueButton;
        public string ContinueButton
        {
            get => _continueButton;
            set => SetProperty(ref _continueButton, value);
        }


        private string _chooseCompatableRobot;
        public string ChoseCompatableRobot
        {
            get => _chooseCompatableRobot;
            set => SetProperty(ref _chooseCompatableRobot, value);
        }

        private string _chooseProgramType;
        public string ChooseProgramType
        {
            get => _chooseProgramType;
            set => SetProperty(ref _chooseProgramType, value);
        }

        private string _chooseProgramLanguage;
        public string ChooseProgramLanguage
        {
            get => _chooseProgramLanguage;
            set => SetProperty(ref _chooseProgramLanguage, value);
        }

        private string _programName;
        public string ProgramName
        {
            get => _programName;
            set => SetProperty(ref _programName, value);
        }

        private string _expandButtonText;
        public string ExpandButtonText
        {
            get => _expandButtonText;
            set => SetProperty(ref _expandButtonText, value);
        }

        private bool _showSelectedRobots;
        public bool ShowSelectedRobots
        {
            get => _showSelectedRobots;
            set => SetProperty(ref _showSelectedRobots, value);
        }
       

        private bool _showPrimaryButton;
        public bool ShowPrimaryButton
        {
            get => _showPrimaryButton;
            set => SetProperty(ref _showPrimaryButton, value);
        }

        private bool _showSecondaryButton = true;
        public bool ShowSecondaryButton
        {
            get => _showSecondaryButton;
            set => SetProperty(ref _showSecondaryButton, value);
        }

        private bool _showAvailableRobots;
        public bool ShowAvailableRobots
        {
            get => _showAvailableRobots;
            set => SetProperty(ref _showAvailableRobots, value);
        }

        private bool _showLegacyButton = true;
        public bool ShowLegacyButton
        {
            get => _showLegacyButton;
            set => SetProperty(ref _showLegacyButton, value);
        }

        private bool _createButtonEnabled;
        public bool CreateButtonEnabled
        {
            get => _createButtonEnabled;
            set => SetProperty(ref _createButtonEnabled, value);
        }

        private string _openText;
        public string OpenText
        {
            get => _openText;
            set => SetProperty(ref _openText, value);
        }

        private string _openLabFileTitle;
        public string OpenLabFileTitle
        {
            get => _openLabFileTitle;
            set => SetProperty(ref _openLabFileTitle, value);
        }

        private string _openLabFileDescription;
        public string OpenLabFileDescription
        {
            get => _openLabFileDescription;
            set => SetProperty(ref _openLabFileDescription, value);
        }

        private string _errorTitle;
        public string ErrorTitle
        {
            get => _errorTitle;
            set => SetProperty(ref _errorTitle, value);
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        private bool _showMessageDialog;
        public bool ShowMessageDialog
        {
            get => _showMessageDialog;
            set => SetProperty(ref _showMessageDialog, value);
        }

        private bool _showErrorDialog;
        public bool ShowErrorDialog
        {
            get => _showErrorDialog;
            set => SetProperty(ref _showErrorDialog, value);
        }

        private bool _showProgramLanguageSection = true;
        public bool ShowProgramLanguageSection
        {
            get => _showProgramLanguageSection;
            set => SetProperty(ref _showProgramLanguageSection, value);
        }

        /// <summary>
        /// The collections are made once and exposed without setters, so bindings keep the same
        /// instances and the contents change in place.
        /// </summary>
        private ObservableCollection<ProgramType> _programTypes = new();
        public ObservableCollection<ProgramType> ProgramTypes => _programTypes;

        private ObservableCollection<ProgramLanguageHelperItem> _programLanguages = new();
        public ObservableCollection<ProgramLanguageHelperItem> ProgramLanguages => _programLanguages;

        private ObservableCollection<ProgramRobot> _robotTypes = new();
        public ObservableCollection<ProgramRobot> RobotTypes => _robotTypes;

        /// <summary>
        /// The current robot selection. SaveProgram needs at least one entry, and ShowRobots leaves
        /// these robots out of RobotTypes by RobotId.
        /// </summary>
        private ObservableCollection<ProgramRobot> _selectedRobotTypes = new();
        public ObservableCollection<ProgramRobot> SelectedRobotTypes => _selectedRobotTypes;


        /// <summary>
        /// Rebuilds RobotTypes from the standard choose list minus the selected robots. It adds the
        /// legacy list (also minus the selected) when expanded, or when no standard robot is left
        /// to pick. For example, collapsed with every standard robot selected gives an empty
        /// standard part, so the legacy robots are listed anyway, the expand button is hidden, and
        /// its text reads as "hide".
        /// </summary>
        public void ShowRobots(bool expanded)
        {
            _expanded = expanded;
            RobotTypes.Clear();
            // The flags are cleared first and set again at the end from the rebuilt lists.
            ShowSelectedRobots = false;
            ShowPrimaryButton = false;
            ShowAvailableRobots = false;

            RobotTypes.Clear();
            ProgramRobot.GetChooseRobotList()
                    .Where(r => !SelectedRobotTypes.Any(s => s.RobotId == r.RobotId))
                    .ToList()
                    .ForEach(RobotTypes.Add);


            // The expand button shows only when it can change what is listed. When collapsed with
            // no standard robots left, legacy robots are already shown, so it is hidden.
            ShowLegacyButton = _expanded || RobotTypes.Count != 0;
            if (_expanded || RobotTypes.Count == 0)
            {
                ExpandButtonText = "- " + "hide_legacy_robots".GetLocalized();
                ProgramRobot.GetLegacyChooseRobotList()
                    .Where(r => !SelectedRobotTypes.Any(s => s.RobotId == r.RobotId))
                    .ToList()
                    .ForEach(RobotTypes.Add);
            }
            else
            {
                ExpandButtonText = "+ " + "show_more_robots".GetLocalized();
            }

            // The Create button, the selected-robots panel and the primary button all depend on
            // there being at least one selected robot.
            CreateButtonEnabled = SelectedRobotTypes.Any();

            ShowSelectedRobots = SelectedRobotTypes.Any();
            ShowPrimaryButton = SelectedRobotTypes.Any();
            ShowAvailableRobots = RobotTypes.Any();
        }

        /// <summary>
        /// Selecting a robot already in the selection, or deselecting one that is not there,
        /// changes nothing, with robots compared using ==. Either way ShowRobots runs, so the robot
        /// moves between the selected and available lists.
        /// </summary>
        public void UpdateRobotType(ProgramRobot programRobot, bool selected)
        {
            if (selected)
            {
                if (!SelectedRobotTypes.Any(s => s == programRobot))
                {
                    SelectedRobotTypes.Add(programRobot);
                }

            }
            else
            {
                if (SelectedRobotTypes.Any(s => s == programRobot))
                {
                    SelectedRobotTypes.Remove(programRobot);
                }
            }

            ShowRobots(_expanded);
        }

        /// <summary>
        /// Imports a .lab file, whose extension is checked without regard to case, so ".LAB" is
        /// accepted. A null file, an empty path or another extension returns null with a file-type
        /// error message. The JSON is read synchronously and deserialized, then given a new
        /// identifier and saved with isFromOtherSource true. Any exception is logged and turned
        /// into the invalid-program message.
        /// </summary>
        internal async Task<EduProgramFile> CreateProgramFromFile(StorageFile file)
        {
            EduProgramFile programResult = null;


            if (!string.IsNullOrEmpty(file?.Path))
            {
                if (file.FileType.Equals(".lab", StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {
                        var labJson = File.ReadAllText(file.Path);
                        var program = Newtonsoft.Json.JsonConvert.DeserializeObject<EduProgramFile>(labJson);
                        programResult = program;
                        // If the JSON is the literal null, program is null and this line throws,
                        // which sends control to the catch with a null result.
                        program.Identifier = Guid.NewGuid().ToString();

                        programResult = await _dispatcherQueue.EnqueueAsync(async () =>
                        {
                            return await SaveProgram(program, true);
                        });

                        // The private overload returns null only when the save succeeded but the
                        // result held no saved file.
                        if(programResult == null)
                        {
                            ErrorMessage = "invalid_program_error_body".GetLocalized();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Error reading lab file in create program upload");
                        ErrorMessage = "invalid_program_error_body".GetLocalized();
                    }
                }
                else
                {
                    ErrorMessage = string.Format(CultureInfo.CurrentCulture, "error_file_type_not_supported".GetLocalized(), "app_name".GetLocalized());
                }
            }
            else
            {
                ErrorMessage = string.Format(CultureInfo.CurrentCulture, "error_file_type_not_supported".GetLocalized(), "app_name".GetLocalized());
            }
            return programResult;
        }
    }
}
