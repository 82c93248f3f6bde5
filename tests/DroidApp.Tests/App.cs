using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DroidApp.Tests
{
    /// <summary>The phone's HOME for the whole test run (the app keeps its paths in statics), emptied for each test.</summary>
    public static class App
    {
        public static string Home { get; private set; }

        [ModuleInitializer]
        internal static void Init()
        {
            Home = Path.Combine(Path.GetTempPath(), "droidapp-tests-" + Environment.ProcessId);
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
        }

        public static void Wipe()
        {
            if (Directory.Exists(Home)) Directory.Delete(Home, true);
            Directory.CreateDirectory(Private);
        }

        /// <summary>A device started on what HOME holds now; the tour is skipped when it opens.</summary>
        public static Handset Start(bool skipTour = true)
        {
            var device = new Handset();
            device.Start();
            if (skipTour && device.Top.GetType().Name == "InstructionsActivity") device.Run("tap btn_skip");
            return device;
        }

        /// <summary>A device started on an empty HOME, past the tour.</summary>
        public static Handset Fresh()
        {
            Wipe();
            return Start();
        }

        /// <summary>The app's private folder, SpecialFolder.Personal.</summary>
        public static string Private => Path.Combine(Home, "Documents");

        public static string SettingsPath => Path.Combine(Private, "Settings.xml");

        /// <summary>Writes settings (name, value, ...) into Settings.xml, which the app rereads on each use.</summary>
        public static void Set(params string[] settings)
        {
            var doc = XDocument.Load(SettingsPath);
            var setting = doc.Descendants("Setting").Single();
            for (int i = 0; i < settings.Length; i += 2) setting.SetElementValue(settings[i], settings[i + 1]);
            doc.Save(SettingsPath);
        }

        public static string Setting(string name) =>
            XDocument.Load(SettingsPath).Descendants("Setting").Single().Element(name)?.Value;

        public static SQLite.SQLiteConnection Db() => new SQLite.SQLiteConnection(Path.Combine(Private, "AppDB.db"), true);

        /// <summary>Runs a command and fails on an error the device reports.</summary>
        public static string Do(this Handset device, string command)
        {
            var screen = device.Run(command);
            Assert.False(screen.StartsWith("error:"), command + "\n" + screen);
            return screen;
        }

        /// <summary>Runs a command, then looks again until the screen is done (the app's own threads
        /// post their results when they finish); fails if it never is within the seconds given.
        /// Returns the last screen.</summary>
        public static string DoUntil(this Handset device, string command, Func<string, bool> done, int seconds = 5)
        {
            var screen = device.Do(command);
            for (int i = 0; i < seconds * 10 && !done(screen); i++)
            {
                System.Threading.Thread.Sleep(100);
                screen = device.Do("screen");
            }
            Assert.True(done(screen), command + "\n" + screen);
            return screen;
        }
    }
}
