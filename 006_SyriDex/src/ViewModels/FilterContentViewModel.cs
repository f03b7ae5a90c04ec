/*
 * Holds the state of a content filter panel: localized labels, fixed program-type and robot lists,
 * and four tag drop-down lists. Index 0 of each tag list is a localized heading, and the tag
 * entries follow it. The constructor fills the labels and fixed lists at once, and fills the tag
 * lists later on the UI thread. SetDataQuery takes an existing query and turns its fields into
 * what the view shows: flags that pick which filter sections appear, selected robot positions, the
 * canvas type, the likes flag and the drop-down indexes. Every selection is stored as a list
 * position, not an id.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using LorveRix.Extensions;
using SyriDex.Helpers;

namespace SyriDex.ViewModels
{
    public class FilterContentViewModel : ObservableObject
    {
        #region Private Members

        private DataQuery _dataQuery;
        private string _applyButton;
        private string _cancelButton;
        private string _clearAllFilters;
        private string _myLikes;
        private string _filterProgramType;
        private string _filterByRobot;
        private bool _isProgramType;
        private bool _isLikes;
        private bool _shouldShowExtraLessonFilters;
        private int _gradeLevelSelectedIndex;
        private int _eduStandardSelectedIndex;
        private int _eduThemeTagSelectedIndex;
        private int _eduLanguageSelectedIndex;
        private EduCanvasType? _selectedProgramType;

        #endregion
        
        #region Public Members
        public string ApplyButton
        {
            get => _applyButton;
            set => SetProperty(ref _applyButton, value);
        }
        
        public string CancelButton
        {
            get => _cancelButton;
            set => SetProperty(ref _cancelButton, value);
        }
        
        public string ClearFiltersButton
        {
            get => _clearAllFilters;
            set => SetProperty(ref _clearAllFilters, value);
        }

        public string MyLikes
        {
            get => _myLikes;
            set => SetProperty(ref _myLikes, value);
        }

        public string FilterProgramType
        {
            get => _filterProgramType;
            set => SetProperty(ref _filterProgramType, value);
        }

        public string FilterByRobot
        {
            get => _filterByRobot;
            set => SetProperty(ref _filterByRobot, value);
        }

        public bool IsProgramType
        {
            get => _isProgramType;
            set => SetProperty(ref _isProgramType, value);
        }

        public bool IsLikes
        {
            get => _isLikes;
            set => SetProperty(ref _isLikes, value);
        }

        public bool ShouldShowExtraLessonFilters
        {
            get => _shouldShowExtraLessonFilters;
            set => SetProperty(ref _shouldShowExtraLessonFilters, value);
        }
       

        public ObservableCollection<ProgramType> ProgramTypes => _programTypes;
        
        public ObservableCollection<ProgramRobot> RobotTypes => _robotTypes;

        /// <summary>
        /// Positions into ProgramRobot.GetChooseRobotList(). RobotTypes is filled from the same
        /// call, so the positions line up as long as that call returns its robots in the same order
        /// each time.
        /// </summary>
        public ObservableCollection<int> SelectedRobotIndexes => _selectedRobotIndexes;

        /// <summary>
        /// Starts at 0, which is the heading row. It stays there unless SetDataQuery finds a
        /// matching tag.
        /// </summary>
        public int GradeLevelSelectedIndex
        {
            get => _gradeLevelSelectedIndex;
            set => SetProperty(ref _gradeLevelSelectedIndex, value);
        }
        
        public int EduStandardSelectedIndex
        {
            get => _eduStandardSelectedIndex;
            set => SetProperty(ref _eduStandardSelectedIndex, value);
        }
        
        public int EduThemeTagSelectedIndex
        {
            get => _eduThemeTagSelectedIndex;
            set => SetProperty(ref _eduThemeTagSelectedIndex, value);
        }
        
        public int EduLanguageSelectedIndex
        {
            get => _eduLanguageSelectedIndex;
            set => SetProperty(ref _eduLanguageSelectedIndex, value);
        }
        
        public ObservableCollection<string> GradeLevels => _gradeLevels;
        
        public ObservableCollection<string> EduStandards => _eduStandards;
        
        public ObservableCollection<string> EduThemeTags => _eduThemeTags;
        
        public ObservableCollection<string> EduLanguages => _eduLanguages;

        /// <summary>
        /// Null means no canvas type is selected. SetDataQuery copies it straight from the query,
        /// so a null query or a query without a canvas type clears it.
        /// </summary>
        public EduCanvasType? SelectedProgramType
        {
            get => _selectedProgramType;
            set => SetProperty(ref _selectedProgramType, value);
        }

        private readonly ObservableCollection<ProgramType> _programTypes =
            new ObservableCollection<ProgramType>();

        private readonly ObservableCollection<ProgramRobot> _robotTypes =
            new ObservableCollection<ProgramRobot>();

        private readonly ObservableCollection<int> _selectedRobotIndexes =
            new ObservableCollection<int>();
        
        private readonly ObservableCollection<string> _gradeLevels =
            new ObservableCollection<string>();
        private readonly ObservableCollection<string> _eduStandards =
            new ObservableCollection<string>();
        private readonly ObservableCollection<string> _eduThemeTags =
            new ObservableCollection<string>();
        private readonly ObservableCollection<string> _eduLanguages =
            new ObservableCollection<string>();
        
        #endregion

        #region Constructor
        
        public FilterContentViewModel()
        {
            // Runs off the UI thread and is not awaited, so the four tag lists can still be empty
            // when the view binds or when SetDataQuery runs. Failures go to HandleContinue rather
            // than out of the constructor. The bound lists are filled back on the UI thread.
            var dispatcherQueue = DispatcherQueue.GetForCurrentThread();
            Task.Run(async () =>
            {
                await EduPlatformTags.Instance.Init();
                
                // Only the standards list is checked. A null or empty list triggers a forced
                // server refresh before anything is copied into the bound lists.
                if ((EduPlatformTags.Instance.EduStandards?.Count ?? 0) <= 0)
                {
                    await UpdateLocalDataFromServer.Instance.RefreshAsync(true);
                }

                await dispatcherQueue.EnqueueAsync(() =>
                {
                    // Each heading is added before its tags, which makes a tag's drop-down index
                    // equal to its position in the source list plus 1. SetDataQuery relies on this
                    // offset.
                    _gradeLevels.Add("grade_level".GetLocalized());
                    EduPlatformTags.Instance.EduGradeLevels.ForEach(item => _gradeLevels.Add(item.Name));  
                    _eduStandards.Add("edu_standards".GetLocalized());
                    EduPlatformTags.Instance.EduStandards.ForEach(item => _eduStandards.Add(item.Title));  
                    _eduThemeTags.Add("tags".GetLocalized());
                    EduPlatformTags.Instance.EduThemeTags.ForEach(item => _eduThemeTags.Add(item.Title));  
                    _eduLanguages.Add("language".GetLocalized());
                    EduPlatformTags.Instance.EduLanguages.ForEach(item => _eduLanguages.Add(item.Name));  
                });
            })
            .ContinueWith(t => t.HandleContinue("FilterContentViewModel error"));
            
            // These labels are set synchronously, so they are ready as soon as the constructor
            // returns, unlike the tag lists.
            ApplyButton = "apply".GetLocalized();
            CancelButton = "cancel".GetLocalized();
            ClearFiltersButton = "clear_all_filters".GetLocalized();
            FilterProgramType = "filter_program_type".GetLocalized();
            FilterByRobot = "filter_robot".GetLocalized();
            MyLikes = "my_likes".GetLocalized();

            // Both fixed lists are filled synchronously in their source order.
            ProgramTypeHelper.GetProgramCanvasTypeList().ForEach(canvasType => ProgramTypes.Add(canvasType));
            ProgramRobot.GetChooseRobotList().ForEach(robotType => RobotTypes.Add(robotType));
        }
        
        #endregion

        #region Public Methods

        /// <summary>
        /// A null query gives false for both flags, a null SelectedProgramType and IsLikes false.
        /// The four drop-down indexes and the robot selections keep whatever values they had. Robot
        /// positions are appended to SelectedRobotIndexes without clearing it first.
        /// </summary>
        public void SetDataQuery(DataQuery dataQuery)
        {
            _dataQuery = dataQuery;

            // IsProgramType is true only for the three program data types, and the extra lesson
            // filters are shown only for the two lesson types. Any other type, or a null query,
            // gives false for both.
            IsProgramType = _dataQuery is { DataType: DataManipulationType.COMMUNITY_PROGRAMS or DataManipulationType.MY_PROGRAMS or DataManipulationType.SYTAVAN_PROGRAMS };
            ShouldShowExtraLessonFilters = _dataQuery is { DataType: DataManipulationType.SYTAVAN_LESSONS or DataManipulationType.COMMUNITY_LESSONS };

            var selectedRobots = _dataQuery?.DataManipulation?.RobotTypes;

            // if there are robots in the query, set the selected indexes
            if (selectedRobots != null && selectedRobots.Count() > 0)
            {
                var allRobots = ProgramRobot.GetChooseRobotList();

                foreach (var robot in selectedRobots)
                {
                    // Robots are matched by RobotId, and ids missing from the choose list are
                    // skipped. For example, with a choose list of A, B, C and query robots C then
                    // A, the positions added are 2 then 0.
                    var index = allRobots.FindIndex(r => r.RobotId == robot.RobotId);
                    
                    if (index >= 0)
                    {
                        SelectedRobotIndexes.Add(index);
                    }
                }
            }

            SelectedProgramType = _dataQuery?.DataManipulation?.CanvasType;
            // A null query or a null manipulation falls back to false instead of leaving the
            // previous value.
            IsLikes = _dataQuery?.DataManipulation?.IsLikes ?? false;
            
            if (_dataQuery?.DataManipulation?.EduGradeLevel != null)
            {
                // This looks up the singleton's tag list, not the bound list. A grade level at
                // position 0 there becomes drop-down index 1, because the heading occupies index
                // 0.
                int index = EduPlatformTags.Instance.EduGradeLevels.FindIndex(tag => tag.Id == _dataQuery.DataManipulation.EduGradeLevel.Id);
                if (index >= 0)
                {
                    GradeLevelSelectedIndex = index + 1;
                }
            }

            if (_dataQuery?.DataManipulation?.EduStandard != null)
            {
                // Uses the same id lookup and +1 heading offset as grade levels. If nothing
                // matches, the previous index is kept.
                int index = EduPlatformTags.Instance.EduStandards.FindIndex(tag => tag.Id == _dataQuery.DataManipulation.EduStandard.Id);
                if (index >= 0)
                {
                    EduStandardSelectedIndex = index + 1;
                }
            }

            if (_dataQuery?.DataManipulation?.EduThemeTag != null)
            {
                // Same lookup and offset, applied to theme tags.
                int index = EduPlatformTags.Instance.EduThemeTags.FindIndex(tag => tag.Id == _dataQuery.DataManipulation.EduThemeTag.Id);
                if (index >= 0)
                {
                    EduThemeTagSelectedIndex = index + 1;
                }
            }

            if (_dataQuery?.DataManipulation?.EduLanguage != null)
            {
                // Same lookup and offset, applied to languages. This is the last selection
                // restored from the query.
                int index = EduPlatformTags.Instance.EduLanguages.FindIndex(tag => tag.Id == _dataQuery.DataManipulation.EduLanguage.Id);
                if (index >= 0)
                {
                    EduLanguageSelectedIndex = index + 1;
                }
            }
        }
        
        #endregion
    }
}
