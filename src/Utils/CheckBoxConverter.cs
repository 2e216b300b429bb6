using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace CashMaker.Utils
{
    public class CheckBoxConverter : IMultiValueConverter
    {
        public object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            bool hasTrue = values.Contains(true);
            bool hasFalse = values.Contains(false);

            if (hasTrue && hasFalse)
            {
                return null;
            }
            else if (hasTrue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public object[] ConvertBack(
            object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture)
        {
            int count = targetTypes.Length;

            object[] returnValues = new object[count];

            if ((bool)value)
            {
                for (int i = 0; i < count; ++i)
                {
                    returnValues[i] = true;
                }
            }
            else
            {
                for (int i = 0; i < count; ++i)
                {
                    returnValues[i] = false;
                }
            }

            return returnValues;
        }
    }
}
