/*
 * Loads drive display category manifests into Items in pages of five. The constructor loads page
 * zero, and LoadMoreImages appends the next page, clearing HasMore once a page comes back empty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using System.Collections.ObjectModel;
using LorveRix.Manager;
using LorveRix.Display;
using System.Linq;

namespace SyriDex.ViewModels
{
    public class DisplayImageViewerDialogViewModel : ObservableObject
    {
        private int _pageNumber = 0;

        private string _title;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public ObservableCollection<DisplayCategoryManifest> Items { get; } = new ObservableCollection<DisplayCategoryManifest>();

        private int _pageSize = 5;

        private bool _hasMore = true;

        public DisplayImageViewerDialogViewModel()
        {
            Title = "choose_drive_display".GetLocalized();
            // Page zero skips 0 and takes 5, so it holds manifest entries 0 to 4.
            foreach (var item in RobotManager.Instance.GetDriveDisplayCategoryManifest().Skip(_pageSize * _pageNumber).Take(_pageSize).ToList())
            {
                Items.Add(item);
            }
        }

        public void LoadMoreImages()
        {
            // The page number goes up before the fetch, even on calls after the end. With 12
            // entries, the first call adds entries 5 to 9, the second adds 10 and 11, and the
            // third gets nothing and sets HasMore to false.
            _pageNumber++;
            var items = RobotManager.Instance.GetDriveDisplayCategoryManifest().Skip(_pageSize * _pageNumber).Take(_pageSize).ToList();
            if (items.Count > 0)
            {
                foreach (var item in items)
                {
                    Items.Add(item);
                }
            }
            else
            {
                _hasMore = false;
            }
        }

        /// <summary>
        /// HasMore raises no change notification, so the view has to read it again after each load.
        /// </summary>
        public bool HasMore => _hasMore;
    }
}
