/*
 * Lets the user pick filter settings for a data query and turns those picks into a
 * DataManipulation. The constructor hands the query to the view model, and the Loaded handlers
 * restore the view model's stored selections into the controls. The apply handler rebuilds
 * UserManipluation from the controls, and the reset handler puts each control back to its
 * no-filter state.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SyriDex.Dialogs
{
    public sealed partial class FilterContentDialog : ContentDialogBase
    {
        /// <summary>
        /// Starts as the query's existing manipulation and is replaced with a new instance built
        /// from the controls when Apply is clicked.
        /// </summary>
        public DataManipulation UserManipluation;
        public FilterContentViewModel ViewModel = new FilterContentViewModel();

        public FilterContentDialog(DataQuery dataQuery) : base(null)
        {
            InitializeComponent();
            UserManipluation = dataQuery.DataManipulation;
            ViewModel.SetDataQuery(dataQuery);
        }

        private void ApplyButtonClick(Microsoft.UI.Xaml.Controls.ContentDialog sender, Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
        {
            // A fresh object is built on each Apply, so any setting not chosen in the controls
            // keeps its default instead of carrying over from the query.
            UserManipluation = new DataManipulation();
            var programType = programTypes.SelectedItem as ProgramType;

            if (programType != null)
            {
                UserManipluation.CanvasType = programType.CanvasType;
            }

            if (myLikes.IsChecked == true)
            {
                UserManipluation.IsLikes = true;
            }

            // Index 0 in each of these combo boxes means no filter. For grade level the index
            // itself becomes the tag Id, so index 2 gives Id 2, with that entry's text as Name.
            if (gradeLevel.SelectedIndex > 0)
            {
                UserManipluation.EduGradeLevel = new EduTag() { Id = gradeLevel.SelectedIndex, Name = (string)gradeLevel.SelectedItem };
            }

            if (eduStandards.SelectedIndex > 0)
            {
                // The tag list has no no-filter entry, so the box index is shifted down by one:
                // box index 2 reads EduStandards[1] for the Id, while Name comes from the box's
                // displayed item.
                var item = EduPlatformTags.Instance.EduStandards[eduStandards.SelectedIndex - 1];
                UserManipluation.EduStandard = new EduTag() { Id = item.Id, Name = (string)eduStandards.SelectedItem };
            }

            if (eduThemeTags.SelectedIndex > 0)
            {
                var item = EduPlatformTags.Instance.EduThemeTags[eduThemeTags.SelectedIndex - 1];
                UserManipluation.EduThemeTag = new EduTag() { Id = item.Id, Name = (string)eduThemeTags.SelectedItem };
            }
            
            if (eduLanguages.SelectedIndex > 0)
            {
                var item = EduPlatformTags.Instance.EduLanguages[eduLanguages.SelectedIndex - 1];
                UserManipluation.EduLanguage = new EduTag() { Id = item.Id, Name = (string)eduLanguages.SelectedItem };
            }

            // An empty selection gives an empty list, not null.
            UserManipluation.RobotTypes = robotTypesGridView.SelectedItems.Cast<ProgramRobot>().ToList();
        }

        private async void ResetFiltersClick(object sender, RoutedEventArgs e)
        {
            await ResetFilters();
        }

        private void RobotTypesLoaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel.SelectedRobotIndexes?.Count > 0)
            {
                // Every stored index gets selected, so when the dialog opens with several
                // robots chosen, all of them show as selected.
                foreach (var index in ViewModel.SelectedRobotIndexes)
                {
                    // Each stored index is used as a position in the grid's Items collection.
                    robotTypesGridView.SelectedItems.Add(robotTypesGridView.Items[index]);
                }
            }
        }

        private void ProgramTypesLoaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel.SelectedProgramType != null)
                programTypes.SelectedItem = programTypes.Items.Cast<ProgramType>().FirstOrDefault(p => p.CanvasType == ViewModel.SelectedProgramType);
        }

        private async Task ResetFilters()
        {
            // The changes run through the dialog's DispatcherQueue, so they happen on its UI
            // thread. Index 0 returns each combo box to its no-filter entry.
            await DispatcherQueue.EnqueueAsync(() =>
            {
                robotTypesGridView.SelectedItem = null;
                programTypes.SelectedItem = null;
                myLikes.IsChecked = false;
                gradeLevel.SelectedIndex = 0;
                eduStandards.SelectedIndex = 0;
                eduThemeTags.SelectedIndex = 0;
                eduLanguages.SelectedIndex = 0;
            });
        }
    }
}
