/*
 * Exercises stock lists and their product lines through Handset commands, checking both the
 * screens and the List and ListDetails tables. Tests start from App.Fresh or WithProducts, which
 * also seeds Milk and Ham, then build state with NewList and AddLine, which leave the device
 * inside the list. Products are found by typed barcode, scan, advanced search or GS1 weight codes,
 * and settings are changed mid-test with App.Set, which the next lookup already follows.
 */
using System;
using System.Globalization;
using System.Linq;
using Device;
using DroidApp.DataModel;
using Xunit;

namespace DroidApp.Tests
{
    /// <summary>Stock lists and their lines, with products seeded into the Product table.</summary>
    public class ListTests
    {
        /// <summary>
        /// Snackbar text expected when a list name containing a slash is saved, both on creation
        /// and when the header edits a list.
        /// </summary>
        const string SlashRefused = "snackbar: The name must not contain the character /.";

        /// <summary>A device on the lists screen with two products in the catalogue.</summary>
        static Handset WithProducts()
        {
            var device = App.Fresh();
            using (var db = App.Db())
            {
                // Barcodes 3850001 and 12345 are the ones the tests look up; Milk's stock of 12
                // and price 1.25 reappear formatted on the add-product screen.
                db.Insert(new Product { ProductBarcode = "3850001", ProductName = "Milk", ProductMeasurementUnit = "l", ProductQuantity = 12, ProductPrice = 1.25m, ProductCode = "M01" });
                db.Insert(new Product { ProductBarcode = "12345", ProductName = "Ham", ProductMeasurementUnit = "kg", ProductQuantity = 3.5m, ProductPrice = 9.9m, ProductCode = "H05" });
            }
            // The device is already running when these rows go in; later lookups still find them.
            return device;
        }

        /// <summary>Creates a list through AddNewListActivity; the device is left in the new list.</summary>
        static string NewList(Handset d, string name, string user = "Ana")
        {
            d.Do("tap btnAddToList");
            d.Do("type txt_NewList " + name);
            d.Do("type txt_ListUser " + user);
            // Saving opens the new list, so the returned screen is the list's own.
            return d.Do("tap btnSaveManual");
        }

        /// <summary>In a list: fab, the barcode typed with Enter, the quantity with Enter, back in the list.</summary>
        static void AddLine(Handset d, string barcode, string quantity)
        {
            d.Do("tap fab");
            d.Do("type barcodeInput " + barcode);
            d.Do("key barcodeInput enter");
            d.Do("type quantityTextView " + quantity);
            // Enter on the quantity saves the line; the snackbar is asserted here so a caller
            // fails at the step that broke.
            Assert.Contains("snackbar: Product added", d.Do("key quantityTextView enter"));
            d.Do("tap btnBack");
        }

        static string Lookup(Handset d, string barcode)
        {
            d.Do("type barcodeInput " + barcode);
            // The search action on the barcode field triggers the lookup, as Enter does in
            // AddLine.
            return d.Do("key barcodeInput search");
        }

        static List[] Lists() { using (var db = App.Db()) return db.Table<List>().ToArray(); }
        static ListDetails[] Lines() { using (var db = App.Db()) return db.Table<ListDetails>().ToArray(); }
        static string Top(Handset d) => d.Top.GetType().Name;

        [Fact]
        public void CreatingAListOpensItAndTheListsScreenShowsItsDateUserAndCount()
        {
            var d = App.Fresh();
            var screen = NewList(d, "Shop A", "Ana");
            Assert.Equal("ListDetailsActivity", Top(d));
            Assert.Contains("#title \"Shop A\"", screen);

            screen = d.Do("back");
            Assert.Contains("#listTitle \"Shop A\"", screen);
            // The count is shown with a leading space, hence " 0".
            Assert.Contains("#txtProductsCount \" 0\"", screen);
            Assert.Contains("#txtUser \"Ana\"", screen);
            // The date is compared with today's in the current culture's day, short month and year
            // format, so it follows the machine's culture settings.
            Assert.Contains("#txtDate \"" + DateTime.Now.ToString("d MMM, yyyy", CultureInfo.CurrentCulture) + "\"", screen);
            var list = Lists().Single();
            Assert.Equal(("Shop A", "Ana", 0), (list.ListTitle, list.ListUser, list.ListProductsCount));
        }

        [Fact]
        public void ListNameWithSlashIsRefusedAndAnEmptyNameSavesTheDefaultOnTheUsersDone()
        {
            var d = App.Fresh();
            d.Do("tap btnAddToList");
            d.Do("type txt_NewList A/B");
            Assert.Contains(SlashRefused, d.Do("tap btnSaveManual"));
            Assert.Equal("AddNewListActivity", Top(d));
            Assert.Empty(Lists());

            // A type command with no text leaves the name empty.
            d.Do("type txt_NewList");
            // Done on the name field does not save; done on the user field does, and the empty
            // name becomes New inventory.
            d.Do("key txt_NewList done");
            Assert.Equal("AddNewListActivity", Top(d));
            var screen = d.Do("key txt_ListUser done");
            Assert.Contains("#title \"New inventory\"", screen);
            Assert.Equal("New inventory", Lists().Single().ListTitle);
        }

        [Fact]
        public void HeaderEditRenamesTheListAndRefusesASlash()
        {
            var d = App.Fresh();
            NewList(d, "Shop A");
            d.Do("back");
            // A long press on the first row opens the header fragment titled with the list's name.
            Assert.Contains("#frag1HeaderTitle \"Shop A\"", d.Do("longitem listView1 0"));
            var screen = d.Do("tap Fragment1BtnEdit");
            Assert.Contains("#txt_novaLista \"Shop A\"", screen);
            Assert.Contains("#txt_user \"Ana\"", screen);

            d.Do("type txt_novaLista Shop/B");
            Assert.Contains(SlashRefused, d.Do("tap btn_save_fragment2"));
            // Retyping replaces the slashed name; only this second save succeeds and returns to
            // MainActivity.
            d.Do("type txt_novaLista Shop B");
            d.Do("type txt_user Bo");
            screen = d.Do("tap btn_save_fragment2");
            Assert.Equal("MainActivity", Top(d));
            Assert.Contains("#listTitle \"Shop B\"", screen);
            Assert.Contains("#txtUser \"Bo\"", screen);
            var list = Lists().Single();
            Assert.Equal(("Shop B", "Bo"), (list.ListTitle, list.ListUser));
        }

        [Fact]
        public void HeaderDeleteAsksThenDeletesTheListWithItsLinesCancelClosesAndATapOpens()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            AddLine(d, "3850001", "2");
            d.Do("back");
            NewList(d, "Shop B");
            d.Do("back");

            // With two lists, row 1 is Shop A, as the delete below shows by leaving only Shop B.
            d.Do("longitem listView1 1");
            var screen = d.Do("tap Fragment1BtnCancel");
            Assert.DoesNotContain("Fragment1BtnDelete", screen);
            Assert.Contains("#toolbar", screen);

            d.Do("longitem listView1 1");
            Assert.Contains("dialog: Delete list", d.Do("tap Fragment1BtnDelete"));
            d.Do("dialog negative");
            Assert.Equal(2, Lists().Length);

            d.Do("longitem listView1 1");
            d.Do("tap Fragment1BtnDelete");
            screen = d.Do("dialog positive");
            Assert.DoesNotContain("Shop A", screen);
            Assert.Equal("Shop B", Lists().Single().ListTitle);
            // Shop A's single line went with it, so the line table is empty.
            Assert.Empty(Lines());

            // A plain tap on the remaining row opens it as a list.
            screen = d.Do("item listView1 0");
            Assert.Equal("ListDetailsActivity", Top(d));
            Assert.Contains("#title \"Shop B\"", screen);
        }

        [Fact]
        public void SwipedListDeletesOnlyOnYesAndItsSendButtonOpensTheSyncScreen()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            AddLine(d, "3850001", "2");
            d.Do("back");

            // Swiping left reveals the delete action; swiping right reveals the send action.
            d.Do("swipe listView1 0 left");
            // The confirmation offers Yes and No; No keeps the list both on screen and in the
            // table.
            Assert.Contains("[positive: Yes] [negative: No]", d.Do("tap delete_sweep"));
            Assert.Contains("#listTitle \"Shop A\"", d.Do("dialog negative"));
            Assert.Single(Lists());

            d.Do("swipe listView1 0 right");
            var screen = d.Do("tap send_to_server");
            Assert.Equal("LocalToRemoteDataSyncActivity", Top(d));
            Assert.Contains("#txtInventuraName \"Shop A\"", screen);
            d.Do("back");

            d.Do("swipe listView1 0 left");
            d.Do("tap delete_sweep");
            Assert.DoesNotContain("Shop A", d.Do("dialog positive"));
            Assert.Empty(Lists());
            Assert.Empty(Lines());
        }

        [Fact]
        public void TypedBarcodeOfAKnownProductFillsItAndTheQuantitySavesTheLine()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            d.Do("tap fab");
            var screen = Lookup(d, "3850001");
            // The quantity 12 appears with two decimals as 12.00, next to the other stored fields
            // of Milk.
            foreach (var shown in new[] { "#productName \"Milk\"", "#productMeasuremntUnit \"l\"", "#productCode \"M01\"", "#productPrice \"1.25\"", "#productQnt \"12.00\"" })
                Assert.Contains(shown, screen);
            d.Do("type quantityTextView 2");
            // Done on the quantity saves; the line copies the product's fields and links to the
            // list by ListId.
            Assert.Contains("snackbar: Product added", d.Do("key quantityTextView done"));
            var line = Lines().Single();
            Assert.Equal((Lists().Single().ListId, "Milk", "3850001", "M01", "l", 2m, 1.25m),
                (line.ListId, line.ListDetailsProductName, line.ListDetailsProductBarcode, line.ListDetailsProductCode,
                 line.ListDetailsProductMeasurementUnit, line.ListDetailsProductQuantity, line.ListDetailsProductPrice));

            // An unknown barcode shows the not-found snackbar and leaves the product fields empty,
            // showing their hints.
            screen = Lookup(d, "999");
            Assert.Contains("snackbar: Barcode not found", screen);
            Assert.Contains("#productName hint", screen);

            // A trim length cuts the code's end; a code no longer than it looks nothing up.
            App.Set("BarcodeTrimLength", "3");
            d.Do("type barcodeInput 3850001999");
            // Cutting three characters from the end of 3850001999 leaves 3850001, Milk's barcode.
            Assert.Contains("#productName \"Milk\"", d.Do("key barcodeInput enter"));
            d.Do("type barcodeInput 12");
            // 12 is two characters, not longer than 3, so neither Enter nor search looks anything
            // up.
            Assert.Contains("#productName hint", d.Do("key barcodeInput enter"));
            Assert.Contains("#productName hint", Lookup(d, "12"));
            d.Do("tap btnBack");
            // Back on the list, Milk's line is shown; back again, the lists screen counts one
            // line.
            Assert.Contains("#ln_ime \"Milk\"", d.Screen());
            Assert.Contains("#txtProductsCount \" 1\"", d.Do("back"));
        }

        [Fact]
        public void ScannedBarcodeFillsTheProductAndACommaQuantitySavesAsADecimal()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            d.Do("tap fab");
            // Tapped before each scan command, which then delivers the scanned code.
            d.Do("tap proizvodToolbarBtn1");
            var screen = d.Do("scan 12345");
            Assert.Contains("#productName \"Ham\"", screen);
            Assert.Contains("#productCode \"H05\"", screen);
            d.Do("type quantityTextView 1,5");
            d.Do("key quantityTextView done");
            Assert.Equal(("Ham", 1.5m), Lines().Select(l => (l.ListDetailsProductName, l.ListDetailsProductQuantity)).Single());

            d.Do("tap proizvodToolbarBtn1");
            // A scan with no code leaves the fields empty and adds no line.
            Assert.Contains("#productName hint", d.Do("scan"));
            Assert.Single(Lines());

            App.Set("BarcodeTrimLength", "3");
            d.Do("tap proizvodToolbarBtn1");
            // With trim length 3, a two-character scan looks nothing up, as a typed one does.
            Assert.Contains("#productName hint", d.Do("scan 12"));
        }

        [Fact]
        public void Gs1WeightBarcodeGivesTheProductCodeAndTheQuantity()
        {
            var d = WithProducts();
            d.Do("tap toolbar_Btn2");
            d.Do("menu menu_settings");
            // Turns GS1 decoding on and picks country entry 1 on the settings screen, then returns
            // to the tasks screen where lists are made.
            d.Do("check switchEnableGS1 on");
            d.Do("select spinnerGS1Country 1");
            d.Do("tap toolbar_Btn2");
            d.Do("menu menu_tasks");
            NewList(d, "Shop A");
            d.Do("tap fab");

            // The asserts expect this 13-digit weight code to give Ham's barcode 12345 and a
            // quantity of 1.25 in the quantity field.
            var screen = Lookup(d, "2812345012505");
            Assert.Contains("#productName \"Ham\"", screen);
            Assert.Contains("#quantityTextView \"1.25\"", screen);
            d.Do("key quantityTextView done");
            Assert.Equal(("12345", 1.25m), Lines().Select(l => (l.ListDetailsProductBarcode, l.ListDetailsProductQuantity)).Single());

            // Prefix 29 is a weight code too; 12 digits are not; CZ-EU takes four digits; off, nothing is decoded.
            Assert.Contains("#quantityTextView \"0.75\"", Lookup(d, "2912345007509"));
            // The 12-digit code is shown unchanged in the barcode field.
            Assert.Contains("#productBarcode \"281234501250\"", Lookup(d, "281234501250"));
            App.Set("GS1Country", "CZ-EU");
            // Under CZ-EU the product code taken is 1234, one digit shorter than the 12345 of the
            // first country.
            Assert.Contains("#productBarcode \"1234\"", Lookup(d, "2812345012505"));
            App.Set("EnableGS1", "0");
            screen = Lookup(d, "2812345012505");
            Assert.Contains("#productBarcode \"2812345012505\"", screen);
            // With GS1 off the whole code is looked up as a barcode and matches no product.
            Assert.Contains("snackbar: Barcode not found", screen);
        }

        [Fact]
        public void AdvancedSearchPicksAProductForTheLine()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            d.Do("tap fab");
            d.Do("tap btnAdvancedSearch");
            // Advanced search opens its own activity; it searches for the text ham and the first
            // result is picked with a long press.
            Assert.Equal("ItemSearchActivity", Top(d));
            d.Do("type txtSerial ham");
            d.Do("tap btnLoadData");
            var screen = d.Do("longitem simpleListView 0");
            // The pick returns to AddProductToList with the product filled in and the price shown
            // as 9.90.
            Assert.Equal("AddProductToList", Top(d));
            foreach (var shown in new[] { "#productName \"Ham\"", "#productBarcode \"12345\"", "#productCode \"H05\"", "#productMeasuremntUnit \"kg\"", "#productPrice \"9.90\"" })
                Assert.Contains(shown, screen);
            // Done with an empty quantity saves 1, as the last assert expects.
            d.Do("key quantityTextView done");
            Assert.Equal(("Ham", "H05", 1m, 9.9m), Lines().Select(l => (l.ListDetailsProductName, l.ListDetailsProductCode, l.ListDetailsProductQuantity, l.ListDetailsProductPrice)).Single());
        }

        [Fact]
        public void AddingALineNeedsAProductAndAQuantityThatParses()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            d.Do("tap fab");
            // Done before any product is looked up is refused with a snackbar.
            Assert.Contains("snackbar: Scan a barcode first.", d.Do("key quantityTextView done"));

            Lookup(d, "3850001");
            d.Do("type quantityTextView 2x");
            // An unparsable quantity shows an error dialog, which must be dismissed, and writes no
            // line.
            Assert.Contains("dialog: Error - The product could not be saved.", d.Do("key quantityTextView done"));
            d.Do("dialog positive");
            Assert.Empty(Lines());

            d.Do("type quantityTextView");
            d.Do("key quantityTextView done");
            // An empty quantity is saved as 1, and the list's count goes to 1.
            Assert.Equal(1m, Lines().Single().ListDetailsProductQuantity);
            Assert.Equal(1, Lists().Single().ListProductsCount);
        }

        [Fact]
        public void EditingALineBySwipeOrHeaderSavesTheParsedQuantity()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            AddLine(d, "3850001", "2");
            AddLine(d, "12345", "1");

            // Lines are listed newest first, so row 1 is Milk, added before Ham.
            d.Do("swipe listDetailsView 1 right");
            var screen = d.Do("tap edit_circle");
            Assert.Equal("AddProductToList", Top(d));
            Assert.Contains("#productName \"Milk\"", screen);
            Assert.Contains("#quantityTextView \"2\"", screen);
            d.Do("type quantityTextView 1,5");
            d.Do("key quantityTextView done");
            Assert.Equal("ListDetailsActivity", Top(d));
            Assert.Equal(1.5m, Lines().Single(l => l.ListDetailsProductName == "Milk").ListDetailsProductQuantity);

            // Row 0 is Ham; the header's edit button opens it for editing.
            d.Do("longitem listDetailsView 0");
            Assert.Contains("#productName \"Ham\"", d.Do("tap ListDetailsBtnEdit"));
            d.Do("type quantityTextView abc");
            // Letters in an edit give an Invalid quantity snackbar instead of the error dialog a
            // new line gets, and the edit screen stays open for another try.
            Assert.Contains("snackbar: Invalid quantity", d.Do("key quantityTextView enter"));
            d.Do("type quantityTextView 4");
            d.Do("key quantityTextView enter");
            Assert.Equal("ListDetailsActivity", Top(d));
            Assert.Equal(4m, Lines().Single(l => l.ListDetailsProductName == "Ham").ListDetailsProductQuantity);
            Assert.Equal(2, Lines().Length);
        }

        [Fact]
        public void DeletingALineBySwipeOrHeaderLowersTheCount()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            AddLine(d, "3850001", "2");
            AddLine(d, "12345", "1");
            Assert.Equal(2, Lists().Single().ListProductsCount);

            d.Do("swipe listDetailsView 0 left");
            var screen = d.Do("tap delete_sweep");
            Assert.DoesNotContain("\"Ham\"", screen);
            Assert.Equal("Milk", Lines().Single().ListDetailsProductName);
            // The list's stored count drops with each deleted line.
            Assert.Equal(1, Lists().Single().ListProductsCount);

            d.Do("longitem listDetailsView 0");
            screen = d.Do("tap ListDetailsBtnCancel");
            Assert.Contains("#ln_ime \"Milk\"", screen);
            d.Do("longitem listDetailsView 0");
            screen = d.Do("tap ListDetailsBtnDelete");
            Assert.DoesNotContain("\"Milk\"", screen);
            Assert.Empty(Lines());
            Assert.Contains("#txtProductsCount \" 0\"", d.Do("back"));
        }

        [Fact]
        public void PopupMenuDeleteRemovesTheWholeListAfterItsDialog()
        {
            var d = WithProducts();
            NewList(d, "Shop A");
            AddLine(d, "3850001", "2");

            // The toolbar's second button opens a popup menu holding the delete item.
            Assert.Contains("ListDetailsDeleteIcon", d.Do("tap inventuraToolbarBtn2"));
            Assert.Contains("dialog: Delete list [positive: Delete] [negative: Cancel]", d.Do("menu ListDetailsDeleteIcon"));
            d.Do("dialog negative");
            Assert.Equal("ListDetailsActivity", Top(d));
            Assert.Single(Lists());

            d.Do("tap inventuraToolbarBtn2");
            d.Do("menu ListDetailsDeleteIcon");
            var screen = d.Do("dialog positive");
            // Confirming deletes the list with its line and returns to MainActivity.
            Assert.Equal("MainActivity", Top(d));
            Assert.DoesNotContain("Shop A", screen);
            Assert.Empty(Lists());
            Assert.Empty(Lines());
        }
    }
}
