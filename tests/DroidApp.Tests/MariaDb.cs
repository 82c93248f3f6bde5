using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using MySql.Data.MySqlClient;

namespace DroidApp.Tests
{
    /// <summary>
    /// A private MariaDB (Debian's mariadb-server) for the remote tests: its own data folder under
    /// /tmp, a free port on 127.0.0.1, and RemoteDb.sql run at each start (database, user, product
    /// table items, stock table <see cref="StockTable"/>). Use it as an xunit
    /// class fixture; a server in front of it (the SQL Server stand-in) logs in with the same
    /// Host, Port, User, Password and Database.
    /// </summary>
    public sealed class MariaDb : IDisposable
    {
        public const string StockTable = "stock_count";
        public string Host => "127.0.0.1";
        public int Port { get; }
        public string User => "droid";
        public string Password => "droid-pw";
        public string Database => "stock";
        public string Dir { get; }
        public string ConnectionString => $"server={Host};port={Port};user id={User};password={Password};database={Database};SslMode=Disabled;";

        Process server;

        public MariaDb()
        {
            Dir = "/tmp/droidapp-mariadb-" + Environment.ProcessId + "-" + Interlocked.Increment(ref count);
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var install = Run("mariadb-install-db", $"--no-defaults --user={Environment.UserName} --datadir={Dir}/data --skip-test-db");
            install.WaitForExit();
            if (install.ExitCode != 0) throw new InvalidOperationException("mariadb-install-db failed:\n" + install.StandardError.ReadToEnd());
            Start();
        }
        static int count;

        /// <summary>Starts the server and waits until the user can log in.</summary>
        public void Start()
        {
            MySqlConnection.ClearAllPools();
            server = Run("mariadbd", $"--no-defaults --user={Environment.UserName} --datadir={Dir}/data --socket={Dir}/sock " +
                $"--pid-file={Dir}/pid --log-error={Dir}/server.log --bind-address={Host} --port={Port} --skip-name-resolve " +
                $"--innodb-buffer-pool-size=16M --init-file={Path.Combine(AppContext.BaseDirectory, "RemoteDb.sql")}");
            for (var end = DateTime.UtcNow.AddSeconds(60); ; Thread.Sleep(200))
            {
                try { using (var c = new MySqlConnection(ConnectionString)) c.Open(); return; }
                catch (Exception) when (DateTime.UtcNow < end && !server.HasExited) { }
                catch (Exception e)
                {
                    if (!server.HasExited) server.Kill();
                    throw new InvalidOperationException("MariaDB did not start:\n" + File.ReadAllText(Dir + "/server.log"), e);
                }
            }
        }

        /// <summary>Stops the server (as its service would) and waits until it has exited.</summary>
        public void Stop()
        {
            if (server == null || server.HasExited) return;
            kill(server.Id, 15);
            server.WaitForExit();
            MySqlConnection.ClearAllPools();
        }

        /// <summary>Runs SQL with @p0, @p1 ... parameters; gives the rows affected.</summary>
        public int Execute(string sql, params object[] args)
        {
            using (var c = new MySqlConnection(ConnectionString))
            {
                c.Open();
                return Command(c, sql, args).ExecuteNonQuery();
            }
        }

        /// <summary>The rows of a query, each as its column values (DBNull as null).</summary>
        public List<object[]> Rows(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var c = new MySqlConnection(ConnectionString))
            {
                c.Open();
                using (var r = Command(c, sql, args).ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(Array.ConvertAll(row, v => v is DBNull ? null : v));
                    }
            }
            return rows;
        }

        static MySqlCommand Command(MySqlConnection c, string sql, object[] args)
        {
            var cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        static Process Run(string file, string args)
        {
            try
            {
                return Process.Start(new ProcessStartInfo(file, args) { RedirectStandardError = true, RedirectStandardOutput = true });
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                throw new InvalidOperationException(file + " is missing: install Debian's mariadb-server (.ci/run does)", e);
            }
        }

        [DllImport("libc", SetLastError = true)]
        static extern int kill(int pid, int sig);

        public void Dispose()
        {
            Stop();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
