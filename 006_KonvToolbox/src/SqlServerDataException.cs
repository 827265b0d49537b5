using System;
using System.Data.SqlClient;

namespace KonvToolbox
{
    /// <summary>
    /// A database error with the statement and connection it came from.
    /// </summary>
    public class SqlServerDataException : Exception
    {
        public SqlServerDataException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public string ConnectionString { get; set; }
        public string Database { get; set; }
        public string Sql { get; set; }
        public SqlParameterCollection CommandParameters { get; set; }
        public string WorkstationId { get; set; }
    }
}
