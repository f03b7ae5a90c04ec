/*
 * Holds bindable state for a filter and lesson-code input: whether the filter text is visible, the
 * filter text itself, and a localized prompt for the lesson code. UserManipluation is a public
 * field, not a property, so assigning it raises no change notification.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models.Filtering;

namespace SyriDex.ViewModels
{
    public class DataManipulationViewModel : ObservableObject
    {
        public DataManipulation UserManipluation;

        private bool _filterTextVisible;
        public bool FilterTextVisible
        {
            get => _filterTextVisible;
            set => SetProperty(ref _filterTextVisible, value);
        }

        private string _filterText;
        public string FilterText
        {
            get => _filterText;
            set => SetProperty(ref _filterText, value);
        }

        private string _lessonCodeText;
        public string LessonCodeText
        {
            get => _lessonCodeText;
            set => SetProperty(ref _lessonCodeText, value);
        }


        public DataManipulationViewModel()
        {
            // The prompt is localized once, when the view model is created.
            LessonCodeText = "input_code_activities".GetLocalized();
        }
    }
}
