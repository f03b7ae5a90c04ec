using Microsoft.UI.Xaml.Controls;
using SyriDex.Models;
using SyriDex.ViewModels;

namespace SyriDex.Dialogs;

/// <summary>
/// Lets a student pick one of their programs to replace the program attached to a challenge.
/// The chosen program is in ContentItem once the primary button closes the dialog.
/// </summary>
public sealed partial class ReplaceProgramDialog : ContentDialogBase
{
    /// <summary>
    /// x:Bind reads this, so it must be set before InitializeComponent runs.
    /// </summary>
    private ReplaceProgramViewModel ViewModel = new();
    private readonly long _challengeCwistId;

    public IContentItem ContentItem { get; private set; }

    public ReplaceProgramDialog(long challengeCwistId) : base(null, true)
    {
        InitializeComponent();
        _challengeCwistId = challengeCwistId;
    }

    private async void ProgramsGridView_ItemClick(object sender, ItemClickEventArgs e)
    {
        ContentItem = e.ClickedItem as IContentItem;
        IsPrimaryButtonEnabled = ContentItem != null;
        await ViewModel.ContentItemClicked(ContentItem, _challengeCwistId);
    }
}
