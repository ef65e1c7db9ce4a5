/*
 * Shows an int unchanged and turns an edited double back into an int cut to whole thousands.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class interfacePktCountCOnverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int prm = (int)value;
            return prm;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Truncates toward zero: 2499.7 gives 2000, and -1500.0 gives -1000.
            int prm = (int)((double)value / 1000) * 1000;
            return prm;
        }

    }
}
