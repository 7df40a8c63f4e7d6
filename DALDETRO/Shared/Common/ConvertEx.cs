/*
 * Converts database and UI values to string, int, decimal and DateTime. The string form, which is
 * empty for null or DBNull, is the base of the int and date parsing.
 */
using System;
using System.Globalization;

namespace DALDETRO.Shared.Common
{
    /// <summary>
    /// 宽松的类型转换：空值与 DBNull 不出错
    /// </summary>
    public static class ConvertEx
    {
        /// <summary>
        /// null 或 DBNull 返回空串
        /// </summary>
        public static string ToString(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            return value.ToString();
        }

        /// <summary>
        /// 空值或非数字返回 0，从不抛出异常
        /// </summary>
        public static int ToInt(object value)
        {
            int result;
            // Parses with the current culture: " 42 " gives 42, while "4.2", "" or a number beyond
            // the int range gives 0.
            return int.TryParse(ToString(value).Trim(), out result) ? result : 0;
        }

        /// <summary>
        /// 非数字时抛出异常，由调用者拒绝该值
        /// </summary>
        public static decimal ToDecimal(object value)
        {
            return Convert.ToDecimal(value);
        }

        public static DateTime ToDateTime(object value)
        {
            if (value is DateTime) return (DateTime)value;
            // Null or DBNull becomes an empty string, which DateTime.Parse rejects with a
            // FormatException.
            return DateTime.Parse(ToString(value));
        }

        /// <summary>
        /// 14 位数字 yyyyMMddHHmmss，用于文件名
        /// </summary>
        public static string ToCharYYYYMMDDHHMMSS(DateTime value)
        {
            return value.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }
    }
}
