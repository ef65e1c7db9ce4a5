/*
 * Turns a TEST_RESULT into the display text ----, Pass or Fail; converting back is not supported
 * and throws NotImplementedException.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class interfaceResultCOnverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // value must be a boxed TEST_RESULT; the cast fails on null or any other type.
            TEST_RESULT prm = (TEST_RESULT)value;
            // Any other TEST_RESULT value skips every case and yields this empty string.
            String ret = "";
            switch (prm)
            {
                case TEST_RESULT.UNDETERMINED:
                    ret = "----";
                    break;

                case TEST_RESULT.PASS:
                    ret = "Pass";
                    break;

                case TEST_RESULT.FAIL:
                    ret = "Fail";
                    break;
            }            
            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
