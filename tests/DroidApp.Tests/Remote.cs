using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Android.Widget;
using Device;
using MySql.Data.MySqlClient;
using Xunit;

namespace DroidApp.Tests
{
    /// <summary>
    /// The remote database for the tests: a private MariaDB (its own data folder under /tmp, a free port on
    /// 127.0.0.1) with database "shop", user "droid" and the tables products and stock; and the TDS stand-in
    /// (stubs/TdsServer) in front of it for the SQL Server branch. Started on first use, ended with the run.
    /// </summary>
    public static class Remote
    {
        public const string Database = "shop", User = "droid", Password = "secret1";
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "droidapp-mariadb-" + Environment.ProcessId);
        static Process maria, tds;
        public static int MariaPort { get; private set; }
        public static int TdsPort { get; private set; }

        /// <summary>Starts what isn't running and refills the tables: one product that only MariaDB has, an empty stock table.</summary>
        public static void Reset()
        {
            if (maria == null) StartMaria();
            if (tds == null || tds.HasExited) StartTds();
            Exec("DELETE FROM stock; DELETE FROM products; " +
                 "INSERT INTO products (Name, Barcode, Unit, Stock, Price, Code) VALUES ('Remote tea', '3850000000017', 'kom', 12.5, 3.99, 'T-1')");
        }

        public static void StopTds()
        {
            tds.Kill();
            tds.WaitForExit();
        }

        public static void Exec(string sql)
        {
            using (var conn = new MySqlConnection(ConnectionString(User, Password)))
            {
                conn.Open();
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static List<object[]> Rows(string sql)
        {
            var rows = new List<object[]>();
            using (var conn = new MySqlConnection(ConnectionString(User, Password)))
            {
                conn.Open();
                using (var reader = new MySqlCommand(sql, conn).ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>Writes settings straight into Settings.xml (preconditions that another test sets through the screens).</summary>
        public static void Settings(params (string Name, string Value)[] values)
        {
            var doc = XDocument.Load(App.SettingsPath);
            var setting = doc.Descendants("Setting").Single();
            foreach (var (name, value) in values) setting.SetElementValue(name, value);
            doc.Save(App.SettingsPath);
        }

        /// <summary>The connection and the product mapping for the SQL Server branch, and look-ups in the remote database.</summary>
        public static void SqlServerSettings(string database = Database, string password = Password) => Settings(
            ("SqlServerType", "MSSQL"), ("ServerIp", "127.0.0.1," + TdsPort), ("DatabaseName", database),
            ("DatabaseUser", User), ("DatabasePass", password), ("RemoteDatabase", "1"), ("SQLQuery", "SELECT * FROM products"),
            ("LocalColumnProductName", "Name"), ("LocalColumnProductBarcode", "Barcode"), ("LocalColumnProductMUnit", "Unit"),
            ("LocalColumnProductQuantity", "Stock"), ("LocalColumnProductPrice", "Price"), ("LocalColumnProductCode", "Code"));

        /// <summary>Selects the spinner item with the given text.</summary>
        public static string Pick(this Handset device, string spinner, string text)
        {
            var adapter = device.Find<Spinner>(spinner).Adapter;
            var index = Enumerable.Range(0, adapter.Count).FirstOrDefault(i => adapter.GetItem(i).ToString() == text, -1);
            Assert.True(index >= 0, spinner + " has no " + text);
            return device.Do($"select {spinner} {index}");
        }

        /// <summary>Runs the command, then waits (up to 6 s) for a screen holding the text, as the app's own threads may still be working.</summary>
        public static string Until(this Handset device, string command, string text)
        {
            var screen = device.Do(command);
            for (int i = 0; i < 60 && !screen.Contains(text); i++) screen = device.Do("wait 100");
            return screen;
        }

        static string ConnectionString(string user, string password) =>
            $"Server=127.0.0.1;Port={MariaPort};User Id={user};Password={password};Database={(user == "root" ? "" : Database)};SslMode=Disabled;AllowPublicKeyRetrieval=true";

        static void StartMaria()
        {
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            string asRoot = Environment.UserName == "root" ? " --user=root" : "";
            Run("mariadb-install-db", $"--no-defaults --datadir={Dir}/data --auth-root-authentication-method=normal --skip-test-db{asRoot}");
            MariaPort = FreePort();
            maria = Process.Start(new ProcessStartInfo("mariadbd",
                $"--no-defaults --datadir={Dir}/data --port={MariaPort} --bind-address=127.0.0.1 --socket={Dir}/sock --pid-file={Dir}/pid --skip-name-resolve{asRoot}")
                { RedirectStandardError = true });
            maria.ErrorDataReceived += (s, e) => { };
            maria.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                if (tds != null && !tds.HasExited) tds.Kill();
                maria.Kill();
                maria.WaitForExit();
                Directory.Delete(Dir, true);
            };
            for (var wait = Stopwatch.StartNew(); ; System.Threading.Thread.Sleep(200))
            {
                try
                {
                    using (var conn = new MySqlConnection(ConnectionString("root", "")))
                    {
                        conn.Open();
                        new MySqlCommand($@"DELETE FROM mysql.global_priv WHERE User = ''; FLUSH PRIVILEGES;
                            CREATE DATABASE {Database}; CREATE USER '{User}'@'%' IDENTIFIED BY '{Password}'; GRANT ALL ON {Database}.* TO '{User}'@'%';
                            CREATE TABLE {Database}.products (Id INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(100), Barcode VARCHAR(30), Unit VARCHAR(10),
                                Stock DECIMAL(12,3), Price DECIMAL(12,2), Code VARCHAR(20));
                            CREATE TABLE {Database}.stock (Id INT AUTO_INCREMENT PRIMARY KEY, DeviceId VARCHAR(40), CountedAt DATETIME,
                                Quantity DECIMAL(12,3), Barcode VARCHAR(30), ListName VARCHAR(100), Code VARCHAR(20));", conn).ExecuteNonQuery();
                    }
                    return;
                }
                catch (MySqlException) when (wait.Elapsed.TotalSeconds < 60 && !maria.HasExited) { }
            }
        }

        static void StartTds()
        {
            tds = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "TdsServer.dll")}\" 0 127.0.0.1:{MariaPort}")
                { RedirectStandardOutput = true });
            TdsPort = int.Parse(tds.StandardOutput.ReadLine());
        }

        static void Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true, RedirectStandardError = true });
            var errors = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd() + errors.Result;
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(file + " failed: " + output);
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
