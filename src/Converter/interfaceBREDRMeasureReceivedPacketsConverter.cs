/*
 * Rounds a non-negative bound 64-bit count to the nearest multiple of 1000 for display, with
 * halves going up, and rounds values coming back from the view the same way but returns them as
 * int.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class interfaceBREDRMeasureReceivedPacketsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Value must be a boxed Int64; e.g. 1499 has mod 499 and returns 1000, while 1500
            // returns 2000.
            Int64 nValue = (Int64)value;
            Int64 mod = nValue % 1000;
            Int64 divide1 = nValue - mod;

            if (nValue % 1000 < 500)
            { return divide1; }
            else
            {
                return divide1 + 1000;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects a boxed double, which is truncated before rounding.
            int nValue = (int)(double)value;
            int mod = nValue % 1000;
            int divide1 = nValue - mod;

            if (nValue % 1000 < 500)
            { return divide1; }
            else
            {
                return divide1 + 1000;
            }
        }
    }
}
