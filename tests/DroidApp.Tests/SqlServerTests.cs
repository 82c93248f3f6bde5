using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DroidApp.Tests
{
    /// <summary>
    /// The remote jobs again with SqlServerType MSSQL: the app's System.Data.SqlClient talks TDS to the SQL Server
    /// stand-in (stubs/TdsServer) in front of the private MariaDB, at ServerIp "127.0.0.1,PORT".
    /// </summary>
    public class SqlServerTests : RemoteTests, IClassFixture<TdsServerFixture>
    {
        readonly int port;
        public SqlServerTests(TdsServerFixture server) : base(server.Db) { port = server.Port; }
        protected override string ServerType => "MSSQL";
        protected override string ServerIp => "127.0.0.1," + port;

        [Fact]
        public void MappingScreensTellAFailedLoginFromAnUnknownDatabaseBySqlServersErrorNumbers()
        {
            var device = Connected();
            App.Set("DatabasePass", "wrong");
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_settings");
            device.Do("tap rowRemoteToLocal");
            Await(device, "tap btnRunConfigureActivity", "#txtError \"Login failed: check the user name and password.\"");
            device.Do("back");
            device.Do("back");

            App.Set("DatabasePass", Db.Password, "DatabaseName", "nosuch");
            device.Do("tap rowLocalToRemote");
            Await(device, "tap btnRunConfigureActivity", "#txtError \"Cannot open the database: check its name.\"");
        }
    }

    /// <summary>The SQL Server stand-in, run as its own process on a free port, in front of a private MariaDB.</summary>
    public sealed class TdsServerFixture : IDisposable
    {
        public MariaDb Db { get; } = new MariaDb();
        public int Port { get; }
        readonly Process server;

        public TdsServerFixture()
        {
            var dll = Path.Combine(AppContext.BaseDirectory, "TdsServer.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" 0 {Db.Host}:{Db.Port}") { RedirectStandardOutput = true });
            Port = int.Parse(server.StandardOutput.ReadLine() ?? throw new InvalidOperationException("TdsServer did not start"));
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            Db.Dispose();
        }
    }
}
