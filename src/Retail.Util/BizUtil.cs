using System;
using System.Globalization;

namespace Retail.Util
{
    /// <summary>
    /// 업무 유틸리티
    /// </summary>
    public class BizUtil
    {
        #region - Singleton -

        /// <summary>
        /// The shared instance.
        /// </summary>
        public static BizUtil Instance { get; } = new BizUtil();

        private BizUtil()
        {
        }

        #endregion

        #region - Method -

        /// <summary>
        /// Parses a bill date held as yyyyMMdd.
        /// </summary>
        public DateTime ConvertBillDate(string billDate)
        {
            return DateTime.ParseExact(billDate, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
