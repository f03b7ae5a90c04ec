/*
 * Maps a bool to Visible or Collapsed for XAML bindings, and back.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace SyriDex.Helpers;

public class BooleanToVisibilityConverter : IValueConverter
{
  public object Convert(object value, Type targetType, object parameter, string language)
  {
    // Null, non-bool or false values all give Collapsed.
    if (value is bool b && b)
    {
      return Visibility.Visible;
    }

    return Visibility.Collapsed;
  }

  public object ConvertBack(object value, Type targetType, object parameter, string language)
  {
    // Any value other than Visible, including null, gives false.
    return value is Visibility visibility && visibility == Visibility.Visible;
  }
}
