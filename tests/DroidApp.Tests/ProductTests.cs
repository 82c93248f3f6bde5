/*
 * Drives a simulated handset through the product catalogue, the check-product screen and the item
 * search, and compares the screen text it returns with the Product table of the local database.
 * Each test starts from With, which gives a started app with exactly the given products, then
 * sends commands through Do, or through DoUntil where a list fills after the screen appears. Rows
 * counts list rows by their id marker in that screen text, and Stored reads the table back in id
 * order. BarcodeTrimLength is changed mid-test through App.Set to steer how scanned or typed codes
 * are cut.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Device;
using DroidApp.DataModel;
using Xunit;

namespace DroidApp.Tests
{
    /// <summary>The catalogue (local database): list, search, add, edit, delete; checking a product by barcode; the item search.</summary>
    public class ProductTests
    {
        /// <summary>
        /// Unit "kom", quantity 3 and price 0.5 are defaults, so a fixture names only what a test
        /// checks; Bread takes them all and shows as "3 kom" and "0.50".
        /// </summary>
        static Product P(string barcode, string name, string code, string unit = "kom", decimal quantity = 3, decimal price = 0.5m) =>
            new Product { ProductBarcode = barcode, ProductName = name, ProductCode = code, ProductMeasurementUnit = unit, ProductQuantity = quantity, ProductPrice = price };

        /// <summary>
        /// Milk and Bread share the 385000 prefix and Tea does not, so a search for "385" finds
        /// exactly two of them.
        /// </summary>
        static readonly Product Milk = P("3850001", "Milk", "M1", "l", 2.5m, 1.99m), Bread = P("3850002", "Bread", "B2"), Tea = P("4000003", "Tea", "T3");

        /// <summary>A started device on a fresh HOME whose catalogue holds these products.</summary>
        static Handset With(params Product[] products)
        {
            var device = App.Fresh();
            // Each product is copied through P before insertion, so the shared static fixtures
            // themselves are never handed to the database.
            using (var db = App.Db()) db.InsertAll(products.Select(p => P(p.ProductBarcode, p.ProductName, p.ProductCode, p.ProductMeasurementUnit, p.ProductQuantity, p.ProductPrice)));
            return device;
        }

        /// <summary>
        /// Counts "#" plus the id followed by a word boundary, so an id that merely starts with the
        /// same letters is not counted; the default id appears once per catalogue row.
        /// </summary>
        static int Rows(string screen, string id = "sif_item") => Regex.Matches(screen, "#" + id + "\\b").Count;

        static string OpenCatalogue(Handset device, int rows)
        {
            device.Do("tap toolbar_Btn2");
            // The catalogue fills after its screen appears, so this waits until exactly the
            // expected number of rows is shown.
            return device.DoUntil("menu menu_items_saved", s => Rows(s) == rows);
        }

        static string OpenCheck(Handset device)
        {
            device.Do("tap toolbar_Btn2");
            return device.Do("menu menu_product_search");
        }

        static Product[] Stored()
        {
            // Ordered by ProductId, index 0 is the product inserted first; the edit and delete
            // tests rely on this.
            using (var db = App.Db()) return db.Table<Product>().OrderBy(p => p.ProductId).ToArray();
        }

        [Fact]
        public void AddedProductLandsInTheTableAndTheList()
        {
            var device = With();
            OpenCatalogue(device, 0);
            device.Do("tap fabAddNewItem");
            // A scan loses the trim length's characters at its end: all of a shorter code; a non-numeric setting trims none.
            App.Set("BarcodeTrimLength", "3");
            device.Do("tap btnBarcode");
            Assert.Contains("#txtBarcode hint", device.Do("scan 12"));
            App.Set("BarcodeTrimLength", "x");
            device.Do("tap btnBarcode");
            // "x" does not parse as a number, so the full seven digits stay.
            Assert.Contains("#txtBarcode \"3850001\"", device.Do("scan 3850001"));
            // Quantity and price are typed as text; the stored decimals 2.5 and 1.99 show that
            // they were parsed.
            foreach (var (field, text) in new[] { ("txtBarcode", "3850001"), ("txtProizvod", "Milk"), ("txtProizvodCode", "M1"), ("txtJedinicaMjere", "l"), ("txtKolicina", "2.5"), ("txtCijena", "1.99") })
                device.Do("type " + field + " " + text);
            var screen = device.Do("tap btnSave");
            Assert.Contains("snackbar: Product added", screen);
            // After saving, the form is emptied for the next product, so the name field is back on
            // its hint.
            Assert.Contains("#txtProizvod hint", screen);

            var p = Stored().Single();
            Assert.Equal(("3850001", "Milk", "M1", "l", 2.5m, 1.99m), (p.ProductBarcode, p.ProductName, p.ProductCode, p.ProductMeasurementUnit, p.ProductQuantity, p.ProductPrice));
            // Back reloads the catalogue, so this waits until the new product's single row is
            // shown.
            screen = device.DoUntil("tap btnBack", s => Rows(s) == 1);
            Assert.Contains("#sif_item \"Milk\"", screen);
            Assert.Contains("#danabarkod \"3850001\"", screen);
            // The catalogue shows quantities with two decimals: 2.5 is shown as "2.50".
            Assert.Contains("#stanje \"2.50\"", screen);
            Assert.Contains("#danacena \"1.99\"", screen);
        }

        [Fact]
        public void ProductNeedsABarcodeOrANameAndNumbersThatParse()
        {
            var device = With();
            OpenCatalogue(device, 0);
            device.Do("tap fabAddNewItem");
            // With nothing typed, both fields are flagged and each error names the other field as
            // the alternative.
            var screen = device.Do("tap btnSave");
            Assert.Contains("snackbar: Fill in the required fields.", screen);
            Assert.Contains("#input_layout_barcode error \"Enter a barcode or a name.\"", screen);
            Assert.Contains("#input_layout_item error \"Enter a name or a barcode.\"", screen);
            Assert.Empty(Stored());

            // A barcode alone satisfies the rule, so its field error goes at once.
            Assert.DoesNotContain("#input_layout_barcode error", device.Do("type txtBarcode 777"));
            // "2x" does not parse, so saving is still refused even though a barcode is given.
            device.Do("type txtKolicina 2x");
            screen = device.Do("tap btnSave");
            Assert.Contains("#input_layout_quantity error \"Enter a valid quantity.\"", screen);
            Assert.Contains("snackbar: Fill in the required fields.", screen);
            Assert.Empty(Stored());

            device.Do("type txtKolicina 4");
            Assert.Contains("snackbar: Product added", device.Do("tap btnSave"));
            var p = Stored().Single();
            // With no name typed, the stored name is an empty string, not null.
            Assert.Equal(("777", "", 4m), (p.ProductBarcode, p.ProductName, p.ProductQuantity));
        }

        [Fact]
        public void EditFromTheLongPressToolbarSavesTheChange()
        {
            var device = With(Milk, Bread);
            OpenCatalogue(device, 2);
            // Row 1 holds Milk here, although Milk was inserted first.
            Assert.Contains("#btnEdit", device.Do("longitem radLV 1"));
            var screen = device.Do("tap btnEdit");
            Assert.Contains("#txtProizvod \"Milk\"", screen);
            // The edit form shows the stored quantity with two decimals.
            Assert.Contains("#txtKolicina \"2.50\"", screen);
            device.Do("type txtProizvod Whole milk");
            device.Do("type txtCijena 2.49");
            Assert.Contains("snackbar: Product updated", device.Do("tap btnSave"));

            // The product is changed in place: it keeps its id, so it is still index 0, and its
            // barcode is unchanged.
            Assert.Equal(("Whole milk", "3850001", 2.49m), (Stored()[0].ProductName, Stored()[0].ProductBarcode, Stored()[0].ProductPrice));
            Assert.Equal("Bread", Stored()[1].ProductName);
            screen = device.DoUntil("tap btnBack", s => s.Contains("\"Whole milk\""));
            Assert.Equal(2, Rows(screen));
            // Back on the catalogue, the drawer button shows again.
            Assert.Contains("#btnDrawerMenu", screen);
        }

        [Fact]
        public void DeleteFromTheLongPressToolbarRemovesTheRowOfTheNarrowedList()
        {
            var device = With(Milk, Bread, Tea);
            OpenCatalogue(device, 3);
            // Lower-case "tea" narrows the list to Tea only.
            device.DoUntil("type searchView tea", s => Rows(s) == 1);
            device.Do("longitem radLV 0");
            var screen = device.Do("tap btnDelete");
            // The deleted row leaves the narrowed list empty; the list is not reloaded with the
            // other products.
            Assert.Equal(0, Rows(screen));
            Assert.Contains("#btnDrawerMenu", screen);
            // Only Tea is removed from the table; Milk and Bread keep their order.
            Assert.Equal(new[] { "Milk", "Bread" }, Stored().Select(p => p.ProductName));
        }

        [Fact]
        public void SwipedRowsEditAndDeleteButtonsActOnTheirProduct()
        {
            var device = With(Milk, Bread);
            OpenCatalogue(device, 2);
            // A right swipe on row 1 (Milk) shows its edit button.
            var screen = device.Do("swipe radLV 1 right");
            Assert.Contains("Button [pen]", screen);
            Assert.Contains("#txtProizvod \"Milk\"", device.Do("tap pen"));
            device.Do("type txtProizvod Goat milk");
            device.Do("tap btnSave");
            Assert.Equal("Goat milk", Stored()[0].ProductName);
            device.DoUntil("tap btnBack", s => s.Contains("\"Goat milk\""));

            // A left swipe shows the delete button; row 0 holds Bread here, as the remaining
            // stored product shows.
            Assert.Contains("Button [trash]", device.Do("swipe radLV 0 left"));
            screen = device.Do("tap trash");
            Assert.DoesNotContain("\"Bread\"", screen);
            Assert.Equal(1, Rows(screen));
            Assert.Equal("Goat milk", Stored().Single().ProductName);
        }

        [Fact]
        public void SearchNarrowsByNameBarcodeOrCodeAndClearedOrBackShowsEveryProduct()
        {
            // 35 products with barcodes 1000 to 1034, names "Product 00" to "Product 34" and codes
            // C00 to C34.
            var device = With(Enumerable.Range(0, 35).Select(i => P("10" + i.ToString("00"), "Product " + i.ToString("00"), "C" + i.ToString("00"))).ToArray());
            OpenCatalogue(device, 35);

            // Mixed case "pRODUCT 07" still finds the name.
            Assert.Contains("#sif_item \"Product 07\"", device.DoUntil("type searchView pRODUCT 07", s => Rows(s) == 1));
            // The earlier search also left one row, so the wait also needs "1012" on screen, and a
            // stale result cannot pass.
            Assert.Contains("#sif_item \"Product 12\"", device.DoUntil("type searchView 1012", s => Rows(s) == 1 && s.Contains("1012")));
            // "c2" matches codes C20 to C29 only, so there are 10 rows.
            var screen = device.DoUntil("type searchView c2", s => Rows(s) == 10);
            Assert.Contains("#NormaOsnovnogPakovanja \"C29\"", screen);
            // "product" matches all 35 names, yet only 30 rows show; the cleared search below
            // shows all 35.
            device.DoUntil("type searchView product", s => Rows(s) == 30);
            device.DoUntil("type searchView", s => Rows(s) == 35);

            // Back from the new-product form the list is loaded again, still whole.
            device.Do("tap fabAddNewItem");
            device.Do("type txtProizvod Product 99");
            device.Do("tap btnSave");
            // Back reloads the list, now 36 rows; the wait only needs the count to change from 35.
            Assert.Equal(36, Rows(device.DoUntil("tap btnBack", s => Rows(s) != 35)));

            // In a large catalogue the cleared search's slower query ends after the next text's: the latest text's rows stay.
            using (var db = App.Db()) db.InsertAll(Enumerable.Range(0, 100000).Select(i => P("9" + i, "Bulk " + i, "K" + i)));
            device.DoUntil("type searchView bulk", s => Rows(s) == 30);
            // Cleared without waiting, so the slow full-list query is still running when the next
            // text is typed.
            device.Do("type searchView");
            device.DoUntil("type searchView pRODUCT 07", s => Rows(s) == 1);
            Assert.Equal(1, Rows(device.Do("wait 3000")));

            // Leaving the catalogue while it still loads.
            device.Do("back");
            // Opening the catalogue again starts a load of more than 100000 products, and back is
            // pressed at once.
            device.Do("tap toolbar_Btn2");
            device.Do("menu menu_items_saved");
            device.Do("back");
            // Three seconds later the main screen's toolbar is still shown.
            Assert.Contains("#toolbar_Btn2", device.Do("wait 3000"));
        }

        [Fact]
        public void TypedBarcodeWithSearchOrEnterShowsTheProduct()
        {
            var device = With(Bread, Milk);
            OpenCheck(device);
            device.Do("type txtBarcodeInput 3850001");
            // The keyboard's search key runs the lookup on the typed barcode.
            var screen = device.Do("key txtBarcodeInput search");
            Assert.Contains("#lblProductText \"Milk\"", screen);
            Assert.Contains("#lblProductBarcodeText \"3850001\"", screen);
            // The check screen shows the quantity as stored, 2.5, followed by the unit.
            Assert.Contains("#lblProductQuantityText \"2.5 l\"", screen);
            Assert.Contains("#lblProductPriceText \"1.99\"", screen);
            Assert.Contains("#lblProductCodeText \"M1\"", screen);
            // After a lookup the input is emptied, which leaves it on its hint.
            Assert.Contains("#txtBarcodeInput hint", screen);

            // Enter (a scanner's suffix) takes the barcode less the trim length, once for each code.
            App.Set("BarcodeTrimLength", "2");
            // "385000277" less the trim length 2 is "3850002", which is Bread.
            device.Do("type txtBarcodeInput 385000277");
            screen = device.Do("key txtBarcodeInput enter");
            Assert.Contains("#lblProductText \"Bread\"", screen);
            device.Do("type txtBarcodeInput 385000177");
            // The screens of both lookups are joined, so the error check covers both.
            screen += device.Do("key txtBarcodeInput enter");
            Assert.Contains("#lblProductText \"Milk\"", screen);
            Assert.DoesNotContain("error:", screen);

            // A code shorter than the trim length leaves no barcode.
            device.Do("type txtBarcodeInput 7");
            // "7" is shorter than the trim length 2, so Enter looks nothing up and Milk stays
            // shown.
            Assert.Contains("#lblProductText \"Milk\"", device.Do("key txtBarcodeInput enter"));
            // The search key is then used on the same input, and it reports that no product was
            // found.
            Assert.Contains("snackbar: Product not found", device.Do("key txtBarcodeInput search"));
            device.Do("tap trajectoryToolbarBtn1");
            // The scan is made, but nothing on screen is checked afterwards.
            device.Do("scan 7");

            // A non-numeric trim length cuts nothing.
            App.Set("BarcodeTrimLength", "x");
            device.Do("type txtBarcodeInput 3850002");
            Assert.Contains("#lblProductText \"Bread\"", device.Do("key txtBarcodeInput enter"));
        }

        [Fact]
        public void ScannedBarcodeFromTheListsScreenSearchButtonShowsTheProduct()
        {
            var device = With(Milk, Bread);
            // Opens the lists screen; its search button starts a scan.
            device.Do("tap toolbar_Btn3");
            device.Do("tap trajectoryToolbarBtn1");
            var screen = device.Do("scan 3850002");
            Assert.Contains("#lblProductText \"Bread\"", screen);
            Assert.Contains("#lblProductBarcodeText \"3850002\"", screen);
            // With the defaults, the quantity is shown as "3 kom", and the price is shown with two
            // decimals, "0.50".
            Assert.Contains("#lblProductQuantityText \"3 kom\"", screen);
            Assert.Contains("#lblProductPriceText \"0.50\"", screen);
            Assert.Contains("#lblProductCodeText \"B2\"", screen);
        }

        [Fact]
        public void UnknownOrEmptyBarcodeIsReportedAndClearsTheLastProduct()
        {
            var device = With(Milk);
            OpenCheck(device);
            // An empty input gives a toast, not the not-found snackbar.
            Assert.Contains("toast: Enter a barcode.", device.Do("key txtBarcodeInput search"));

            device.Do("type txtBarcodeInput 3850001");
            // A product is found first, so the clearing by the unknown code below can be seen.
            device.Do("key txtBarcodeInput search");
            device.Do("type txtBarcodeInput 999");
            var screen = device.Do("key txtBarcodeInput search");
            Assert.Contains("snackbar: Product not found", screen);
            // The name label ends right after its id, so it holds no text.
            Assert.Contains("TextView #lblProductText\n", screen);

            device.Do("tap trajectoryToolbarBtn1");
            Assert.Contains("snackbar: Product not found", device.Do("scan 12345"));
        }

        [Fact]
        public void ItemSearchFindsByNameBarcodeOrCodeAndTheLongPressedRowIsShown()
        {
            var device = With(Milk, Bread, Tea);
            OpenCheck(device);
            // The item search opens with all three products listed.
            device.DoUntil("tap btnAdvancedSearch", s => Rows(s, "txtItemListViewItem") == 3);

            // Each text finds one product: a part of the name in another case, a full barcode, and
            // a code in lower case.
            foreach (var (text, found) in new[] { ("BRE", "Bread"), ("4000003", "Tea"), ("m1", "Milk") })
            {
                device.Do("type txtSerial " + text);
                var list = device.DoUntil("key txtSerial search", s => Rows(s, "txtItemListViewItem") == 1);
                Assert.Contains("#txtItemListViewItem \"" + found + "\"", list);
            }
            device.Do("type txtSerial 385");
            // "385" is the shared barcode prefix, so Milk and Bread are both listed.
            device.DoUntil("key txtSerial search", s => Rows(s, "txtItemListViewItem") == 2);
            device.Do("type txtSerial nothing");
            device.DoUntil("key txtSerial search", s => s.Contains("snackbar: No products found."));

            device.Do("type txtSerial 3850001");
            device.DoUntil("key txtSerial search", s => Rows(s, "txtItemListViewItem") == 1);
            // A long press on a row leaves the item search for the main screen, which then shows
            // that product.
            var screen = device.Do("longitem simpleListView 0");
            Assert.Equal("MainActivity", device.Top.GetType().Name);
            Assert.Contains("#lblProductText \"Milk\"", screen);
            Assert.Contains("#lblProductBarcodeText \"3850001\"", screen);
            Assert.Contains("#lblProductQuantityText \"2.5 l\"", screen);
            Assert.Contains("#lblProductPriceText \"1.99\"", screen);
            Assert.Contains("#lblProductCodeText \"M1\"", screen);
        }
    }
}
