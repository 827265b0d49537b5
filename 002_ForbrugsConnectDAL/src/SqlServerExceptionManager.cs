/*
 * Records exceptions raised by SQL Server calls. Each Publish stores the exception in
 * LastException, then writes it to the event log through EventLogHandler. If that write throws, it
 * appends the text to a log.txt under the common application data folder instead, and any failure
 * there is swallowed. When a SqlCommand is supplied, CreateDbException first wraps the exception
 * with the command's connection, database, SQL text and parameters and the machine name. One
 * shared instance is reached through Instance, which can be replaced, and the public members are
 * virtual.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using KonvToolbox;

namespace ForbrugsConnectDAL
{
    public class SqlServerExceptionManager
    {
        /// <summary>
        /// Backing field for Instance, created on first get unless the setter assigned one earlier.
        /// </summary>
        private static SqlServerExceptionManager _instance;
        /// <summary>
        /// Holds the exception from the latest Publish call, or its SqlServerDataException wrapper
        /// when a command was given.
        /// </summary>
        public Exception LastException { get; set; }

        public virtual SqlServerDataException CreateDbException(Exception ex, SqlCommand cmd, string exceptionMsg)
        {
            // For example, "Load failed" becomes "Load failed - ", giving "Load failed - <inner
            // message>"; a null or empty value adds no prefix.
            exceptionMsg = String.IsNullOrEmpty(exceptionMsg) ? string.Empty : exceptionMsg + " - ";

            var exception = new SqlServerDataException(exceptionMsg + ex.Message, ex)
            {
                ConnectionString = cmd.Connection.ConnectionString,
                Database = cmd.Connection.Database,
                Sql = cmd.CommandText,
                CommandParameters = cmd.Parameters,
                WorkstationId = Environment.MachineName
            };
            return exception;
        }

        public static SqlServerExceptionManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SqlServerExceptionManager();
                
                return _instance;
            }
            // Assigning null makes the next get create a new default instance.
            set { _instance = value; }
        }

        public virtual void Publish(Exception ex)
        {
            LastException = ex;
            try
            {
                // Formatting with "{0}" uses the exception's ToString, so the type, message and
                // stack trace are written.
                EventLogHandler.WriteToEventLog(string.Format("{0}", ex), EventLogEntryType.Error);
            }
            catch
            {
                var appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string logFile = Path.Combine(appDataPath, "Fabrikam Software\\Dataspecialister\\ForbrugsConnect\\log.txt");
                try
                {
                    // The ?? fallback is used only when the path has no directory part.
                    Directory.CreateDirectory(Path.GetDirectoryName(logFile) ?? logFile);
                    using (var w = File.AppendText(logFile))
                    {
                        WriteToLogFile(string.Format("{0}", ex), w);
                    }
                } catch { }   
            }
        }

        /// <summary>
        /// Each entry starts on a new line with the local time and date, then the message and a
        /// dashed separator.
        /// </summary>
        private void WriteToLogFile(string logMessage, TextWriter writer)
        {
            writer.Write("\r\nLog Entry : ");
            writer.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
            writer.WriteLine(" :" + logMessage);
            writer.WriteLine("-------------------------------");
        }

        public virtual void Publish(Exception ex, SqlCommand cmd)
        {
            Publish(ex, cmd, null);
        }
        
        
        public virtual void Publish(Exception ex, SqlCommand cmd, string exceptionMsg)
        {
            LastException = ex;
            // With no command, the exception is only stored and nothing is logged.
            if (cmd == null)
                return;

            // The wrapping happens before logging, so the event log entry carries the command
            // details.
            LastException = CreateDbException(ex, cmd, exceptionMsg);
            try
            {
                EventLogHandler.WriteToEventLog(string.Format("{0}", LastException), EventLogEntryType.Error);
            }
            catch
            {
                var appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string logFile = Path.Combine(appDataPath, "Fabrikam Software\\Dataspecialister\\ForbrugsConnect\\log.txt");
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logFile) ?? logFile);
                    using (var w = File.AppendText(logFile))
                    {
                        WriteToLogFile(string.Format("{0}", ex), w);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
