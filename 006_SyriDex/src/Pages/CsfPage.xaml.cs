using Microsoft.UI.Xaml.Controls;
using SyriDex.Models;
using SyriDex.ViewModels.Activities;

namespace SyriDex.Pages
{
    /// <summary>
    /// The CS Foundations lessons, by category and subcategory. A lesson opens its steps.
    /// </summary>
    public sealed partial class CsfPage : Page
    {
        private CsfActivitiesViewModel ViewModel = new CsfActivitiesViewModel();

        public CsfPage()
        {
            InitializeComponent();
        }

        private void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.ClickedItem is IContentItem item)
            {
                Frame.Navigate(typeof(LessonStepsPage), item);
            }
        }
    }
}
