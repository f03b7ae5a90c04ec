/*
 * Holds a lesson array and a current id, and exposes the selected lesson plus localized label
 * strings for binding. The constructor selects the lesson whose id matches; GoBack and GoForward
 * shift the id by one and look it up again, wrapping to the array's last or first element when no
 * lesson has that id. Setters use SetProperty so bound views are notified.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using SyriDex.Models;
using System.Linq;

namespace SyriDex.ViewModels;

public class LessonDetailsViewModel : ObservableObject
{
    private Lesson[] _lessons;
    private long _selectedId;
    private Lesson _selectedLesson;
    private string _dialogTitle;
    private string _cancel;
    private string _back;
    private string _share;
    private string _viewSteps;
    private string _description;

    public Lesson Lesson { get => _selectedLesson; set => SetProperty(ref _selectedLesson, value); }

    public string DialogTitle { get => _dialogTitle; set => SetProperty(ref _dialogTitle, value); }

    public string Cancel { get => _cancel; set => SetProperty(ref _cancel, value); }

    public string Back { get => _back; set => SetProperty(ref _back, value); }

    public string Share { get => _share; set => SetProperty(ref _share, value); }

    public string ViewSteps { get => _viewSteps; set => SetProperty(ref _viewSteps, value); }

    public string Description { get => _description; set => SetProperty(ref _description, value); }

    internal void GoBack()
    {
        // This assumes consecutive ids. With ids 1, 2, 3 and id 1 selected, the id becomes 0,
        // nothing matches, and the selection wraps to the last element, id 3.
        _selectedId--;
        var lesson = _lessons?.Where(l => l.Id == _selectedId)?.FirstOrDefault();
        if (lesson == null)
        {
            Lesson = _lessons?.LastOrDefault();
            // If the array is null or empty, Lesson becomes null and the id resets to 0.
            _selectedId = Lesson?.Id ?? 0;
            return;
        }
        Lesson = lesson;
    }

    internal void GoForward()
    {
        _selectedId++;
        // A gap in ids also triggers wrapping. With ids 1, 2, 4, moving forward from 2 looks for
        // 3, finds nothing, and jumps to the first element.
        var lesson = _lessons?.Where(l => l.Id == _selectedId)?.FirstOrDefault();
        if (lesson == null)
        {
            Lesson = _lessons?.FirstOrDefault();
            _selectedId = Lesson?.Id ?? 0;
            return;
        }
        Lesson = lesson;
    }

    public LessonDetailsViewModel(Lesson[] lessons, long selectedId)
    {
        _lessons = lessons;
        _selectedId = selectedId;
        // An unmatched selectedId leaves Lesson null, so DialogTitle falls back to an empty
        // string.
        Lesson = _lessons?.Where(l => l.Id == _selectedId)?.FirstOrDefault();
        DialogTitle = _selectedLesson?.Title ?? "";
        Cancel = "cancel".GetLocalized("Resources");
        Back = "go_back".GetLocalized("Resources");
        Share = "share".GetLocalized("Resources");
        ViewSteps = "view_steps".GetLocalized("Resources");
        Description = "description".GetLocalized("Resources");
    }
}
