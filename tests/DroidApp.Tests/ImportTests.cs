/*
 * Drives the product data screen through Handset commands and checks the Product table afterwards.
 * Each test starts from Open, which wipes HOME, seeds one product named Old and navigates to the
 * screen, so a replacing import shows by Old vanishing and a refused one by Old remaining. Import
 * files are written into HOME by Write or Workbook and chosen through Pick, which, like Import,
 * keeps appending screens while the loading dialog is up, so a snackbar shown during the wait is
 * still in the returned text. Products reads the table back in insertion order for comparison.
 */
using System.IO;
using System.Linq;
using Device;
using DroidApp.DataModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DroidApp.Tests
{
    /// <summary>The product data screen: importing products from a file, and the new product form.</summary>
    public class ImportTests
    {
        /// <summary>
        /// Column order of the semicolon-separated import files; every CSV row written in these
        /// tests follows it.
        /// </summary>
        const string Header = "name;code;barcode;unit;quantity;price";

        /// <summary>A fresh device on the product data screen, with one product already in the catalogue.</summary>
        static Handset Open()
        {
            var device = App.Fresh();
            // The seeded product is the marker: a successful import must remove it, and a failed
            // one must leave it as the only row.
            using (var db = App.Db()) db.Insert(new Product { ProductName = "Old", ProductBarcode = "111", ProductCode = "O1" });
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_list_scanned");
            return device;
        }

        /// <summary>Picks the file and returns every screen until the loading dialog has closed.</summary>
        static string Pick(Handset device, string path)
        {
            device.Do("tap btnSelectFile");
            return Import(device, "pick " + path);
        }

        /// <summary>Runs the command that starts an import and returns every screen until the loading dialog has closed.</summary>
        static string Import(Handset device, string command)
        {
            var screen = device.Do(command);
            // The loop stops as soon as a screen no longer shows the loading dialog; after 100
            // rounds it returns what it has and the asserts decide.
            for (int i = 0; i < 100 && screen.Contains("dialog: Loading"); i++) screen += device.Do("wait 100");
            return screen;
        }

        static string Write(string name, params string[] lines)
        {
            // Files go under HOME, so App.Wipe removes them with everything else before the next
            // test.
            var path = Path.Combine(App.Home, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        static Product[] Products()
        {
            // Ordering by ProductId gives insertion order, so the expected names follow the row
            // order of the imported file.
            using (var db = App.Db()) return db.Table<Product>().OrderBy(p => p.ProductId).ToArray();
        }

        [Fact]
        public void ScreenShowsTwoTabsAndTheInstructionsPage()
        {
            var device = Open();
            var screen = device.Do("screen");
            Assert.Contains("TabLayout #tabLayout \"Import products\" (selected) | \"New product\"", screen);
            Assert.Contains("#btnSelectFile", screen);

            // Page 1 shows the new-product form and hides the picker; paging back to 0 restores
            // the first tab before the instructions button is tapped.
            screen = device.Do("page viewPager 1");
            Assert.Contains("\"Import products\" | \"New product\" (selected)", screen);
            Assert.Contains("#productBarcode_new", screen);
            Assert.DoesNotContain("#btnSelectFile", screen);
            device.Do("page viewPager 0");

            screen = device.Do("tap btnShowInstruction");
            Assert.Equal("DataImportInstructionsActivity", device.Top.GetType().Name);
            Assert.Contains("#xlsWorkBook", screen);
            screen = device.Do("tap btn_dataImportInstructionsBack");
            Assert.Equal("MainActivity", device.Top.GetType().Name);
            Assert.Contains("#btnSelectFile", screen);
        }

        [Fact]
        public void CsvReplacesTheProductsAndTellsHowMany()
        {
            var device = Open();
            // The extension is in capitals, which the import still accepts; the second row has a
            // fractional quantity.
            var path = Write("products.CSV", Header, "Milk;M1;3850001;l;10;1.25", "Bread;B2;3850002;pcs;5.5;0.99");
            var screen = Pick(device, path);
            Assert.Contains("snackbar: Imported 2 products.", screen);
            screen = device.Do("screen");
            Assert.DoesNotContain("dialog:", screen);
            Assert.DoesNotContain("#contentLoadedFile", screen);
            var products = Products();
            Assert.Equal(new[] { "Milk", "Bread" }, products.Select(p => p.ProductName));
            // Tuple comparison checks every column of the first row at once; the text 10 and 1.25
            // are expected back as decimals.
            Assert.Equal(("M1", "3850001", "l", 10m, 1.25m), (products[0].ProductCode, products[0].ProductBarcode,
                products[0].ProductMeasurementUnit, products[0].ProductQuantity, products[0].ProductPrice));
            Assert.Equal(5.5m, products[1].ProductQuantity);
        }

        /// <summary>Writes a workbook whose first sheet holds Milk and Bread and whose second sheet is not imported.</summary>
        static string Workbook(string name)
        {
            IWorkbook book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Products");
            // Quantities and Milk's price are doubles, giving numeric cells, while Bread's price
            // is the string 0.99; both kinds of cell are expected to come back as decimals.
            object[][] rows =
            {
                new object[] { "name", "code", "barcode", "unit", "quantity", "price" },
                new object[] { "Milk", "M1", "3850001", "l", 10d, 1.25 },
                new object[] { "Bread", "B2", "3850002", "pcs", 5.5, "0.99" },
            };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                {
                    var cell = (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c);
                    // Doubles become numeric cells and everything else is cast to string, so every
                    // entry of rows must be one or the other.
                    if (rows[r][c] is double d) cell.SetCellValue(d); else cell.SetCellValue((string)rows[r][c]);
                }
            // A second sheet with text far down confirms that only the first sheet is read.
            book.CreateSheet("Other").CreateRow(5).CreateCell(0).SetCellValue("Not imported");
            var path = Path.Combine(App.Home, name);
            using (var file = File.Create(path)) book.Write(file);
            return path;
        }

        [Fact]
        public void SpreadsheetFirstSheetReplacesTheProducts()
        {
            var device = Open();
            var screen = Pick(device, Workbook("products.xlsx"));
            Assert.Contains("snackbar: Imported 2 products.", screen);
            var products = Products();
            Assert.Equal(new[] { "Milk", "Bread" }, products.Select(p => p.ProductName));
            Assert.Equal(("M1", "3850001", "l", 10m, 1.25m), (products[0].ProductCode, products[0].ProductBarcode,
                products[0].ProductMeasurementUnit, products[0].ProductQuantity, products[0].ProductPrice));
            Assert.Equal((5.5m, 0.99m), (products[1].ProductQuantity, products[1].ProductPrice));
        }

        [Fact]
        public void OtherExtensionOrUnreadableFileShowsTheErrorAndImportsNothing()
        {
            var device = Open();
            var screen = Pick(device, Write("products.txt", Header, "Milk;M1;3850001;l;10;1.25"));
            Assert.Contains("snackbar: The file could not be imported.", screen);
            Assert.Equal("Old", Products().Single().ProductName);

            // A file that is not a workbook fails in the import itself: the error, the dialog closed, the screen
            // takes touches again.
            screen = Pick(device, Write("products.xlsx", Header, "Milk;M1;3850001;l;10;1.25"));
            Assert.Contains("snackbar: The file could not be imported.", screen);
            // A fresh screen is taken because the text Pick returned still holds the loading
            // dialog from its earlier polls.
            Assert.DoesNotContain("dialog:", device.Do("screen"));
            Assert.Equal("Old", Products().Single().ProductName);

            // The failed file stays chosen: Import reads it again, and once imported the panel closes.
            Assert.Contains("#lblFileName \"products.xlsx\"", screen);
            // Overwrites the same path with a valid workbook before the start button is tapped.
            Workbook("products.xlsx");
            screen = Import(device, "tap btnImportDataStart");
            Assert.Contains("snackbar: Imported 2 products.", screen);
            Assert.DoesNotContain("#contentLoadedFile", device.Do("screen"));

            // Deselect closes the panel of a failed file. A file failing on a short line or holding only its header
            // leaves the products as they were.
            Assert.Contains("#btnDeselectImportData", Pick(device, Write("short.csv", Header, "Tea;T1;4000003;kom;1;2", "Tea;T1")));
            Assert.DoesNotContain("#contentLoadedFile", device.Do("tap btnDeselectImportData"));
            // A header-only file has no product rows and is reported as a failure.
            Assert.Contains("snackbar: The file could not be imported.", Pick(device, Write("header.csv", Header)));
            // Milk and Bread come from the successful import above and are untouched by the two
            // failures.
            Assert.Equal(new[] { "Milk", "Bread" }, Products().Select(p => p.ProductName));
        }

        static void Fill(Handset device, params string[] values)
        {
            // Field ids in the same order as the values; values must have at least six entries or
            // the indexing throws.
            var ids = new[] { "productBarcode_new", "productName_new", "productCode_new", "productMeasurementUnit_new", "productQuantity_new", "productPrice_new" };
            for (int i = 0; i < ids.Length; i++) device.Do("type " + ids[i] + " " + values[i]);
        }

        [Fact]
        public void NewProductIsSavedAndShownInTheCatalogue()
        {
            var device = Open();
            device.Do("page viewPager 1");
            // Quantity uses a comma and price a period; both are expected to parse, to 2.5 and
            // 3.1.
            Fill(device, "3850009", "Cheese", "C9", "kg", "2,5", "3.10");
            var screen = device.Do("tap btnFormNewProductSave");
            Assert.Contains("toast: Product saved", screen);
            // The name field showing its hint means the form was cleared after the save.
            Assert.Contains("#productName_new hint \"Product name\"", screen);
            var saved = Products().Last();
            Assert.Equal(("3850009", "Cheese", "C9", "kg", 2.5m, 3.1m), (saved.ProductBarcode, saved.ProductName,
                saved.ProductCode, saved.ProductMeasurementUnit, saved.ProductQuantity, saved.ProductPrice));

            // Done on the price field saves as well.
            Fill(device, "3850010", "Ham", "H1", "kg", "1", "7");
            Assert.Contains("toast: Product saved", device.Do("key productPrice_new done"));

            device.Do("back");
            device.Do("tap toolbar_Btn2");
            screen = device.Do("menu menu_items_saved");
            Assert.Contains("\"Cheese\"", screen);
            Assert.Contains("\"Ham\"", screen);
        }

        [Fact]
        public void NewProductWithAnEmptyFieldIsRefused()
        {
            var device = Open();
            device.Do("page viewPager 1");
            Fill(device, "3850009", "Cheese", "C9", "kg", "2", "");
            Assert.Contains("toast: Fill in all fields.", device.Do("tap btnFormNewProductSave"));
            // The number fields take no letters, so the form asks for them.
            Fill(device, "3851", "Flour", "F1", "kg", "a lot", "cheap");
            Assert.Contains("toast: Fill in all fields.", device.Do("tap btnFormNewProductSave"));
            // Nor a number with a thousands separator.
            Fill(device, "3851", "Flour", "F1", "kg", "1,234.50", "2");
            Assert.Contains("toast: Fill in all fields.", device.Do("tap btnFormNewProductSave"));
            // None of the three refused forms added a row, so Old is still the only product.
            Assert.Equal("Old", Products().Single().ProductName);
        }
    }
}
