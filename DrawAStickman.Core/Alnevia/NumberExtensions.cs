using System;
using System.Globalization;

namespace DrawAStickman.Alnevia
{
    public static class NumberExtensions
    {
        /// <summary>
        /// Converts the value to T (rounding to the nearest whole number for integer types)
        /// </summary>
        public static T ConvertTo<T>(this float value)
        {
            // Integer targets round halves to even, so 2.5f gives 2 and 3.5f gives 4. Out-of-range
            // values and NaN throw.
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
