/*
 * Turns a bound file name, e.g. "honeybee.png", into a BitmapImage from the Resources folder of
 * the Science assembly through a pack URI. ConvertBack throws, so the converter only supports
 * one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Science.HelperClasses
{
    class FileNameImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new BitmapImage(new Uri("pack://application:,,,/Science;component/Resources/" + value));
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
