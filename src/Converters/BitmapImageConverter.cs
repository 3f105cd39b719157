/*
 * Turns a bound value into a BitmapImage by treating its string form as an absolute URI; null
 * gives null and converting back throws. Load failures are only written to debug output.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MusicStore.Silverlight.Converters
{
    public class BitmapImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // A relative string such as "cover.jpg" makes the Uri constructor throw here,
                // because UriKind.Absolute is required.
                var BMP = new BitmapImage(new Uri(value.ToString(), UriKind.Absolute));

                // Download or decode errors arrive later through ImageFailed, so they are not
                // visible to the binding at conversion time.
                BMP.ImageFailed += 
                    (sender, e) =>

                         System.Diagnostics.Debug.WriteLine(e.ErrorException.ToString());

                return BMP;
            }
            
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
