// Stand-in for Microsoft SQL Server, which can't be had here. It runs no T-SQL: it speaks as much
// TDS 7.4 as a SqlClient needs (PRELOGIN without encryption, LOGIN7, SQL batches, RPC calls,
// transaction requests) on 127.0.0.1, and answers each statement from a JSON data file that a
// tester edits (see data.json): the first entry whose stored-procedure name, or piece of SQL
// text, and parameter values fit gives the rows, or a rows-affected count; anything else gets an
// empty result. Every statement received is written with its parameters to a log file.
//
//   mono SqlServerStandIn.exe PORT [DATAFILE] [LOGFILE]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var here = AppDomain.CurrentDomain.BaseDirectory;
            var server = Start(int.Parse(args[0]),
                args.Length > 1 ? args[1] : Path.Combine(here, "data.json"),
                args.Length > 2 ? args[2] : Path.Combine(here, "sqlserver.log"));
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens on 127.0.0.1 at port (0: any free port) and serves each connection on its own
        /// thread until the process ends.
        /// </summary>
        public static TcpListener Start(int port, string dataFile, string logFile)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var log = new Log(logFile);
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => new Session(client, new Data(dataFile), log).Run()) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }

    public class Log
    {
        private readonly string _file;

        public Log(string file)
        {
            _file = file;
        }

        public void Write(string text)
        {
            lock (this)
                File.AppendAllText(_file, text + Environment.NewLine);
        }
    }
}
