/*
 * Binding converter that hides an element when its bound value is true: true gives Collapsed,
 * while false, null or any non-bool gives Visible.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using System;

namespace SyriDex.Helpers
{
    public class InvertBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return ((value is bool) && ((bool)value)) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return (value is Visibility) && ((Visibility)value) == Visibility.Visible;
        }
    }
}
