using System;
using System.Globalization;

namespace KonvBririZaToolbox.Db
{
    public static class SqlHelper
    {
        /// <summary>
        /// A T-SQL string literal: quoted, with single quotes doubled; null gives null.
        /// </summary>
        public static string ConvertToSqlString(string value)
        {
            return value == null ? "null" : "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// A T-SQL date literal in the ISO form SQL Server reads under any language setting; null
        /// gives null.
        /// </summary>
        public static string ConvertToSqlString(DateTime? value)
        {
            return value == null ? "null" : "'" + value.Value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
    }
}
