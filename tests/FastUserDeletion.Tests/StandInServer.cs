/*
 * Starts stubs/sqlserver.py under python3 on a free local port with its own temp data directory,
 * seeded from site.sql. Name holds the address for SqlLib connections. The constructor returns
 * only after the script writes its first output line. Dispose kills the process, and each instance
 * keeps its own data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using LansaTra.Helpers;

namespace FastUserDeletion.Tests
{
    /// <summary>
    /// The SQL Server stand-in from stubs/, started on a free port with a fresh copy of site.sql.
    /// </summary>
    internal sealed class StandInServer : IDisposable
    {
        public const string Password = "Secret#1";
        private readonly Process _process;

        public StandInServer()
        {
            // Binding port 0 lets the system choose a free port. The listener is stopped at once
            // so that the script can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Name uses the host,port form that SqlLib is given as the server.
            Name = "localhost," + port;

            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "sqlserver.py"))) root = Path.GetDirectoryName(root);
            var data = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            _process = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" \"{1}\" --port {2} --data \"{3}\"", Path.Combine(root, "stubs", "sqlserver.py"),
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.sql"), port, data))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the script writes its first line, so callers connect only after the
            // script has produced output.
            _process.StandardOutput.ReadLine();
        }

        public string Name { get; private set; }

        // The first column of every row a query gives, through the program's own SqlLib.
        public List<string> Query(string database, string sql)
        {
            var values = new List<string>();
            var conn = SqlLib.Connect(Name, "sa", Password, database);
            try
            {
                // Only column 0 is kept, and values are trimmed because fixed-width columns come
                // back padded.
                using (var reader = new System.Data.SqlClient.SqlCommand(sql, conn).ExecuteReader())
                {
                    while (reader.Read()) values.Add(reader[0].ToString().Trim());
                }
            }
            finally
            {
                // Disconnect runs in finally, so a failing query still releases its connection.
                SqlLib.Disconnect(conn);
            }
            return values;
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
        }
    }
}
