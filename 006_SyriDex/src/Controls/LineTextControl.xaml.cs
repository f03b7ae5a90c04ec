/*
 * A XAML user control whose one string dependency property, Text, lets markup bind or set the text
 * it shows.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace SyriDex.Controls;

public sealed partial class LineTextControl : UserControl
{
    /// <summary>
    /// The metadata default is an empty string, so the getter returns "" instead of null until a
    /// value is set.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(LineTextControl),
            new PropertyMetadata(string.Empty));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public LineTextControl()
    {
        InitializeComponent();
    }
}
