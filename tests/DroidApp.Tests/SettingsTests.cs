/*
 * Drives the app through a Handset's text commands, whose Do returns a screen dump with snackbar,
 * keyboard, result and intent lines, to check the settings screen, its sub-screens, the XML export
 * and import, the file manager and the about screen. Every test begins from App.Fresh or App.Wipe,
 * so no test depends on another's stored values. Stored values are read with App.Setting and
 * written with App.Set or by editing the XML at App.SettingsPath. Line and Row pick a control's
 * line or a file's list position out of a dump, while Settings and ExportScreen bring a device to
 * a known screen first.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Views;
using Device;
using DroidApp.DataModel;
using Xunit;

namespace DroidApp.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Pairs each switch's view id on the settings screen with the stored key it writes; the
        /// first test flips all eight and checks each key by this table.
        /// </summary>
        static readonly (string Id, string Key)[] Switches =
        {
            ("switchKeepScreenOn", "KeepScreenOn"), ("switchDisableAutoOpenkeyboard", "DisableAutoOpenkeyboard"),
            ("switchLoadProductList", "LoadProductList"), ("switchDeleteProductList", "DeleteProductList"),
            ("switchDoNotSumQuantityExport", "DoNotSumQuantityExport"), ("switchRemoteDatabase", "RemoteDatabase"),
            ("switchBarcodeAlphanumericAllowed", "BarcodeAlphanumericAllowed"), ("switchEnableGS1", "EnableGS1"),
        };

        /// <summary>
        /// Expects a screen whose toolbar_Btn2 opens the menu holding menu_settings; returns the
        /// settings screen's dump, which later taps act on.
        /// </summary>
        static string Settings(Handset device) { device.Do("tap toolbar_Btn2"); return device.Do("menu menu_settings"); }

        /// <summary>
        /// Single throws unless exactly one line matches, so a missing or repeated control fails
        /// the test here; requiring a space or the line end after the id keeps "#rowEmail" from
        /// also matching a longer id that starts with it.
        /// </summary>
        static string Line(string screen, string id) => screen.Split('\n').Single(l => l.Contains("#" + id + " ") || l.EndsWith("#" + id));

        /// <summary>
        /// Reads the flag from the top activity's window, so it reflects whichever screen is
        /// showing now.
        /// </summary>
        static bool ScreenKeptOn(Handset device) => device.Top.Window.Flags.HasFlag(WindowManagerFlags.KeepScreenOn);

        /// <summary>
        /// The folder the export snackbar names and the exported XML files are loaded from, built
        /// under App.Home.
        /// </summary>
        static string ExportFolder => Path.Combine(App.Home, "Android", "data", "hr.zalterex.brzainventura", "files", "Documents");

        [Fact]
        public void SettingsScreenShowsTheStoredValuesAndWritesEachKey()
        {
            var device = App.Fresh();
            var screen = Settings(device);
            // Records each switch's starting state from its "(on)" or "(off)" line ending, keyed
            // by setting name, for the flips and checks below.
            var before = Switches.ToDictionary(s => s.Key, s => Line(screen, s.Id).EndsWith("(on)"));
            // On a fresh install KeepScreenOn and LoadProductList start on and EnableGS1 starts
            // off, and the window flag already follows KeepScreenOn.
            Assert.True(before["KeepScreenOn"] && before["LoadProductList"] && !before["EnableGS1"]);
            Assert.True(ScreenKeptOn(device));

            // Flips every switch to the opposite of its starting state; turning KeepScreenOn off
            // clears the window flag at once, without a restart.
            foreach (var (id, key) in Switches) device.Do($"check {id} {(before[key] ? "off" : "on")}");
            Assert.False(ScreenKeptOn(device));
            device.Do("type editTextBarcodeTrimLength 3");
            device.Do("select spinnerGS1Country 1");
            // Switches are stored as "1" or "0": a switch that started on must now read "0", one
            // that started off "1".
            foreach (var (_, key) in Switches) Assert.Equal(before[key] ? "0" : "1", App.Setting(key));
            Assert.Equal("3", App.Setting("BarcodeTrimLength"));
            // Spinner position 1 is stored as its text, not its index.
            Assert.Equal("HR-EU", App.Setting("GS1Country"));

            // A restart reads the stored values back, so the flag stays cleared and every switch,
            // the trim length and the spinner show the new values.
            device = App.Start();
            Assert.False(ScreenKeptOn(device));
            screen = Settings(device);
            foreach (var (id, key) in Switches) Assert.EndsWith(before[key] ? "(off)" : "(on)", Line(screen, id));
            Assert.EndsWith("\"3\"", Line(screen, "editTextBarcodeTrimLength"));
            Assert.EndsWith("[HR-EU]", Line(screen, "spinnerGS1Country"));
            // Turning the switch back on sets the window flag again on the settings screen itself.
            device.Do("check switchKeepScreenOn on");
            Assert.True(ScreenKeptOn(device));
        }

        [Fact]
        public void KeyboardSettingKeepsTheKeyboardClosedOnEntry()
        {
            var device = App.Fresh();
            Settings(device);
            // With the default setting, opening the e-mail row raises the keyboard; its back
            // button returns to settings so the switch can be reached.
            Assert.Contains("keyboard: open", device.Do("tap rowEmail"));
            device.Do("tap btnBackEmail");
            device.Do("check switchDisableAutoOpenkeyboard on");
            // Once DisableAutoOpenkeyboard is on, neither the device id screen nor product search
            // opens the keyboard.
            Assert.DoesNotContain("keyboard: open", device.Do("tap rowDeviceId"));
            device.Do("tap btnBackDeviceId");
            device.Do("tap toolbar_Btn2");
            Assert.DoesNotContain("keyboard: open", device.Do("menu menu_product_search"));
        }

        [Fact]
        public void SettingsChangeWhatCheckProductAndItemSearchDo()
        {
            App.Wipe();
            // The app is started once before the rows are inserted through App.Db and started
            // again after, so the new session sees both products.
            App.Start().Do("screen");
            using (var db = App.Db())
            {
                db.Insert(new Product { ProductBarcode = "12345", ProductName = "Milk", ProductCode = "M1", ProductMeasurementUnit = "l" });
                db.Insert(new Product { ProductBarcode = "AB12", ProductName = "Soap", ProductCode = "S1", ProductMeasurementUnit = "pc" });
            }
            var device = App.Start();
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_product_search");
            // With the defaults the barcode field keeps only digits: typing "AB12" leaves "12".
            Assert.Contains("#txtBarcodeInput \"12\"", device.Do("type txtBarcodeInput AB12"));
            // LoadProductList is on by default, so advanced search lists both products.
            var screen = device.Do("tap btnAdvancedSearch");
            Assert.Contains("\"Milk\"", screen);
            Assert.Contains("\"Soap\"", screen);
            device.Do("back");

            device.Do("tap btnDrawerMenu");
            device.Do("menu menu_settings");
            device.Do("check switchBarcodeAlphanumericAllowed on");
            device.Do("check switchLoadProductList off");
            // Allows letters, stops preloading the list and sets the trim length to 2 for the
            // lookups below.
            device.Do("type editTextBarcodeTrimLength 2");
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_product_search");
            device.Do("type txtBarcodeInput AB1234");
            // Trimming drops the last two characters: "AB1234" becomes "AB12", Soap's barcode.
            Assert.Contains("#lblProductText \"Soap\"", device.Do("key txtBarcodeInput search"));
            device.Do("tap trajectoryToolbarBtn1");
            // A scan is trimmed the same way: "1234599" becomes "12345", Milk's barcode.
            Assert.Contains("#lblProductText \"Milk\"", device.Do("scan 1234599"));
            // With LoadProductList off, advanced search still opens ItemSearchActivity, but with
            // no products listed and the keyboard open.
            screen = device.Do("tap btnAdvancedSearch");
            Assert.Equal("ItemSearchActivity", device.Top.GetType().Name);
            Assert.DoesNotContain("\"Milk\"", screen);
            Assert.Contains("keyboard: open", screen);
        }

        [Fact]
        public void DeviceIdCountsWhileTypingSavesAndRefusesAnEmptyId()
        {
            var device = App.Fresh();
            Settings(device);
            var screen = device.Do("tap rowDeviceId");
            // The default id is "Device", counted against a limit of ten characters; "SCANNER123"
            // fills it to 10/10.
            Assert.Contains("#deviceIdTxtBox1 \"Device\"", screen);
            Assert.Contains("#lblDeviceIdTextCount \"6/10\"", screen);
            Assert.Contains("\"10/10\"", device.Do("type deviceIdTxtBox1 SCANNER123"));

            // Typing nothing empties the field; saving is refused with a snackbar, the screen
            // stays open and DeviceId stays empty.
            device.Do("type deviceIdTxtBox1 ");
            Assert.Contains("snackbar: Enter the device ID.", device.Do("tap deviceIdBtnSave"));
            Assert.Equal("AddDeviceIdActivity", device.Top.GetType().Name);
            Assert.Equal("", App.Setting("DeviceId"));

            device.Do("type deviceIdTxtBox1 DEV-7");
            // The keyboard's done key saves like the button and returns to MainActivity; reopening
            // counts the stored "DEV-7" as 5/10.
            Assert.Contains("MainActivity", device.Do("key deviceIdTxtBox1 done"));
            Assert.Equal("DEV-7", App.Setting("DeviceId"));
            Assert.Contains("\"5/10\"", device.Do("tap rowDeviceId"));
        }

        [Fact]
        public void EmailIsSavedOnlyWhenTheWholeTextIsAnAddress()
        {
            var device = App.Fresh();
            Settings(device);
            device.Do("tap rowEmail");
            // Empty text, text with no at sign and text with a space inside are each refused, so
            // only a text that is wholly an address is stored.
            foreach (var wrong in new[] { "", "shop.example", "ana k@shop.example" })
            {
                device.Do("type emailTxtBox " + wrong);
                Assert.Contains("snackbar: Enter a valid e-mail address.", device.Do("tap emailBtnSave"));
            }
            Assert.Equal("", App.Setting("Email"));
            device.Do("type emailTxtBox ana.k@shop.example.com");
            // The done key saves and closes the screen, and reopening shows the stored address in
            // the box.
            device.Do("key emailTxtBox done");
            Assert.Equal("MainActivity", device.Top.GetType().Name);
            Assert.Equal("ana.k@shop.example.com", App.Setting("Email"));
            Assert.Contains("#emailTxtBox \"ana.k@shop.example.com\"", device.Do("tap rowEmail"));
        }

        /// <summary>
        /// Wipes, starts once, stores the given key and value pairs, then restarts so the app reads
        /// them before the export screen is opened from settings.
        /// </summary>
        static Handset ExportScreen(params (string Key, string Value)[] values)
        {
            App.Wipe();
            App.Start().Do("screen");
            foreach (var (key, value) in values) App.Set(key, value);
            var device = App.Start();
            Settings(device);
            device.Do("tap rowExportXml");
            return device;
        }

        [Fact]
        public void ExportWritesTheConnectionAndMappingSettingsUnderTheTitle()
        {
            // The password holds angle brackets, so the checks below also show they survive XML
            // writing and reading unchanged.
            var device = ExportScreen(("ServerIp", "10.1.1.5"), ("DatabasePass", "p<w>"), ("LocalColumnProductName", "Naziv"), ("RemoteColumnDeviceID", "Dev"));
            device.Do("type txtXMLTitle my shop");
            // A title with a space is refused and no file is written to the export folder.
            Assert.Contains("snackbar: The file name must not contain spaces.", device.Do("tap btnMakeXML"));
            Assert.False(Directory.Exists(ExportFolder) && Directory.EnumerateFiles(ExportFolder).Any());

            device.Do("type txtXMLTitle shop1");
            // The done key saves the file as the title plus ".xml" in ExportFolder.
            Assert.Contains("snackbar: File saved at " + ExportFolder, device.Do("key txtXMLTitle done"));
            var xml = XDocument.Load(Path.Combine(ExportFolder, "shop1.xml")).Root;
            // Connection values go under SettingSQLProperties; LocalColumnProductName is written
            // as ColumnName under SettingRemoteToLocal and RemoteColumnDeviceID as ColumnDeviceID
            // under SettingLocalToRemote, which has seven entries.
            Assert.Equal("10.1.1.5", xml.Element("SettingSQLProperties").Element("ServerIp").Value);
            Assert.Equal("p<w>", xml.Element("SettingSQLProperties").Element("DatabasePass").Value);
            Assert.Equal("Naziv", xml.Element("SettingRemoteToLocal").Element("ColumnName").Value);
            Assert.Equal("Dev", xml.Element("SettingLocalToRemote").Element("ColumnDeviceID").Value);
            Assert.Equal(7, xml.Element("SettingLocalToRemote").Elements().Count());

            // With an empty title the file is named "Settings.xml".
            device.Do("type txtXMLTitle ");
            device.Do("tap btnMakeXML");
            Assert.True(File.Exists(Path.Combine(ExportFolder, "Settings.xml")));
        }

        [Fact]
        public void ImportWritesAPickedFilesValuesBackAndRefusesAnIncompleteOne()
        {
            var device = ExportScreen(("ServerIp", "10.1.1.5"), ("RemoteTableName", "Stock"), ("LocalColumnProductPrice", "Cijena"));
            device.Do("type txtXMLTitle backup");
            device.Do("tap btnMakeXML");
            var file = Path.Combine(ExportFolder, "backup.xml");
            var doc = XDocument.Load(file);
            // The exported file gets a changed barcode column so the import can be seen to carry
            // it; the incomplete copy lacks ColumnPrice and has a different ServerIp.
            doc.Root.Element("SettingLocalToRemote").Element("ColumnBarcode").Value = "Ean";
            doc.Save(file);
            var incomplete = new XDocument(doc);
            incomplete.Root.Element("SettingRemoteToLocal").Element("ColumnPrice").Remove();
            incomplete.Root.Element("SettingSQLProperties").Element("ServerIp").Value = "10.9.9.9";
            incomplete.Save(Path.Combine(App.Home, "incomplete.xml"));

            var settings = XDocument.Load(App.SettingsPath);
            // Blanks the three exported keys straight in the app's settings file, so only a
            // successful import can bring them back.
            foreach (var key in new[] { "ServerIp", "RemoteTableName", "LocalColumnProductPrice" }) settings.Descendants(key).Single().Value = "";
            settings.Save(App.SettingsPath);

            device.Do("tap btnImportSettings");
            Assert.Contains("snackbar: Settings imported", device.Do("pick " + file));
            Assert.Equal("10.1.1.5", App.Setting("ServerIp"));
            Assert.Equal("Stock", App.Setting("RemoteTableName"));
            Assert.Equal("Cijena", App.Setting("LocalColumnProductPrice"));
            // The edited ColumnBarcode lands in the key RemotColumnProductBarcode.
            Assert.Equal("Ean", App.Setting("RemotColumnProductBarcode"));

            device.Do("tap btnImportSettings");
            Assert.Contains("snackbar: Wrong file type.", device.Do("pick " + Path.Combine(App.Home, "incomplete.xml")));
            Assert.Equal("10.1.1.5", App.Setting("ServerIp"));

            // A file without a whole section is refused too, and nothing is blanked.
            incomplete = new XDocument(doc);
            incomplete.Root.Element("SettingLocalToRemote").Remove();
            incomplete.Save(Path.Combine(App.Home, "nosection.xml"));
            device.Do("tap btnImportSettings");
            Assert.Contains("snackbar: Wrong file type.", device.Do("pick " + Path.Combine(App.Home, "nosection.xml")));
            Assert.Equal("Stock", App.Setting("RemoteTableName"));
        }

        /// <summary>
        /// Lists the file names in dump order; IndexOf gives the position "item fileListView"
        /// expects, or -1 when the name is absent.
        /// </summary>
        static int Row(string screen, string name) =>
            Regex.Matches(screen, "#txtFileName \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList().IndexOf(name);

        [Fact]
        public void FileManagerBrowsesExternalStorageAndReturnsAPickedCsv()
        {
            var device = App.Fresh();
            var folder = Path.Combine(App.Home, "Download");
            Directory.CreateDirectory(Path.Combine(folder, "old"));
            // Download gets three files and a subfolder holding one name without a dot and one
            // with two dots.
            foreach (var name in new[] { "items.csv", "notes.txt", "prices.xlsx", "old/README", "old/stock.2024.csv" }) File.WriteAllText(Path.Combine(folder, name), "1");

            // Mode 1 picks a file of the type given under the INRENT_FILE_TYPE key; browsing
            // starts at App.Home.
            var screen = device.Do("start FileManagerActivity INTENT_MODE=1 INRENT_FILE_TYPE=csv");
            Assert.Contains("#txtPathText \"" + App.Home + "\"", screen);
            Assert.True(Row(screen, "Documents") >= 0);
            screen = device.Do("item fileListView " + Row(screen, "Download"));
            Assert.Contains("#txtPathText \"" + folder + "\"", screen);
            // The folder lists four entries: the three files and the subfolder old.
            Assert.Equal(4, Regex.Matches(screen, "#txtFileName").Count);
            Assert.Contains("#txtPathText \"" + folder + "/old\"", device.Do("item fileListView " + Row(screen, "old")));
            // Back inside a subfolder goes up one level, so the Download row positions taken
            // earlier still hold.
            Assert.Contains("#txtPathText \"" + folder + "\"", device.Do("back"));
            Assert.Contains("snackbar: Wrong file type.", device.Do("item fileListView " + Row(screen, "notes.txt")));
            // Picking a file of the asked type closes the picker with Ok and the full path under
            // FILE_PATH, back on MainActivity.
            Assert.Contains("result: Ok", screen = device.Do("item fileListView " + Row(screen, "items.csv")));
            Assert.Contains("FILE_PATH=" + Path.Combine(folder, "items.csv"), screen);
            Assert.Equal("MainActivity", device.Top.GetType().Name);

            // Excel files pass whatever type was asked for; back at the root ends the screen.
            screen = device.Do("start FileManagerActivity INTENT_MODE=1 INRENT_FILE_TYPE=csv");
            screen = device.Do("item fileListView " + Row(screen, "Download"));
            Assert.Contains("FILE_PATH=" + Path.Combine(folder, "prices.xlsx"), device.Do("item fileListView " + Row(screen, "prices.xlsx")));
            device.Do("start FileManagerActivity INTENT_MODE=1 INRENT_FILE_TYPE=csv");
            Assert.Contains("result: Canceled", device.Do("back"));

            // The type is the text after the last dot; a name without a dot is the wrong type.
            screen = device.Do("start FileManagerActivity INTENT_MODE=1 INRENT_FILE_TYPE=csv");
            screen = device.Do("item fileListView " + Row(screen, "Download"));
            screen = device.Do("item fileListView " + Row(screen, "old"));
            Assert.Contains("snackbar: Wrong file type.", device.Do("item fileListView " + Row(screen, "README")));
            // The type comes from after the last dot, so "stock.2024.csv" counts as csv.
            Assert.Contains("FILE_PATH=" + Path.Combine(folder, "old", "stock.2024.csv"), device.Do("item fileListView " + Row(screen, "stock.2024.csv")));
        }

        [Fact]
        public void FileManagerInFolderModeReturnsTheFolderShown()
        {
            var device = App.Fresh();
            var folder = Path.Combine(App.Home, "Export");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(App.Home, "a.csv"), "1");
            // Mode 2 picks a folder: tapping a file is refused, tapping a folder enters it, and
            // btnSaveFolder returns the folder being shown.
            var screen = device.Do("start FileManagerActivity INTENT_MODE=2");
            Assert.Contains("#txtMenuTitle \"Select a folder\"", screen);
            Assert.Contains("snackbar: Select a folder, not a file.", device.Do("item fileListView " + Row(screen, "a.csv")));
            device.Do("item fileListView " + Row(screen, "Export"));
            screen = device.Do("tap btnSaveFolder");
            Assert.Contains("result: Ok", screen);
            Assert.Contains("FILE_PATH=" + folder, screen);
        }

        [Fact]
        public void AboutShowsTheContactAndItsRowsOpenScreensOrOutsideApps()
        {
            var device = App.Fresh();
            device.Do("tap toolbar_Btn2");
            // The about rows do not leave the app here; the dump prints each intent's action and
            // data instead.
            Assert.Contains("#txtZalterexContact \"support@stockapp.example\"", device.Do("menu menu_about"));
            Assert.Contains("intent: android.intent.action.VIEW market://details?id=hr.zalterex.brzainventura", device.Do("tap GooglePlayLayout"));
            var screen = device.Do("tap EmailLayout");
            Assert.Contains("intent: android.intent.action.CHOOSER", screen);
            Assert.Contains("SENDTO mailto:support%40stockapp.example", screen);
            Assert.Contains("intent: android.intent.action.VIEW https://www.stockapp.example", device.Do("tap WebLayout"));
            Assert.Contains("intent: android.intent.action.DIAL tel:%2B10000000000", device.Do("tap CallUsLayout"));
            // Each row opens its own activity, whose back button id differs between screens, and
            // that button returns to About.
            foreach (var (row, activity, back) in new[] { ("PrivacyPolicyLayout", "PrivacyPolicyActivity", "btn_back"),
                ("FQALayout", "FQAActivity", "btnBack"), ("AppInfoLayout", "AppInfoActivity", "btnBack"), ("TipsLayout", "TipsActivity", "btn_back") })
            {
                Assert.StartsWith("== " + activity + "\n", device.Do("tap " + row));
                Assert.Contains("#MainMenuTitle \"About\"", device.Do("tap " + back));
            }
        }
    }
}
