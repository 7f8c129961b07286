/*
 * Maps a bound bool to a background colour, true to DayResourcesManager.DarkGray and false to
 * White; ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelraTo.Shared.Converters
{
    public class BoolToBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => (bool)value ? DayResourcesManager.DarkGray : DayResourcesManager.White;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
