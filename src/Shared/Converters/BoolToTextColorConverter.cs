/*
 * Picks a text colour resource for a bound bool: true uses the dark-background default key, false
 * the light-background one; ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelraTo.Shared.Converters
{
    public class BoolToTextColorConverter : IValueConverter
    {
        /// <summary>
        /// Application.Current must exist when a binding converts.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => (bool)value
                ? Application.Current.Resources[DayResourcesManager.DarkBackgroundDefaultTextColorKey]
                : Application.Current.Resources[DayResourcesManager.LightBackgroundDefaultTextColorKey];

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
