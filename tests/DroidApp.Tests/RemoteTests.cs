/*
 * Tests the app's remote-database features against the MariaDb fixture: the connection screen, the
 * two column-mapping screens, product look-ups that read the remote items table, and sending a
 * list into the stock table. Connected resets the app and writes the connection settings,
 * optionally with the Lookup or Upload arrays, which App.Set takes as alternating keys and values.
 * SeedList builds a local list, and SyncScreen opens that list's sync screen. Await repeats its
 * screen check because the app answers from worker threads. SendByMailTests reuses SeedList,
 * SyncScreen and Await for the CSV and XLSX export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Widget;
using Device;
using DroidApp.DataModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DroidApp.Tests
{
    /// <summary>
    /// The remote jobs against a private MariaDB. A subclass picks the server type and the
    /// address the app is given; the SQL Server branch reuses these tests with "MSSQL".
    /// </summary>
    public abstract class RemoteTests
    {
        /// <summary>
        /// One server is shared by every test of a class through the xunit class fixture, so each
        /// test must leave it running.
        /// </summary>
        protected readonly MariaDb Db;
        protected virtual string ServerType => "MySQL";
        protected virtual string ServerIp => Db.Host + ":" + Db.Port;

        protected RemoteTests(MariaDb db)
        {
            Db = db;
            // xunit builds a new instance for each test, so every test starts with an empty stock
            // table; the items table is not touched.
            db.Execute("DELETE FROM " + MariaDb.StockTable);
        }

        /// <summary>
        /// Alternating setting keys and values that map each local product field to a column of the
        /// remote items table.
        /// </summary>
        internal static readonly string[] Lookup = { "RemoteDatabase", "1", "SQLQuery", "SELECT * FROM items",
            "LocalColumnProductName", "item_name", "LocalColumnProductBarcode", "ean", "LocalColumnProductMUnit", "unit",
            "LocalColumnProductQuantity", "stock_qty", "LocalColumnProductPrice", "price", "LocalColumnProductCode", "sku" };

        /// <summary>
        /// Alternating setting keys and values that name the stock_count table and the column each
        /// uploaded value goes to.
        /// </summary>
        internal static readonly string[] Upload = { "RemoteTableName", "stock_count", "RemoteColumnDateTime", "counted_at",
            "RemoteColumnListName", "list_name", "RemoteColumnDeviceID", "device", "RemoteColumnProductQuantity", "qty",
            "RemotColumnProductBarcode", "barcode", "RemoteColumnProductCode", "item_code" };

        /// <summary>
        /// The two Milk lines share a barcode, with 2 and 3, so a summed upload sends 5 for it and
        /// 1 for Bag.
        /// </summary>
        static readonly (string line, decimal qty)[] Lines = { ("Remote Milk;M-1;3850001", 2), ("Remote Milk;M-1;3850001", 3), ("Remote Bag;B-2;3850002", 1) };

        [Fact]
        public void ConnectionScreenTestsTheTypedServerAlertsOnAWrongPasswordAndSavesTheKeys()
        {
            var device = App.Fresh();
            Open(device, "rowConnectionString");
            Pick(device, "serverTypeSpinner", ServerType);
            device.Do("type txtIPadresa " + ServerIp);
            device.Do("type txtBazaIme " + Db.Database);
            device.Do("type txtKorisnikIme " + Db.User);
            // Without a password, saving is refused and no setting is written.
            Assert.Contains("snackbar: Fill in all fields.", device.Do("tap toolbarBtnSave"));
            Assert.Equal("", App.Setting("ServerIp"));

            device.Do("type txtLozinka wrong-" + Db.Password);
            // A wrong password brings up the error dialog, which must be dismissed before going
            // on.
            Await(device, "tap toolbarBtnTestConnection", "dialog: Connection error - ");
            device.Do("dialog positive");
            device.Do("type txtKorisnikIme droid2");
            // The second account's password holds ';' and '=' and still connects.
            device.Do("type txtLozinka pw;x=1");
            Await(device, "tap toolbarBtnTestConnection", "snackbar: Connected successfully");
            device.Do("type txtKorisnikIme " + Db.User);
            device.Do("type txtLozinka " + Db.Password);
            // The keyboard's done key on the password field also runs the connection test.
            Await(device, "key txtLozinka done", "snackbar: Connected successfully");

            Assert.Contains("toast: Data saved", device.Do("tap toolbarBtnSave"));
            // The five values are compared with the five keys in matching order.
            Assert.Equal(new[] { ServerIp, Db.Database, Db.User, Db.Password, ServerType },
                new[] { "ServerIp", "DatabaseName", "DatabaseUser", "DatabasePass", "SqlServerType" }.Select(App.Setting));
        }

        [Fact]
        public void RemoteToLocalTableModeListsTheTablesReadsTheColumnsAndSavesTheMapping()
        {
            var device = Connected();
            Open(device, "rowRemoteToLocal");
            // The configure screen loads before its table button shows, so this waits for it.
            Await(device, "tap btnRunConfigureActivity", "#btnTable");
            // The server gone after the check: Read columns in table mode shows the error.
            Db.Stop();
            try
            {
                device.Do("tap btnTable");
                // Any toast passes; its text depends on the driver's error.
                Assert.Contains("toast: ", device.Do("tap btnParseQuery"));
            }
            finally
            {
                // Restarted in finally so that later tests in the class still find the server
                // running, even if an assertion above failed.
                Db.Start();
                // SqlClient's pool repeats a failed open for a few seconds; start it afresh, as Start does MySQL's.
#pragma warning disable CS0618
                System.Data.SqlClient.SqlConnection.ClearAllPools();
#pragma warning restore CS0618
            }
            device.Do("tap btnSQL");
            device.Do("tap btnTable");
            // "-" is the no-choice entry in front of the remote tables.
            Assert.Equal(new[] { "-", "items", "stock_count" }, Items(device, "SQLSpinerTable"));
            device.Do("tap btnSQL");
            device.Do("tap btnTable");
            // Switching to query mode and back lists the tables again with no duplicates.
            Assert.Equal(new[] { "-", "items", "stock_count" }, Items(device, "SQLSpinerTable"));
            Pick(device, "SQLSpinerTable", "items");
            Assert.Contains("toast: Columns loaded", device.Do("tap btnParseQuery"));
            for (int i = 1; i <= 6; i++)
                Assert.Equal(new[] { "-", "ean", "id", "item_name", "price", "sku", "stock_qty", "unit" }, Items(device, "SQLSpiner" + i));

            // Spinners 1 to 6 follow the Lookup order: name, barcode, unit, quantity, price, code.
            Map(device, "SQLSpiner", "item_name", "ean", "unit", "stock_qty", "price", "sku");
            var screen = device.Do("tap btnSave");
            var labels = new[] { "ProductName", "Barcode", "MUnit", "Quantity", "Price", "Code" };
            for (int i = 0; i < 6; i++)
            {
                // Key at 4+2i, value at 5+2i: for i = 0, LocalColumnProductName and item_name.
                Assert.Equal(Lookup[5 + 2 * i], App.Setting(Lookup[4 + 2 * i]));
                Assert.Contains($"#lbl_RColumn{labels[i]} \"{Lookup[5 + 2 * i]}\"", screen);
            }
            // In table mode the saved query is "SELECT * FROM items".
            Assert.Equal("SELECT * FROM items", App.Setting("SQLQuery"));
        }

        [Fact]
        public void RemoteToLocalQueryModeTakesOnlyASelectAndSavesOnlyWithABarcodeColumn()
        {
            var device = Connected();
            Open(device, "rowRemoteToLocal");
            Await(device, "tap btnRunConfigureActivity", "#btnTable");
            device.Do("type txtQueryText DELETE FROM items");
            // A statement other than SELECT is refused when its columns are read.
            Assert.Contains("toast: The query must start with SELECT.", device.Do("tap btnParseQuery"));

            const string query = "SELECT item_name, ean, price FROM items WHERE price > 0";
            device.Do("type txtQueryText " + query);
            device.Do("tap btnParseQuery");
            // Query mode offers only the query's own three columns.
            Assert.Equal(new[] { "-", "ean", "item_name", "price" }, Items(device, "SQLSpiner6"));
            Pick(device, "SQLSpiner1", "item_name");
            Assert.Contains("snackbar: Select the barcode column.", device.Do("tap btnSave"));
            // The refused save leaves the query setting empty.
            Assert.Equal("", App.Setting("SQLQuery"));

            Pick(device, "SQLSpiner2", "ean");
            Pick(device, "SQLSpiner5", "price");
            var screen = device.Do("tap btnSave");
            Assert.Equal(query, App.Setting("SQLQuery"));
            // A spinner left unpicked is saved as "-".
            Assert.Equal("-", App.Setting("LocalColumnProductMUnit"));
            Assert.Contains("#lbl_RColumnBarcode \"ean\"", screen);
            Assert.Contains("#lbl_RColumnQuantity \"-\"", screen);
        }

        [Fact]
        public void LocalToRemoteListsTheTablesReadsThePickedTablesColumnsAndSavesTheMapping()
        {
            var device = Connected();
            Open(device, "rowLocalToRemote");
            Await(device, "tap btnRunConfigureActivity", "#spinnerTable");
            // The table spinner has no "-" entry, unlike the column spinners.
            Assert.Equal(new[] { "items", "stock_count" }, Items(device, "spinnerTable"));
            Pick(device, "spinnerTable", "stock_count");
            Assert.Equal(new[] { "-", "barcode", "counted_at", "device", "id", "item_code", "list_name", "qty" }, Items(device, "spinnerColumn6"));

            // The spinners in order: date, list name, device, quantity, barcode, product code.
            Map(device, "spinnerColumn", "counted_at", "list_name", "device", "qty", "barcode", "item_code");
            var screen = device.Do("tap btn_configLTR_save");
            var labels = new[] { "R2TableName", "LColumnDate", "LColumnListName", "LColumnDeviceID", "LColumnQuantity", "LColumnBarcode", "LColumnCode" };
            for (int i = 0; i < 7; i++)
            {
                // Key at 2i, value at 1+2i; i = 0 is the table name, and the labels follow the
                // Upload order.
                Assert.Equal(Upload[1 + 2 * i], App.Setting(Upload[2 * i]));
                Assert.Contains($"#lbl_{labels[i]} \"{Upload[1 + 2 * i]}\"", screen);
            }
        }

        [Fact]
        public void WithRemoteDatabaseCheckProductTheAddLineLookUpAndItemSearchReadTheRemoteProduct()
        {
            // Only the settings are kept from this start; App.Start below starts the app again on
            // them.
            Connected(Lookup);
            // A list with no lines, so the add-line screen has a first list to open.
            SeedList();
            var device = App.Start();
            var screen = CheckProduct(device, "3850001", "Remote Milk");
            // The quantity, price and code come from the remote items row, not the local database.
            Assert.Contains("#lblProductQuantityText \"12.50 l\"", screen);
            Assert.Contains("#lblProductPriceText \"1.99\"", screen);
            Assert.Contains("#lblProductCodeText \"M-1\"", screen);
            Assert.DoesNotContain("#offlineLayout", screen);

            screen = AddLine(device, "3850001", "Remote Milk");
            Assert.Contains("#productCode \"M-1\"", screen);
            Assert.Contains("#productQnt \"12.50\"", screen);
            Assert.Contains("#productPrice \"1.99\"", screen);
            Assert.DoesNotContain("#offlineLayout", screen);

            Await(device, "tap btnAdvancedSearch", "#txtItemListViewItem \"Remote Bag\"");
            device.Do("type txtSerial M-1");
            // Searching for the code "M-1" leaves Remote Bag out; the wait holds until it is gone
            // from the list.
            screen = Await(device, "key txtSerial search", s => !s.Contains("Remote Bag"));
            Assert.Contains("#txtItemListViewItem \"Remote Milk\"", screen);
            Assert.DoesNotContain("#offlineInfo", screen);

            // A table alias in the query qualifies the look-ups' and the search's columns.
            App.Set("SQLQuery", "SELECT * FROM items i WHERE i.price > 0");
            // Back returns to the add-line screen, whose barcode input is used next.
            device.Do("back");
            device.Do("type barcodeInput 3850001");
            Assert.DoesNotContain("#offlineLayout", Await(device, "key barcodeInput search", "#productCode \"M-1\""));
            screen = Await(device, "tap btnAdvancedSearch", "#txtItemListViewItem \"Remote Milk\"");
            Assert.DoesNotContain("Remote Bag", screen);
            Assert.DoesNotContain("#offlineInfo", screen);
            // A new start of the app reads the alias query too.
            Assert.DoesNotContain("#offlineLayout", CheckProduct(App.Start(), "3850001", "Remote Milk"));
        }

        [Fact]
        public void WithTheServerStoppedTheLookUpsShowTheOfflineBannerAndTheLocalProduct()
        {
            Connected(Lookup);
            SeedList();
            using (var db = App.Db())
                db.Insert(new Product { ProductName = "Local Milk", ProductBarcode = "3850001", ProductCode = "L-1", ProductMeasurementUnit = "l", ProductQuantity = 3, ProductPrice = 2.5m });
            var device = App.Start();
            // The server stops after the app has started, so the look-ups fail while they run.
            Db.Stop();
            try
            {
                Assert.Contains("#offlineLayout", CheckProduct(device, "3850001", "Local Milk"));
                var screen = AddLine(device, "3850001", "Local Milk");
                Assert.Contains("#offlineLayout", screen);
                Assert.Contains("#productPrice \"2.50\"", screen);
                screen = Await(device, "tap btnAdvancedSearch", "#txtItemListViewItem \"Local Milk\"");
                Assert.Contains("#offlineInfo", screen);
            }
            finally
            {
                Db.Start();
            }
        }

        [Fact]
        public void TheBarcodeFilterIsJoinedToTheQuerysWhereWithAndAndAnUnmappedColumnStaysEmpty()
        {
            var device = Connected(Lookup);
            // App.Set takes several pairs at once; the price column is set to "-", so it is left
            // unmapped.
            App.Set("SQLQuery", "SELECT * FROM items WHERE price > 0", "LocalColumnProductPrice", "-");
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_product_search");
            device.Do("type txtBarcodeInput 3850002");
            var screen = Await(device, "key txtBarcodeInput search", "snackbar: Product not found");
            // The not-found result is not treated as a lost connection, so the offline banner
            // stays hidden.
            Assert.DoesNotContain("#offlineLayout", screen);

            // The check screen is already open, so the drawer step is skipped.
            screen = CheckProduct(device, "3850001", "Remote Milk", false);
            // The unmapped price leaves the label with no quoted text.
            Assert.DoesNotContain("#lblProductPriceText \"", screen);

            App.Set("SQLQuery", "SELECT * FROM items");
            // Without the WHERE clause, Bag's barcode is found.
            CheckProduct(device, "3850002", "Remote Bag", false);
        }

        [Fact]
        public void SendingAListInsertsARowPerProductWithSummedQuantitiesAndDeletesTheList()
        {
            Connected(Upload);
            // With DeleteProductList set to "1", the list is deleted once it is sent.
            App.Set("DeviceId", "DEV7", "DeleteProductList", "1");
            SeedList(Lines);
            var device = SyncScreen();
            // One second is taken off because the stored time may lose its fraction of a second.
            var before = DateTime.Now.AddSeconds(-1);
            Await(device, "tap saveToRemoteServer", "snackbar: Sent 2 products to the remote database.");

            var rows = Db.Rows("SELECT device, qty, barcode, list_name, item_code, counted_at FROM stock_count ORDER BY barcode");
            // Take(5) drops the time column; the two Milk lines arrive as a single row with 2 + 3
            // = 5.
            Assert.Equal(new object[] { "DEV7", 5m, "3850001", "Shelf A", "M-1" }, rows[0].Take(5));
            Assert.Equal(new object[] { "DEV7", 1m, "3850002", "Shelf A", "B-2" }, rows[1].Take(5));
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.InRange((DateTime)r[5], before, DateTime.Now));
            using (var db = App.Db())
                Assert.Equal(0, db.Table<List>().Count() + db.Table<ListDetails>().Count());
            Assert.Equal("MainActivity", device.Top.GetType().Name);
        }

        [Fact]
        public void UnconfiguredSendingIsRefusedAndWithoutSummingEachLineGoesWithUnmappedColumnsLeftOut()
        {
            Connected();
            App.Set("DeviceId", "DEV7", "DoNotSumQuantityExport", "1");
            SeedList(Lines);
            var device = SyncScreen();
            // Without a table mapping, sending stops at a warning dialog.
            Assert.Contains("dialog: Warning - The remote table and its columns are not configured.", device.Do("tap saveToRemoteServer"));
            device.Do("dialog positive");

            App.Set(Upload);
            // "-" leaves the device and date columns out, so the server fills them with NULL.
            App.Set("RemoteColumnDeviceID", "-", "RemoteColumnDateTime", "-");
            Await(device, "tap saveToRemoteServer", "snackbar: Sent 3 products");
            var rows = Db.Rows("SELECT device, counted_at, qty, barcode FROM stock_count ORDER BY id");
            Assert.Equal(new[] { 2m, 3m, 1m }, rows.Select(r => (decimal)r[2]));
            // The null-coalescing check passes only when both columns are NULL.
            Assert.All(rows, r => Assert.Null(r[0] ?? r[1]));
            using (var db = App.Db())
                Assert.Equal(3, db.Table<ListDetails>().Count());
            Assert.Equal("LocalToRemoteDataSyncActivity", device.Top.GetType().Name);

            // Optional columns left unset are left out as well.
            App.Set("RemoteColumnListName", "", "RemoteColumnProductCode", "");
            Await(device, "tap saveToRemoteServer", "snackbar: Sent 3 products");
            // The second send adds three more rows, six in all.
            Assert.Equal(6, Db.Rows("SELECT qty FROM stock_count").Count);
        }

        // ---- helpers ----

        /// <summary>A started device whose settings hold the connection to this server, and the given settings.</summary>
        protected Handset Connected(params string[] settings)
        {
            var device = App.Fresh();
            App.Set("ServerIp", ServerIp, "DatabaseName", Db.Database, "DatabaseUser", Db.User, "DatabasePass", Db.Password, "SqlServerType", ServerType);
            // Given after the connection keys, so a test's own settings can override them.
            App.Set(settings);
            return device;
        }

        /// <summary>The list "Shelf A" with lines "name;code;barcode" and quantities, unit l, price 1.99.</summary>
        internal static void SeedList(params (string line, decimal qty)[] lines)
        {
            using (var db = App.Db())
            {
                var list = new List { ListTitle = "Shelf A", ListDate = DateTime.Now, ListProductsCount = lines.Length };
                // The list is inserted first so its ListId can be set on every line.
                db.Insert(list);
                foreach (var (line, qty) in lines)
                {
                    // Fields in order: name, code, barcode.
                    var f = line.Split(';');
                    db.Insert(new ListDetails { ListId = list.ListId, ListDetailsProductName = f[0], ListDetailsProductCode = f[1], ListDetailsProductBarcode = f[2],
                        ListDetailsProductMeasurementUnit = "l", ListDetailsProductQuantity = qty, ListDetailsProductPrice = 1.99m, ListDetailsProductNote = "" });
                }
            }
        }

        /// <summary>A device started on HOME, on the sync screen of the first list (list, More, Send list).</summary>
        internal static Handset SyncScreen()
        {
            var device = App.Start();
            // Opens the first list, then More, then Send list.
            device.Do("item listView1 0");
            device.Do("tap inventuraToolbarBtn2");
            device.Do("menu ListDetailsUploadIcon");
            return device;
        }

        static void Open(Handset device, string row)
        {
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_settings");
            device.Do("tap " + row);
        }

        /// <summary>
        /// viaDrawer false stays on the check screen that is already open.
        /// </summary>
        static string CheckProduct(Handset device, string barcode, string name, bool viaDrawer = true)
        {
            if (viaDrawer)
            {
                device.Do("tap toolbar_Btn2");
                device.Do("menu menu_product_search");
            }
            device.Do("type txtBarcodeInput " + barcode);
            // Waits for the product name label, because the look-up answers from a worker thread.
            return Await(device, "key txtBarcodeInput search", $"#lblProductText \"{name}\"");
        }

        /// <summary>From the check-product screen to the first list's add-line screen, looking the barcode up.</summary>
        static string AddLine(Handset device, string barcode, string name)
        {
            // The drawer leads to the tasks screen; the fab there opens the add-line form of the
            // first list.
            device.Do("tap btnDrawerMenu");
            device.Do("menu menu_tasks");
            device.Do("item listView1 0");
            device.Do("tap fab");
            device.Do("type barcodeInput " + barcode);
            return Await(device, "key barcodeInput search", $"#productName \"{name}\"");
        }

        internal static List<string> Items(Handset device, string spinner)
        {
            var adapter = device.Find<Spinner>(spinner).Adapter;
            // Each adapter entry as its string, in adapter order, so tests can compare spinner
            // contents.
            return Enumerable.Range(0, adapter.Count).Select(i => adapter.GetItem(i).ToString()).ToList();
        }

        internal static void Pick(Handset device, string spinner, string item)
        {
            int index = Items(device, spinner).IndexOf(item);
            Assert.True(index >= 0, item + " is not in " + spinner);
            // Selects by index, so an item missing from the spinner fails above with its name
            // rather than picking a wrong entry.
            device.Do($"select {spinner} {index}");
        }

        static void Map(Handset device, string spinnerPrefix, params string[] columns)
        {
            // Spinner ids are numbered from 1, so columns[0] goes to prefix + "1".
            for (int i = 0; i < columns.Length; i++) Pick(device, spinnerPrefix + (i + 1), columns[i]);
        }

        /// <summary>Runs the command, then looks at the screen until it passes the check: the app's
        /// worker threads may answer after the device has gone idle.</summary>
        internal static string Await(Handset device, string command, Func<string, bool> ok) => device.DoUntil(command, ok, 20);

        /// <summary>
        /// Passes when the screen contains the text anywhere.
        /// </summary>
        internal static string Await(Handset device, string command, string text) => Await(device, command, s => s.Contains(text));
    }

    /// <summary>
    /// Runs every RemoteTests test against one MariaDB server started for this class.
    /// </summary>
    public class MySqlRemoteTests : RemoteTests, IClassFixture<MariaDb>
    {
        public MySqlRemoteTests(MariaDb db) : base(db) { }
    }

    public class SendByMailTests
    {
        [Fact]
        public void SendMailWritesCsvAndXlsxWithTheListsLinesAndShowsTheSendIntentWithBothFiles()
        {
            App.Fresh();
            App.Set("Email", "stock@example.com");
            // The same three lines as Lines: two Milk lines and one Bag line.
            RemoteTests.SeedList(("Remote Milk;M-1;3850001", 2), ("Remote Milk;M-1;3850001", 3), ("Remote Bag;B-2;3850002", 1));
            var device = RemoteTests.SyncScreen();
            device.Do("check CBExcel on");
            device.Do("check CBcsv on");
            var screen = RemoteTests.Await(device, "tap sendMailBtn", "intent: ");
            // Both files carry the list name and the counter (1), and they are named in the
            // subject.
            Assert.Contains("android.intent.action.SEND_MULTIPLE type=text/csv EMAIL=[stock@example.com] SUBJECT=Shelf A(1).csv Shelf A(1).xlsx ", screen);
            Assert.Contains("STREAM=[content://hr.zalterex.brzainventura.fileprovider/export/Shelf%20A%281%29.csv, "
                + "content://hr.zalterex.brzainventura.fileprovider/export/Shelf%20A%281%29.xlsx]", screen);
            var lines = new[] { "Remote Milk;M-1;3850001;l;5;1.99;", "Remote Bag;B-2;3850002;l;1;1.99;" };
            // The Milk lines are summed to 5; the note is empty, which leaves a trailing ';'.
            Assert.Equal(new[] { "Name;Code;Barcode;Unit;Quantity;Price;Note" }.Concat(lines), File.ReadAllLines(Export("Shelf A(1).csv")));
            Assert.Equal(new[] { "Name;Code;Barcode;Unit;Quantity;Price;Note" }.Concat(lines), Sheet(Export("Shelf A(1).xlsx")));

            // With headers removed, the next export is numbered (2) and has only the lines.
            device.Do("check RemoveHeadersFromCSVandExcel on");
            Assert.Contains("SUBJECT=Shelf A(2).csv Shelf A(2).xlsx ", RemoteTests.Await(device, "tap sendMailBtn", "intent: "));
            Assert.Equal(lines, File.ReadAllLines(Export("Shelf A(2).csv")));
            Assert.Equal(lines, Sheet(Export("Shelf A(2).xlsx")));

            // A list name that can't name a file: the error is shown, and the app goes on.
            using (var db = App.Db()) db.Execute("UPDATE List SET ListTitle = 'Aisle 3/4'");
            // A new start of the app, so the sync screen reads the renamed list.
            device = RemoteTests.SyncScreen();
            device.Do("check CBcsv on");
            RemoteTests.Await(device, "tap sendMailBtn", "dialog: Error - ");
        }

        /// <summary>
        /// Export files are written under the simulated device's home folder.
        /// </summary>
        static string Export(string file) => Path.Combine(App.Home, "Android/data/hr.zalterex.brzainventura/files/Export", file);

        /// <summary>The first sheet's rows, cells joined by ';'.</summary>
        static IEnumerable<string> Sheet(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                // LastRowNum is zero-based, hence the +1; seven cells are read per row, and a
                // missing cell counts as empty.
                return Enumerable.Range(0, sheet.LastRowNum + 1)
                    .Select(r => string.Join(";", Enumerable.Range(0, 7).Select(c => sheet.GetRow(r).GetCell(c)?.ToString() ?? ""))).ToList();
            }
        }
    }
}
