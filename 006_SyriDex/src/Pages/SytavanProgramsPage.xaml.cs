/*
 * Lists sample programs as a ProgramsBase page, handing its own view model to the base class at
 * construction. Clicking an item opens its details dialog when it carries program data; anything
 * else is logged as an error. On each arrange pass the grid is sized to 90% of the available
 * height.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Models;
using SyriDex.ViewModels.Programs;
using System;

namespace SyriDex.Pages
{
    /// <summary>
    /// Tab showing sample programs.
    /// </summary>
    public sealed partial class SytavanProgramsPage : ProgramsBase
    {
        protected override EditorProgramType ProgramType => EditorProgramType.SAMPLE_PROGRAM;

        protected override DataManipulationType DefaultDataManipulationType => DataManipulationType.SYTAVAN_PROGRAMS;

        /// <summary>
        /// Created with the page and handed to the base as BaseViewModel.
        /// </summary>
        private SytavanProgramViewModel ViewModel = new SytavanProgramViewModel();

        /// <summary>
        /// Initialize SytavanProgramsPage.
        /// </summary>
        public SytavanProgramsPage() : base()
        {
            InitializeComponent();

            BaseViewModel = ViewModel;
        }

        /// <summary>
        /// Handle a click on a program item by opening its details dialog.
        /// </summary>
        /// <param name="sender">Grid view where the item was clicked.</param>
        /// <param name="e">Event arguments holding the clicked item.</param>
        private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clicked items that are not IContentItem are only logged, with no dialog.
            if (e.ClickedItem is IContentItem item && item != null)
            {
                if( item.ProgramData != null)
                {
                    // The dialog is awaited, so this async void handler finishes only after the
                    // dialog returns.
                    await ShowProgramDetailsDialog(item, true);
                }
                else
                {
                    Logger.Instance.Error("SytavanProgramsPage GridView_ItemClick ContentItem, but no ProgramData");
                }
            }
            else
            {
                Logger.Instance.Error("SytavanProgramsPage GridView_ItemClick no ContentItem");
            }
            
        }

        protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            // For a final height of 800, the grid gets 720.
            this.ContentItemGridView.Height = finalSize.Height * 0.9;

            return base.ArrangeOverride(finalSize);
        }

        private void ViewSizeChanged()
        {
            // Item sizes are recomputed by the base class against the grid.
            this.DetermineItemSize(this.ContentItemGridView);
        }
    }
}
