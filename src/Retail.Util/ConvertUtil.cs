using System;
using System.Globalization;

namespace Retail.Util
{
    /// <summary>
    /// 값 변환 유틸리티. Every method takes any value; null or blank gives 0, false or "".
    /// </summary>
    public class ConvertUtil
    {
        #region - Singleton -

        /// <summary>
        /// The shared instance.
        /// </summary>
        public static ConvertUtil Instance { get; } = new ConvertUtil();

        private ConvertUtil()
        {
        }

        #endregion

        #region - Method -

        /// <summary>
        /// Converts a value to an integer, rounding a fractional value.
        /// </summary>
        public int ToInt32(object value)
        {
            return IsBlank(value) ? 0 : Convert.ToInt32(ToDecimal(value));
        }

        /// <summary>
        /// Converts a value to a boolean: "True"/"False" in any case, or a number that is not zero.
        /// </summary>
        public bool ToBoolean(object value)
        {
            if (IsBlank(value))
                return false;
            if (bool.TryParse(value.ToString().Trim(), out bool result))
                return result;
            return ToDecimal(value) != 0;
        }

        /// <summary>
        /// Converts a value to a decimal, reading text in the invariant culture.
        /// </summary>
        public decimal ToDecimal(object value)
        {
            return IsBlank(value) ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a double, reading text in the invariant culture.
        /// </summary>
        public double ToDouble(object value)
        {
            return IsBlank(value) ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to text in the invariant culture.
        /// </summary>
        public string ToString(object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rounds a value half away from zero to <paramref name="points"/> decimals, as text with
        /// exactly that many decimals.
        /// </summary>
        public string RoundAmount(object value, int points)
        {
            return RoundAmount(value, points, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds a value by the given rule to <paramref name="points"/> decimals, as text with
        /// exactly that many decimals.
        /// </summary>
        public string RoundAmount(object value, int points, MidpointRounding rounding)
        {
            return Math.Round(ToDecimal(value), points, rounding).ToString("F" + points, CultureInfo.InvariantCulture);
        }

        private static bool IsBlank(object value)
        {
            return value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString());
        }

        #endregion
    }
}
