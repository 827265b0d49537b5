using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

// The tests share one program, its settings and the stand-ins, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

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
        public static readonly string ServicesLogFile = Path.Combine(Path.GetTempPath(), "forbrugsconnect-test-services.log");
        public static readonly string ServicesUrl;
        private static readonly TcpListener Server;

        static StandIn()
        {
            File.Delete(LogFile);
            File.Delete(ServicesLogFile);
            Server = SqlServerStandIn.Program.Start(0, Path.Combine(Root, "stubs", "SqlServer", "data.json"), LogFile);
            var port = ((IPEndPoint)Server.LocalEndpoint).Port;
            // The HTTP stand-ins have the port the tests' App.config names.
            const int servicesPort = 14341;
            ServicesStandIn.Program.Start(servicesPort, Path.Combine(Root, "stubs", "Services", "services.json"), ServicesLogFile);
            ServicesUrl = "http://127.0.0.1:" + servicesPort;
            // Mono reads the program's settings from ForbrugsConnect.exe.config beside it: point them
            // at the stand-ins, as the start does.
            var config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ForbrugsConnect.exe.config");
            var xml = System.Xml.Linq.XDocument.Load(config);
            foreach (var setting in xml.Descendants("add"))
                if ((string)setting.Attribute("key") == "ModuleServiceUrl")
                    setting.SetAttributeValue("value", ServicesUrl);
                else if ((string)setting.Attribute("key") == "LeverandoerLoginUrl")
                    setting.SetAttributeValue("value", ServicesUrl + "/leverandoer/login");
            xml.Save(config);
            // The BririZa toolbox's own default dbid (Drift), which the move-in guide opens, too.
            foreach (var dbid in new[] { DbId, "Drift" })
                PegDbId(dbid, port);
        }

        /// <summary>
        /// Points a dbid at a port on this machine with the stand-in's own script.
        /// </summary>
        public static void PegDbId(string dbid, int port)
        {
            Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Root, "stubs", "SqlServer", "dbid.sh")}\" {dbid} {port} {ServicesUrl}") { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>
        /// Starts the stand-ins if they aren't running yet.
        /// </summary>
        public static void Ensure()
        {
        }

        public static string Log()
        {
            return Laes(LogFile);
        }

        public static string ServicesLog()
        {
            return Laes(ServicesLogFile);
        }

        /// <summary>
        /// Reads a stand-in's log while it may write to it: Mono keeps share modes within the
        /// process, so a plain read would make the stand-in's next write fail.
        /// </summary>
        private static string Laes(string fil)
        {
            if (!File.Exists(fil))
                return "";
            using (var stream = new FileStream(fil, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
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
