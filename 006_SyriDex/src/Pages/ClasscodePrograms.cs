/*
 * Shows the user's programs in a grid, from which a program's details, creation or sharing can be
 * opened. The constructor gives the page's view model to the base page as BaseViewModel, so both
 * work on the same program list. Clicking an item opens a details or create dialog. The share
 * button builds a menu flyout with two checkboxes, one for sharing with the teacher and one for
 * sharing with classmates. Each checkbox click flips that sharing flag on the matching program and
 * hands the program to the view model's ShareProgram.
 */
using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

using CommunityToolkit.WinUI;
using SyriDex.Controls;
using SyriDex.Models;
using SyriDex.ViewModels.Classcode;
using System.Linq;
using WinRT;

using FlyoutBase = Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase;
using Grid = Microsoft.UI.Xaml.Controls.Grid;

namespace SyriDex.Pages;

public sealed partial class ClasscodePrograms : ProgramsBase
{
    public delegate void DeleteProgramHandler(object sender, EventArgs e);

    private ClasscodeProgramsViewModel ViewModel = new ClasscodeProgramsViewModel();
    protected override EditorProgramType ProgramType => EditorProgramType.USER_PROGRAM;

    protected override Sytavan.Edu.Models.Filtering.DataManipulationType DefaultDataManipulationType => Sytavan.Edu.Models.Filtering.DataManipulationType.MY_PROGRAMS;

    public ClasscodePrograms()
    {
        this.InitializeComponent();
        BaseViewModel = ViewModel;
    }

    private async void GridView_ItemClick(object sender, ItemClickEventArgs e)
    {
        var item = e.ClickedItem as IContentItem;

        if (item is not null)
        {
            // An item with no ProgramData stands for a new program, so clicking it opens the
            // create dialog instead of the details dialog.
            if (item.ProgramData is not null)
            {
                await ShowProgramDetailsDialog(item, false);
            }
            else
            {
                await ShowCreateProgramDialog();
            }
        }
    }

    private void ItemShareClicked(object sender, EventArgs e)
    {
        if (e is ContentItemEventArgs args)
        {
            ViewModel.ShareProgram(args);
        }
    }

    protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
    {
        // The grid takes 90% of the height the page is given, so a final height of 800 gives a
        // grid height of 720.
        ContentItemGridView.Height = finalSize.Height * 0.9;
        return base.ArrangeOverride(finalSize);
    }

    private void ViewSizeChanged()
    {
        DetermineItemSize(ContentItemGridView);
    }

    private void Share_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button button)
        {
            // The button's Tag is unboxed as a long and matched against program Ids, so it must
            // hold a boxed long.
            var tag = (long)button.Tag;
            if (ViewModel.ProgramItems?.FirstOrDefault(item => item.Id == tag) is IContentItem program)
            {
                MenuFlyout flyout = new MenuFlyout();
                var checkboxItem = new MultipleCheckboxesMenuFlyoutItem();

                // Each checkbox carries the program Id so that its click handler can look up the
                // same program again after the flyout opens.
                var teacherCheckbox = new ShareCheckBox()
                {
                    Text = "share_with_teacher".GetLocalized("Resources"),
                    IsChecked = program.SharedWithTeacher,
                    Id = program.Id
                };
                teacherCheckbox.Clicked += TeacherShareCheckbox_Clicked;

                var classMateCheckbox = new ShareCheckBox()
                {
                    Text = "share_with_classmates".GetLocalized("Resources"),
                    IsChecked = program.SharedWithClassmates,
                    Id = program.Id
                };
                classMateCheckbox.Clicked += ClassmatesShareCheckbox_Clicked;

                checkboxItem.ShareCheckBoxes.Add(teacherCheckbox);
                checkboxItem.ShareCheckBoxes.Add(classMateCheckbox);
                flyout.Items.Add(checkboxItem);
                var destinationElement = sender as FrameworkElement;
                flyout.ShowAt(destinationElement);
            }
        }
    }

    private void ClassmatesShareCheckbox_Clicked(object sender, EventArgs e)
    {
        if (sender is ShareCheckBox shareCheckBox)
        {
            var tag = shareCheckBox.Id;
            if (ViewModel.ProgramItems?.FirstOrDefault(item => item.Id == tag) is IContentItem program)
            {
                // The flag is flipped on the list item before sharing, so ShareProgram sees the
                // new value; a second click flips it back.
                program.SharedWithClassmates = !program.SharedWithClassmates;
                ItemShareClicked(this, new ContentItemEventArgs { ContentItem = program });
            }
        }
    }

    private void TeacherShareCheckbox_Clicked(object sender, EventArgs e)
    {
        if (sender is ShareCheckBox shareCheckBox)
        {
            var tag = shareCheckBox.Id;
            if (ViewModel.ProgramItems?.FirstOrDefault(item => item.Id == tag) is IContentItem program)
            {
                // Same flow as the classmates handler, but for the teacher flag.
                program.SharedWithTeacher = !program.SharedWithTeacher;
                ItemShareClicked(this, new ContentItemEventArgs { ContentItem = program });
            }
        }
    }
}
