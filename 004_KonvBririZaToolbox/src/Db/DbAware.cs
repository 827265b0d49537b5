using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace KonvBririZaToolbox.Db
{
    /// <summary>
    /// Base of the classes that read the Valdafen database: holds the connection string and gives
    /// each query its own connection, through the helpers of BririZaDatabase.
    /// </summary>
    public abstract class DbAware
    {
        protected DbAware(string server, string database, string user, string psw, bool integrated = false)
            : this(new BririZaDatabase(server, database, user, psw, integrated).Connectionstring)
        {
        }

        protected DbAware(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        public SqlConnection GetConnection()
        {
            return new SqlConnection(ConnectionString);
        }

        public T DoSql<T>(string sql)
        {
            using (var connection = GetConnection())
                return BririZaDatabase.DoSql<T>(connection, sql, true);
        }

        public List<T> GetData<T>(string sql, Func<SqlDataReader, T> readerfunction)
        {
            using (var connection = GetConnection())
                return BririZaDatabase.GetData(connection, sql, readerfunction, true);
        }

        public T GetValue<T>(object value, T defaultValue)
        {
            return BririZaDatabase.GetValue(value, defaultValue);
        }
    }
}
