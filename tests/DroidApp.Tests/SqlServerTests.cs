using System;
using System.Linq;
using Xunit;

namespace DroidApp.Tests
{
    /// <summary>The remote jobs with SqlServerType MSSQL: System.Data.SqlClient talks TDS to the stand-in in front of MariaDB.</summary>
    public class SqlServerTests
    {
        static Device.Handset Settings()
        {
            Remote.Reset();
            var device = App.Fresh();
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_settings");
            return device;
        }

        [Fact]
        public void ConnectionTestConnectsAndAWrongPasswordShowsSqlServersLoginError()
        {
            var device = Settings();
            device.Do("tap rowConnectionString");
            device.Pick("serverTypeSpinner", "MSSQL");
            device.Do("type txtIPadresa 127.0.0.1," + Remote.TdsPort);
            device.Do("type txtBazaIme " + Remote.Database);
            device.Do("type txtKorisnikIme " + Remote.User);
            device.Do("type txtLozinka " + Remote.Password);
            Assert.Contains("snackbar: Connected successfully", device.Until("tap toolbarBtnTestConnection", "snackbar:"));

            device.Do("type txtLozinka wrong");
            Assert.Contains($"dialog: Connection error - Login failed for user '{Remote.User}'.", device.Until("tap toolbarBtnTestConnection", "dialog: Connection"));
            device.Do("dialog positive");

            device.Do("type txtLozinka " + Remote.Password);
            device.Do("tap toolbarBtnSave");
            Assert.Equal("127.0.0.1," + Remote.TdsPort, App.Setting("ServerIp"));
            Assert.Equal(Remote.Password, App.Setting("DatabasePass"));
            Assert.Equal("MSSQL", App.Setting("SqlServerType"));
        }

        [Fact]
        public void MappingScreensShowTheLoginAndDatabaseErrorsBySqlServersNumbers()
        {
            var device = Settings();
            Remote.SqlServerSettings(password: "wrong");
            device.Do("tap rowRemoteToLocal");
            Assert.Contains("#txtError \"Login failed: check the user name and password.\"", device.Until("tap btnRunConfigureActivity", "#txtError \""));

            device.Do("back");
            device.Do("back");
            Remote.SqlServerSettings(database: "nosuch");
            device.Do("tap rowLocalToRemote");
            Assert.Contains("#txtError \"Cannot open the database: check its name.\"", device.Until("tap btnRunConfigureActivity", "#txtError \""));
        }

        [Fact]
        public void RemoteToLocalListsTablesReadsColumnsOfATableOrAQueryAndSaves()
        {
            var device = Settings();
            Remote.SqlServerSettings();
            device.Do("tap rowRemoteToLocal");
            device.Until("tap btnRunConfigureActivity", "#btnTable");
            device.Do("tap btnTable");
            device.Pick("SQLSpinerTable", "products");
            device.Do("tap btnParseQuery");
            foreach (var (spinner, column) in new[] { ("SQLSpiner1", "Name"), ("SQLSpiner2", "Barcode"), ("SQLSpiner3", "Unit"),
                                                      ("SQLSpiner4", "Stock"), ("SQLSpiner5", "Price"), ("SQLSpiner6", "-") })
                device.Pick(spinner, column);
            var screen = device.Do("tap btnSave");
            Assert.Equal("SELECT * FROM products", App.Setting("SQLQuery"));
            Assert.Equal("Barcode", App.Setting("LocalColumnProductBarcode"));
            Assert.Equal("-", App.Setting("LocalColumnProductCode"));
            Assert.Contains("#lbl_RColumnQuantity \"Stock\"", screen);

            device.Do("tap btnRunConfigureActivity");
            device.Do("tap btnSQL");
            device.Do("type txtQueryText SELECT [Code], p.[Name] FROM [products] p WHERE p.Price > 0");
            device.Do("tap btnParseQuery");
            var columns = device.Find<Android.Widget.Spinner>("SQLSpiner1").Adapter;
            Assert.Equal(new[] { "-", "Code", "Name" }, Enumerable.Range(0, columns.Count).Select(i => columns.GetItem(i).ToString()).OrderBy(c => c, StringComparer.Ordinal));
        }

        [Fact]
        public void CheckProductAndItemSearchReadAProductThatOnlySqlServerHas()
        {
            var device = Settings();
            Remote.SqlServerSettings();
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_product_search");
            device.Do("type txtBarcodeInput 3850000000017");
            var screen = device.Until("key txtBarcodeInput enter", "#lblProductText \"");
            Assert.Contains("#lblProductText \"Remote tea\"", screen);
            Assert.Contains("#lblProductCodeText \"T-1\"", screen);
            Assert.Contains("#lblProductQuantityText \"12.50 kom\"", screen);
            Assert.Contains("#lblProductPriceText \"3.99\"", screen);

            device.Do("tap btnAdvancedSearch");
            device.Do("type txtSerial tea");
            screen = device.Until("key txtSerial search", "#txtItemListViewItem");
            Assert.Contains("#txtItemListViewItem \"Remote tea\"", screen);
            Assert.Contains("#txtItemListViewBarcode \"3850000000017\"", screen);
        }

        [Fact]
        public void WithTheServerStoppedCheckProductShowsTheOfflineBannerAndTheLocalProduct()
        {
            var device = Settings();
            Remote.SqlServerSettings();
            using (var db = App.Db())
                db.Insert(new DataModel.Product { ProductBarcode = "3850000000017", ProductName = "Local tea", ProductMeasurementUnit = "kom", ProductCode = "L-1" });
            Remote.StopTds();
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_product_search");
            device.Do("type txtBarcodeInput 3850000000017");
            var screen = device.Until("key txtBarcodeInput enter", "#lblProductText \"");
            Assert.Contains("Offline: local product data", screen);
            Assert.Contains("#lblProductText \"Local tea\"", screen);
        }

        [Fact]
        public void LocalToRemoteMapsTheStockTableAndSendingAListInsertsARowPerProduct()
        {
            var device = Settings();
            Remote.SqlServerSettings();
            Remote.Settings(("DeviceId", "PHONE-7"));
            device.Do("tap rowLocalToRemote");
            device.Until("tap btnRunConfigureActivity", "#spinnerTable");
            device.Pick("spinnerTable", "stock");
            foreach (var (spinner, column) in new[] { ("spinnerColumn1", "CountedAt"), ("spinnerColumn2", "ListName"), ("spinnerColumn3", "DeviceId"),
                                                      ("spinnerColumn4", "Quantity"), ("spinnerColumn5", "Barcode"), ("spinnerColumn6", "Code") })
                device.Pick(spinner, column);
            Assert.Contains("#lbl_LColumnDeviceID \"DeviceId\"", device.Do("tap btn_configLTR_save"));
            Assert.Equal("Quantity", App.Setting("RemoteColumnProductQuantity"));

            using (var db = App.Db())
            {
                db.Insert(new DataModel.List { ListTitle = "Shelf A", ListDate = DateTime.Now, ListProductsCount = 3 });
                foreach (var (barcode, quantity) in new[] { ("385", 2.5m), ("385", 1m), ("777", 3m) })
                    db.Insert(new DataModel.ListDetails { ListId = 1, ListDetailsProductBarcode = barcode, ListDetailsProductName = "P" + barcode,
                        ListDetailsProductQuantity = quantity, ListDetailsProductCode = "C" + barcode, ListDetailsProductNote = "" });
            }
            device = App.Start();
            device.Do("longitem listView1 0");
            device.Do("tap Fragment1BtnSend");
            Assert.Contains("snackbar: Sent 2 products to the remote database.", device.Until("tap saveToRemoteServer", "snackbar:"));
            var rows = Remote.Rows("SELECT DeviceId, CountedAt, Quantity, Barcode, ListName, Code FROM stock ORDER BY Barcode");
            Assert.Equal(2, rows.Count);
            Assert.Equal(new object[] { "PHONE-7", 3.5m, "385", "Shelf A", "C385" }, rows[0].Where((v, i) => i != 1));
            Assert.Equal(3m, rows[1][2]);
            Assert.True((DateTime.Now - (DateTime)rows[0][1]).Duration() < TimeSpan.FromMinutes(1));
        }
    }
}
