/*
 * Maps a bool to Visibility for WPF bindings: true shows the element, and false collapses it so it
 * takes no layout space.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Science.HelperClasses
{
    [ValueConversion(typeof(Boolean), typeof(Visibility))]
    public class BooleanVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a bool; a null or any other type makes the cast throw.
            if ((bool)value == true)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden and Collapsed both convert back to false.
            if ((Visibility)value == Visibility.Visible)
                return true;
            else
                return false;
        }
    }
}
