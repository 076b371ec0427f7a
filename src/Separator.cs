/*
 * Parses numbers written with a dot or a comma by swapping both for the current culture's decimal
 * separator before double.Parse.
 */
using System;
using System.Globalization;

namespace VM_to_TerraPhoto
{
    class Separator
    {
        string decSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        public double StrToDouble(string strIn)
        {
            return double.Parse(strIn.Replace(",", decSeparator).Replace(".", decSeparator));
        }
    }
}
