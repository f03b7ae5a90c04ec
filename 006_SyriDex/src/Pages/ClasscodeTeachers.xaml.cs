/*
 * Shows teacher programs in a grid and opens a details dialog for a clicked item that carries
 * program data. Clicks on anything else are logged as errors. The page gives its view model to the
 * base class and keeps the grid at 90% of its arranged height.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository;
using SyriDex.Models;
using SyriDex.ViewModels.Classcode;
using Windows.Foundation;

namespace SyriDex.Pages;

public sealed partial class ClasscodeTeachers : ProgramsBase
{
    protected override EditorProgramType ProgramType => EditorProgramType.TEACHER_PROGRAM;

    private ClasscodeTeachersViewModel ViewModel = new ClasscodeTeachersViewModel();
    private string NoSharedTeacherPrograms = "no_shared_teacher_programs".GetLocalized();
    protected override DataManipulationType DefaultDataManipulationType => DataManipulationType.TEACHERS;

    public ClasscodeTeachers()
    {
        InitializeComponent();
        // Base-class members that work through BaseViewModel use this same instance, so the two
        // share state.
        BaseViewModel = ViewModel;
    }

    private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Both failure paths log an error and return without showing anything.
        if (e.ClickedItem is IContentItem clickedItem)
        {
            if (clickedItem.ProgramData != null)
            {
                await ShowProgramDetailsDialog(clickedItem, false);
                return;
            }

            Logger.Instance.Error(
                $"ClasscodeTeachers GridView_ItemClick ContentItem, but no ProgramData");
            return;
        }

        Logger.Instance.Error(
            $"ClasscodeTeachers GridView_ItemClick no ContentItem");
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        // For example, a final height of 800 sets the grid to 720, leaving 10% of the height for
        // the rest of the page.
        ContentItemGridView.Height = finalSize.Height * .9;
        return base.ArrangeOverride(finalSize);
    }

    private void ViewSizeChanged()
    {
        // Item sizes are recomputed from the grid's current size each time the view is resized.
        DetermineItemSize(ContentItemGridView);
    }
}
