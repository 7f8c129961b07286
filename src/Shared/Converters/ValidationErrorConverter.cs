/*
 * Turns a collection of validation messages into the one text to show: the first message, or null
 * when there is none.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace PelraTo.Shared.Converters
{
    public class ValidationErrorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var errors = value as ICollection<string>;

            // A null value or one that is not an ICollection<string> also gives null; {"Required",
            // "Too short"} gives "Required".
            return errors is null || errors.Count <= 0 ? null : errors.ElementAt(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
