/*
 * Backs a robot-type picker dialog with a localized title, a label for the expand toggle, and one
 * observable list of robot types for the view to bind to. The constructor shows the collapsed
 * list. Each later call to ShowRobots rebuilds the list and sets the toggle label to match.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models;

namespace SyriDex.ViewModels
{
    public class ChooseRobotTypeViewModel : ObservableObject
    {
        #region Private Members

        private readonly ObservableCollection<RobotType> _robotTypes =
            new ObservableCollection<RobotType>();

        private string _dialogTitle;

        private string _expandButtonText;

        #endregion

        #region Public Members

        public string DialogTitle
        {
            get => _dialogTitle;
            set => SetProperty(ref _dialogTitle, value);
        }

        public string ExpandButtonText
        {
            get => _expandButtonText;
            set => SetProperty(ref _expandButtonText, value);
        }

        /// <summary>
        /// The same collection instance is kept for the object's whole life and only its contents
        /// change, so a binding made once keeps receiving updates.
        /// </summary>
        public ObservableCollection<RobotType> RobotTypes => _robotTypes;

        #endregion

        #region Constructor

        public ChooseRobotTypeViewModel()
        {
            DialogTitle = "select_your_robot_type".GetLocalized();
            
            ShowRobots(false);
        }

        #endregion

        #region Public Methods

        public void ShowRobots(bool expanded)
        {
            // The list is cleared first so repeated toggling does not duplicate entries. When
            // expanded, the legacy robots are appended after the current ones. For example, 3
            // current robots and 2 legacy robots give 5 items, with the legacy robots last.
            RobotTypes.Clear();
            
            RobotType.GetRobotList().ForEach(robotType => RobotTypes.Add(robotType));
            
            if (expanded)
            {
                // The label describes the next action, so the expanded state offers to hide and
                // the collapsed state offers to show more.
                ExpandButtonText = "- " + "hide_legacy_robots".GetLocalized();
                
                RobotType.GetLegacyRobotList().ForEach(robotType => RobotTypes.Add(robotType));
            }
            else
            {
                ExpandButtonText = "+ " + "show_more_robots".GetLocalized();
            }
        }
        
        #endregion
    }
}
