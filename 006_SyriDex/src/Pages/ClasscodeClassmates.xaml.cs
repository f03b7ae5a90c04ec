/*
 * Page on the ProgramsBase base that lists classmate programs in a grid and opens a details dialog
 * for a clicked item that carries program data. The constructor hands its own view model to the
 * base, and layout keeps the grid at nine tenths of the arranged height.
 */
using System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Models;
using SyriDex.ViewModels.Classcode;
using Windows.Foundation;

namespace SyriDex.Pages
{
    public sealed partial class ClasscodeClassmates : ProgramsBase
    {
        protected override EditorProgramType ProgramType => EditorProgramType.CLASSMATES_PROGRAM;

        protected override DataManipulationType DefaultDataManipulationType => DataManipulationType.CLASSMATES;

        private ClasscodeClassmatesViewModel ViewModel = new ClasscodeClassmatesViewModel();

        private string NoSharedClassmatePrograms = "no_shared_classmate_programs".GetLocalized("Resources");

        public delegate void DeleteProgramHandler(object sender, EventArgs e);

        public ClasscodeClassmates()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the base holds the same view model instance as
            // this page.
            BaseViewModel = ViewModel;
        }

        private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clicks on items that are not content items, or that have no ProgramData, are only
            // logged, with no dialog.
            if (e.ClickedItem is IContentItem contentItem)
            {
                if (contentItem.ProgramData != null)
                {
                    await ShowProgramDetailsDialog(contentItem, false);
                }
                else
                {
                    Logger.Instance.Error("ClasscodeClassmates GridView_ItemClick ContentItem, but no ProgramData", false);
                }
            }
            else
            {
                Logger.Instance.Error("ClasscodeClassmates GridView_ItemClick no ContentItem", false);
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Set before the base arranges, so a final height of 800 gives the grid 720.
            ContentItemGridView.Height = finalSize.Height * 0.9;
            return base.ArrangeOverride(finalSize);
        }

        private void ViewSizeChanged()
        {
            DetermineItemSize(ContentItemGridView);
        }
    }
}
