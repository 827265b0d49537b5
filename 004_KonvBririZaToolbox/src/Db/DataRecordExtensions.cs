using System;
using System.Data;

namespace KonvBririZaToolbox.Db
{
    public static class DataRecordExtensions
    {
        /// <summary>
        /// The named column as T; DBNull gives default(T). A Nullable T takes the value converted
        /// to its underlying type.
        /// </summary>
        public static T SafeGet<T>(this IDataRecord record, string name)
        {
            return SafeGet(record, name, default(T));
        }

        public static T SafeGet<T>(this IDataRecord record, string name, T defaultValue)
        {
            var value = record[name];
            if (Convert.IsDBNull(value) || value == null)
                return defaultValue;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
        }
    }
}
