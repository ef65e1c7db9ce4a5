/*
 * Rounds a non-negative bound count to the nearest multiple of 100, with halves going up, both
 * when shown and when read back.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class interfaceRXQPacketsCountConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Value must be a boxed int; e.g. 249 returns 200 and 250 returns 300.
            int nValue = (int)value;
            int mod = nValue % 100;
            int divide1 = nValue - mod;

            if (nValue % 100 < 50)
            { return divide1; }
            else
            {
                return divide1 + 100;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Truncates the incoming double before rounding, so 49.9 becomes 49 and returns 0.
            int nValue = (int)(double)value;
            int mod = nValue % 100;
            int divide1 = nValue - mod;

            if (nValue % 100 < 50)
            { return divide1; }
            else
            {
                return divide1 + 100;
            }
        }
    }
}
