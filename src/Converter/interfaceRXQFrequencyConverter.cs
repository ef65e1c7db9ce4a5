/*
 * Snaps a non-negative bound value to an even number in both directions of the binding, moving odd
 * values up by one.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class interfaceRXQFrequencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Value must be a boxed Int64, narrowed to int; e.g. 2403 has mod 1, so 2404 is
            // returned.
            int nValue = (int)(Int64)value;
            int mod = nValue % 2;
            int divide1 = nValue - mod;

            if (nValue % 2 < 1)
            { return divide1; }
            else
            {
                return divide1 + 2;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The incoming double is truncated first, so 2402.9 becomes 2402 and is returned
            // unchanged.
            int nValue = (int)(double)value;
            int mod = nValue % 2;
            int divide1 = nValue - mod;

            if (nValue % 2 < 1)
            { return divide1; }
            else
            {
                return divide1 + 2;
            }
           
        }
    }
}
