/*
 * A bindable item for a checkbox list that holds an Id, a text and a checked state. Calling Click
 * raises Clicked so that owners can react to the user's click.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SyriDex.Controls;

public class ShareCheckBox : INotifyPropertyChanged
{
    public long Id;
    private string _text;
    private bool _isChecked;
    public event EventHandler<EventArgs> Clicked;

    public string Text
    {
        get { return _text; }
        // Notifies on every assignment, even when the value is unchanged; IsChecked behaves the
        // same, and Id raises nothing.
        set
        {
            _text = value;
            OnPropertyChanged("Text");
        }
    }

    public bool IsChecked
    {
        get { return _isChecked; }
        set
        {
            _isChecked = value;
            OnPropertyChanged("IsChecked");
        }
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public void Click()
    {
        Clicked?.Invoke(this, EventArgs.Empty);
    }
}
