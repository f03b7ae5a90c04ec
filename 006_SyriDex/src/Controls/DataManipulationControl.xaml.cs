using System.Runtime.InteropServices.WindowsRuntime;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Dialogs;
using SyriDex.Extensions;
using SyriDex.Models;
using SyriDex.ViewModels;

namespace SyriDex.Controls
{
    /// <summary>
    ///     The filtering and sorting control which can be added to a page.
    ///     <p /><p />
    ///     Make sure to bind <seealso cref="DataManipulation" /> to the desired <see cref="DataManipulationType"/>. This way the
    ///     control will know what type of filters and sorts it can apply.
    ///     <p /><p />
    ///     The control can be toggled to display the "Enter Lesson Code" button. This is done by calling
    ///     <code>DataManipulationControl.IsActivityCodeButtonVisible = true/false</code>.
    ///     <p /><p />
    ///     Add the event listener <code>RefreshClicked</code> to know when the user wants to refresh content.<br />
    ///     Add the event listenre <code>QuerySubmitted</code> to know when a sorting and filtering combination has been
    ///     submitted.
    /// </summary>
    /// <seealso cref="DataManipulationType" />
    /// <seealso cref="DataQuery" />
    /// <seealso cref="DataManipulation" />
    public sealed partial class DataManipulationControl : UserControl
    {
        public static readonly DependencyProperty DataManipulationTypeProperty =
            DependencyProperty.Register(nameof(DataManipulationTypeProperty), typeof(DataManipulationType),
                typeof(DataManipulationControl), null);

        public static readonly DependencyProperty IsActivityCodeButtonVisibleProperty =
            DependencyProperty.Register(nameof(IsActivityCodeButtonVisible), typeof(bool),
                typeof(DataManipulationControl), null);

        private int _currentSortIndex;

        /// <summary>
        /// The XAML binds the lesson code text and the filter badge to this view model.
        /// </summary>
        private SyriDex.ViewModels.DataManipulationViewModel ViewModel = new SyriDex.ViewModels.DataManipulationViewModel();

        public DataManipulationControl()
        {
            InitializeComponent();
        }

        public event EventHandler RefreshClicked;

        public event EventHandler QuerySubmitted;

        public event EventHandler ActivityCodeClicked;

        /// <summary>
        ///     The <see cref="DataManipulationType"/> to use in the dialog.
        /// </summary>
        public DataManipulationType DataManipulation
        {
            get => (DataManipulationType)GetValue(DataManipulationTypeProperty);
            set => SetValue(DataManipulationTypeProperty, value);
        }

        /// <summary>
        ///     Set to <c>true</c> to have the "Enter Lesson Code" button visible. This is useful when you do not need search and
        ///     filtering functionalities. Otherwise, <c>false</c> to keep it hidden.
        /// </summary>
        public bool IsActivityCodeButtonVisible
        {
            get => (bool)GetValue(IsActivityCodeButtonVisibleProperty);
            set => SetValue(IsActivityCodeButtonVisibleProperty, value);
        }

        /// <summary>
        /// This is bound once without OneWay, so the titles reflect DataManipulation as it is when
        /// the binding first evaluates.
        /// </summary>
        private string[] SortOptionTitles =>
            DataManipulation.GetSortOptions().Select(s => s.SortOptionTitle()).ToArray();

        private string SearchHint
        {
            get
            {
                switch (DataManipulation)
                {
                    case DataManipulationType.COMMUNITY_LESSONS:
                    case DataManipulationType.COMMUNITY_PROGRAMS:
                        return string.Format("search_section".GetLocalized("Resources"),
                            "community".GetLocalized("Resources"));
                    case DataManipulationType.SYTAVAN_LESSONS:
                    case DataManipulationType.SYTAVAN_PROGRAMS:
                        return string.Format("search_section".GetLocalized("Resources"),
                            "sytavan".GetLocalized("Resources"));
                    default:
                        // With no section name, the format argument is empty, and Trim removes the
                        // spacing left around it.
                        return string.Format("search_section".GetLocalized("Resources"), "").Trim();
                }
            }
        }

        /// <summary>
        /// NONE hides the whole toolbar.
        /// </summary>
        private bool IsVisible => DataManipulation != DataManipulationType.NONE;
        /// <summary>
        /// Search, sort and filter are shown only for types declared before REFRESH_ONLY, so
        /// reordering the enum changes which types get them.
        /// </summary>
        private bool IsSearchAndFilterVisible => DataManipulation < DataManipulationType.REFRESH_ONLY;

        private void Refresh_Tapped(object sender, TappedRoutedEventArgs e)
        {
            RefreshClicked?.Invoke(this, EventArgs.Empty);
        }

        private void Sort_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire without the index actually changing, so the stored index
            // is compared first to avoid submitting the same query twice.
            if (sortByCombo.SelectedIndex != _currentSortIndex)
            {
                _currentSortIndex = sortByCombo.SelectedIndex;
                OnQueryChanged();
            }
        }

        private async void Filter_Tapped(object sender, TappedRoutedEventArgs e)
        {
            try
            {
                // The current sort and search text are copied into the existing manipulation so
                // the dialog opens with them. If none exists yet, the dialog gets null.
                if (ViewModel.UserManipluation != null)
                {
                    ViewModel.UserManipluation.OrderBy = _currentSortIndex == 0
                        ? SortByType.None
                        : DataManipulation.GetSortOptions()[_currentSortIndex];
                    ViewModel.UserManipluation.SearchQuery = searchBox.Text;
                }

                DataQuery query = new DataQuery();

                query.DataType = DataManipulation;
                query.DataManipulation = ViewModel.UserManipluation;
                var filterContentDialog = new FilterContentDialog(query);
                filterContentDialog.XamlRoot =
                    this.XamlRoot;
                var result = await filterContentDialog.ShowAsync();
                // The dialog's result is read before the reference is dropped. It is applied only
                // on the primary button, so cancelling keeps the previous filters.
                var userManipulation = filterContentDialog.UserManipluation;
                filterContentDialog = null;
                if (result == ContentDialogResult.Primary)
                {
                    ViewModel.UserManipluation = userManipulation;
                    OnQueryChanged();
                }

                filterContentDialog = null;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Filter_Tapped: Error applying filter");
            }
        }

        private void Search_QuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
        {
            OnQueryChanged();
        }

        private void Search_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
        {
            // Only a user clearing the box resubmits right away. Other typing waits for
            // QuerySubmitted, and programmatic text changes are ignored.
            if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput &&
                string.IsNullOrEmpty(sender.Text))
                OnQueryChanged();
        }

        private void OnQueryChanged()
        {
            // A manipulation is sent only if a sort, search text or filter is set. Otherwise
            // QuerySubmitted carries null, which tells the host to show the unfiltered list.
            if (_currentSortIndex != 0 || !string.IsNullOrEmpty(searchBox.Text) ||
                (ViewModel.UserManipluation?.NumberOfFilters ?? 0) > 0)
            {
                // This is created lazily, so the first non-default query builds it and later
                // queries update the same instance.
                if (ViewModel.UserManipluation == null)
                    ViewModel.UserManipluation = new DataManipulation();
                // Index 0 means no sort. Any other index is looked up in GetSortOptions, the same
                // list that feeds SortOptionTitles, so the combo box order and the sort option
                // order must stay the same.
                ViewModel.UserManipluation.OrderBy = _currentSortIndex == 0
                    ? SortByType.None
                    : DataManipulation.GetSortOptions()[_currentSortIndex];
                ViewModel.UserManipluation.SearchQuery = searchBox.Text;
                QuerySubmitted?.Invoke(this, new QuerySubmittedEventArgs
                {
                    Manipulation = ViewModel.UserManipluation
                });
            }
            else
            {
                QuerySubmitted?.Invoke(this, new QuerySubmittedEventArgs
                {
                    Manipulation = null
                });
            }

            // The badge text and visibility are queued on the dispatcher, so they update after the
            // QuerySubmitted handlers have returned.
            DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.FilterText = (ViewModel.UserManipluation?.NumberOfFilters ?? 0).ToString();
                ViewModel.FilterTextVisible =
                    (ViewModel.UserManipluation?.NumberOfFilters ?? 0) > 0;
            });
        }

        private void EnterLessonCode_Click(object sender, RoutedEventArgs e) =>
            ActivityCodeClicked?.Invoke(this, EventArgs.Empty);
    }
}
