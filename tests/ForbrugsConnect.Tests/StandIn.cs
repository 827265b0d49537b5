using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ForbrugsConnect.Tests
{
    /// <summary>
    /// The SQL Server stand-in with the shipped sample data, started once for the test run on a
    /// free port, and the dbid "Test" pointed at it by the stand-in's own script.
    /// </summary>
    public static class StandIn
    {
        public const string DbId = "Tests";
        public static readonly string Root = FindRoot();
        public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "forbrugsconnect-test-sql.log");
        private static readonly TcpListener Server;

        static StandIn()
        {
            File.Delete(LogFile);
            Server = SqlServerStandIn.Program.Start(0, Path.Combine(Root, "stubs", "SqlServer", "data.json"), LogFile);
            var port = ((IPEndPoint)Server.LocalEndpoint).Port;
            Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Root, "stubs", "SqlServer", "dbid.sh")}\" {DbId} {port}") { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>
        /// Starts the stand-in if it isn't running yet.
        /// </summary>
        public static void Ensure()
        {
        }

        public static string Log()
        {
            return File.Exists(LogFile) ? File.ReadAllText(LogFile) : "";
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ForbrugsConnect.slnx")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
