/*
 * Supplies the localized title and button captions for a dialog that assigns an activity,
 * including a caption for creating a class. All four are set once in the constructor from resource
 * keys and raise change notifications through SetProperty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

namespace SyriDex.ViewModels;

public class AssignLessonViewModel: ObservableObject
{
    private string _dialogTitle;

    public string DialogTitle
    {
        get { return _dialogTitle; }
        set { SetProperty(ref _dialogTitle, value); }
    }

    private string _assign;

    public string Assign
    {
        get { return _assign; }
        set { SetProperty(ref _assign, value); }
    }
    
    private string _cancel;

    public string Cancel
    {
        get { return _cancel; }
        set { SetProperty(ref _cancel, value); }
    }

    private string _createClass;

    public string CreateClass
    {
        get { return _createClass; }
        set { SetProperty(ref _createClass, value); }
    }

    public AssignLessonViewModel()
    {
        DialogTitle = "assign_activity".GetLocalized();
        Cancel = "cancel".GetLocalized();
        Assign = "assign".GetLocalized();
        CreateClass = "create_class".GetLocalized();
    }
}
