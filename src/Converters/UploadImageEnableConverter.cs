/*
 * Maps a bound integer to a boolean that is true only when the value is above zero, so 5 gives
 * true while 0, negatives and null give false; one-way only.
 */
using System;
using System.Windows.Data;

namespace MusicStore.Silverlight.Converters
{
    public class UploadImageEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The cast unboxes, so a bound value that is not a boxed int, such as a long or a
                // string, throws InvalidCastException.
                return (int) value > 0;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
