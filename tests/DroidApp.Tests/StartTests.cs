/*
 * Tests that drive app start-up through the App helpers: they reset or seed the settings file and
 * SQLite database, start a device, send text commands such as "tap btn_next" with device.Do, and
 * check the top activity, the returned screen text, stored settings and the schema. Tests share
 * one settings file and database, so most begin with App.Wipe and then write only the state their
 * case needs before calling App.Start.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DroidApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartMakesDatabaseAndSettingsAndFinishingTheTourStoresFirstRun()
        {
            App.Wipe();
            var device = App.Start(skipTour: false);
            // With no settings file and skipTour false, the first screen is the tour, and the
            // database tables and default settings already exist before any tap.
            Assert.Equal("InstructionsActivity", device.Top.GetType().Name);
            using (var db = App.Db())
            {
                var tables = db.QueryScalars<string>("SELECT name FROM sqlite_master WHERE type='table'");
                Assert.Contains("Product", tables);
                Assert.Contains("List", tables);
                Assert.Contains("ListDetails", tables);
            }
            Assert.Equal("1.0.8", App.Setting("XmlVersion"));
            Assert.Equal("1", App.Setting("FirstRun"));

            // Three btn_next taps keep the tour open; only the fourth leaves it, which is what
            // sets FirstRun to "0".
            for (int i = 0; i < 3; i++) device.Do("tap btn_next");
            Assert.Equal("InstructionsActivity", device.Top.GetType().Name);
            var screen = device.Do("tap btn_next");
            Assert.Equal("0", App.Setting("FirstRun"));
            Assert.Equal("MainActivity", device.Top.GetType().Name);
            Assert.Contains("#MainMenuTitle \"Stock lists\"", screen);

            // A restart after FirstRun became "0" skips the tour even though skipTour is false.
            Assert.Equal("MainActivity", App.Start(skipTour: false).Top.GetType().Name);
        }

        [Fact]
        public void SkippingTheTourLeavesFirstRun()
        {
            App.Wipe();
            var device = App.Start(skipTour: false);
            // Unlike finishing the tour, skipping leaves FirstRun at "1", so the tour is still
            // pending at the next start.
            device.Do("tap btn_skip");
            Assert.Equal("MainActivity", device.Top.GetType().Name);
            Assert.Equal("1", App.Setting("FirstRun"));
        }

        [Fact]
        public void OlderSettingsFileIsRebuiltKeepingItsValues()
        {
            App.Wipe();
            // Seeds a settings file at XmlVersion 1.0.1 without EnableGS1; start-up must raise it
            // to 1.0.8, keep each custom value and add the missing key.
            new XElement("Settings", new XElement("Setting",
                new XElement("XmlVersion", "1.0.1"), new XElement("FirstRun", "0"),
                new XElement("DeviceId", "DEV7"), new XElement("ServerIp", "10.0.0.9"), new XElement("GS1Country", "HR-EU"),
                new XElement("SqlServerType", "MySQL"), new XElement("BarcodeTrimLength", "2"))).Save(App.SettingsPath);
            var device = App.Start(skipTour: false);
            Assert.Equal("MainActivity", device.Top.GetType().Name);
            Assert.Equal("1.0.8", App.Setting("XmlVersion"));
            Assert.Equal("DEV7", App.Setting("DeviceId"));
            Assert.Equal("10.0.0.9", App.Setting("ServerIp"));
            Assert.Equal("HR-EU", App.Setting("GS1Country"));
            Assert.Equal("MySQL", App.Setting("SqlServerType"));
            Assert.Equal("2", App.Setting("BarcodeTrimLength"));
            Assert.NotNull(App.Setting("EnableGS1"));
        }

        [Fact]
        public void DatabaseOfVersionZeroIsUpgradedByTheScript()
        {
            App.Wipe();
            // FirstRun "0" keeps the tour out of the way, and the database starts with only the
            // unrelated table Old.
            new XElement("Settings", new XElement("Setting",
                new XElement("XmlVersion", "1.0.8"), new XElement("FirstRun", "0"))).Save(App.SettingsPath);
            using (var db = App.Db()) db.Execute("CREATE TABLE Old (Id integer)");
            App.Start();
            // The script's statement, not sqlite-net's, made the table: SQLite keeps its text.
            var scriptLine = File.ReadLines(Path.Combine(System.AppContext.BaseDirectory, "Assets", "SQLiteFrom0To1.sql")).First();
            using (var db = App.Db())
            {
                var sql = db.ExecuteScalar<string>("SELECT sql FROM sqlite_master WHERE name='Product'");
                // SQLite stores the CREATE text without "IF NOT EXISTS" and the semicolon, so
                // "CREATE TABLE IF NOT EXISTS Product (...);" is expected as "CREATE TABLE Product
                // (...)".
                Assert.Equal(scriptLine.Replace("IF NOT EXISTS ", "").TrimEnd(';'), sql);
                // Old must survive, so the upgrade adds tables rather than rebuilding the file.
                Assert.Equal(1, db.ExecuteScalar<int>("SELECT count(*) FROM sqlite_master WHERE name='Old'"));
            }
        }

        [Fact]
        public void DrawerShowsItsItemsAndBackOnListsScreenAsksBeforeClosing()
        {
            var device = App.Fresh();
            var screen = device.Do("tap toolbar_Btn2");
            foreach (var item in new[] { "menu_tasks", "menu_items_saved", "menu_product_search", "menu_settings", "menu_about", "menu_list_scanned" })
                Assert.Contains(item, screen);
            Assert.Contains("\"v 1.0\"", screen);
            device.Do("menu menu_tasks");
            // When another activity is on top, the "" branch makes the assertion fail instead of
            // the cast throwing.
            Assert.Equal("ListsFragment", device.Top.GetType().Name == "MainActivity"
                ? ((AndroidX.AppCompat.App.AppCompatActivity)device.Top).SupportFragmentManager.FindFragmentByTag("TopFragment").GetType().Name : "");

            // Back on the lists screen opens a dialog; the negative button keeps the app open, and
            // only the positive one closes it.
            screen = device.Do("back");
            Assert.Contains("dialog:", screen);
            device.Do("dialog negative");
            Assert.False(device.Closed);
            device.Do("back");
            device.Do("dialog positive");
            Assert.True(device.Closed);
        }
    }
}
