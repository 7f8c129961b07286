using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelraTo.Shared.Converters
{
    /// <summary>
    /// Negates a bool: true gives false and false gives true.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => !(bool)value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
