using System;
using System.Globalization;

namespace SELRADEX.Utils
{
    public static class Common
    {
        /// <summary>
        /// A date typed as dd/MM/yyyy, the format the services print dates in, at the start of
        /// that day.
        /// </summary>
        public static DateTime ConvertToDateStart(string Date)
        {
            return DateTime.ParseExact(Date.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The last second of the day, so that a comparison with EndDate keeps the whole day in.
        /// </summary>
        public static DateTime ConvertToDateEnd(string Date)
        {
            return ConvertToDateStart(Date).AddDays(1).AddSeconds(-1);
        }
    }
}
