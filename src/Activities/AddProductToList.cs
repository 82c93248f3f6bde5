/*
 * Adds a product line to a list (IntentMode 0) or edits an existing line (IntentMode 1), storing
 * it in the local SQLite ListDetails table. A product is found by typing a barcode and pressing
 * Enter or Search, by camera scan, or by picking it in ItemSearchActivity. Typed and scanned
 * barcodes go through optional trimming and GS1 decoding, then a lookup in the local Product table
 * or, with RemoteDatabase enabled, a SQL Server or MySQL query on a background thread that falls
 * back to the local table on failure. Lookups fill the shared form fields. Saving reads those
 * fields back, so whatever they hold when Enter or Done is pressed is what gets stored.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.CoordinatorLayout.Widget;
using DroidApp.DataModel;
using DroidApp.Helpers;
using MySql.Data.MySqlClient;
using SQLite;
using ZXing.Mobile;
using static DroidApp.Helpers.InterfaceHelpers;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace DroidApp.Activities
{
    /// <summary>
    /// Portrait-only activity with an empty title label; navigation back is handled by the custom
    /// btnBack.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AddProductToList : AppCompatActivity
    {
        /// <summary>
        /// Form fields for the current product. InsertNewDetailsList and UpdateListingEntry read
        /// their Text directly, and every lookup writes into them.
        /// </summary>
        EditText lbl_ProizvodBarcode, lbl_Proizvod, lbl_ProizvodCijena, lbl_JmjeraProizvodaView, lbl_ProizvodCode, txtProizvodKolicina, txtBarcodeInput, txt_note;

        /// <summary>
        /// Shows the stock quantity reported by the product source. It is distinct from
        /// txtProizvodKolicina, which holds the quantity to record, and neither insert nor update
        /// reads it.
        /// </summary>
        TextView lbl_ProizvodKolicina;

        /// <summary>
        /// Loading overlay, made visible only while a remote lookup runs.
        /// </summary>
        RelativeLayout LoadingContainer;

        /// <summary>
        /// Made visible when a remote lookup fails and the local table is used instead;
        /// HideOfflineText hides it again after a successful remote lookup.
        /// </summary>
        LinearLayout offlineLayout;

        Button proizvodToolbarBtn1, btnAdvancedSearch, btnBack, btnClearText;

        ScrollView scrollView;

        /// <summary>
        /// A single scanner instance per activity, reused by every KameraScan call.
        /// </summary>
        MobileBarcodeScanner scanner;

        CoordinatorLayout snackbarCoordinatorLayout;

        ToggleButton torchToggleButton;

        /// <summary>
        /// Last trimmed camera barcode and last trimmed typed barcode; each is written just before
        /// the lookup that consumes it.
        /// </summary>
        private string barcodeScan, barcodeTextInput;

        private readonly string[] PermissionsCamera = { Android.Manifest.Permission.Camera };
        /// <summary>
        /// IDInventure is the list that new rows attach to, and ListingID is the ListDetails row
        /// edited in mode 1. IntentMode picks insert (0) or edit (1); any other value, including
        /// the default -1, makes Enter and Done do nothing.
        /// </summary>
        private int IDInventure, IntentMode, ListingID;
        /// <summary>
        /// QuantityFromBarcode is set by GetCodeFromBarcode and read by both lookups to prefill the
        /// quantity. EditedQuantity and EditedPrice are filled by ValidateData and consumed by
        /// UpdateListingEntry, so validation must run first. OriginalPrice is overwritten by every
        /// lookup and by search results.
        /// </summary>
        private decimal OriginalPrice, EditedQuantity, QuantityFromBarcode, EditedPrice;
        /// <summary>
        /// Request code passed to RequestPermissions and matched again in
        /// OnRequestPermissionsResult.
        /// </summary>
        const int RequestPermissionCameraId = 0;

        /// <summary>
        /// Binds the views, reads the intent extras, applies settings and wires handlers. In edit
        /// mode it also loads the row being edited.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout has to be set before any FindViewById call below can find its views.
            SetContentView(Resource.Layout.AddProductToList);

            //Keep Screen On Option
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn") == true)
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);

            //Get Intent Parameters
            Intent intent = Intent;
            // A missing extra gives 0 for the ids and -1 for the mode.
            IDInventure = intent.GetIntExtra("IDInventure", 0);
            IntentMode = intent.GetIntExtra("IntentMode", -1);
            ListingID = intent.GetIntExtra("ListingID", 0);


            // The scanner is initialized with the Application before the MobileBarcodeScanner
            // instance is constructed.
            MobileBarcodeScanner.Initialize(this.Application);
            //Initialize elements
            scanner = new MobileBarcodeScanner();

            scrollView = FindViewById<ScrollView>(Resource.Id.newInventureScrollView);
            LoadingContainer = FindViewById<RelativeLayout>(Resource.Id.loadingPanel);
            LoadingContainer.Visibility = ViewStates.Gone;
            offlineLayout = FindViewById<LinearLayout>(Resource.Id.offlineLayout);
            offlineLayout.Visibility = ViewStates.Gone;

            proizvodToolbarBtn1 = FindViewById<Button>(Resource.Id.proizvodToolbarBtn1);
            proizvodToolbarBtn1.Click += Btn_KameraScan_Click;

            lbl_ProizvodBarcode = FindViewById<EditText>(Resource.Id.productBarcode);
            lbl_Proizvod = FindViewById<EditText>(Resource.Id.productName);
            lbl_JmjeraProizvodaView = FindViewById<EditText>(Resource.Id.productMeasuremntUnit);
            lbl_ProizvodCode = FindViewById<EditText>(Resource.Id.productCode);
            lbl_ProizvodKolicina = FindViewById<TextView>(Resource.Id.productQnt);
            txtProizvodKolicina = FindViewById<EditText>(Resource.Id.quantityTextView);
            lbl_ProizvodCijena = FindViewById<EditText>(Resource.Id.productPrice);
            snackbarCoordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.inventureCorLayout);
            txt_note = FindViewById<EditText>(Resource.Id.txt_note);
            // The note field is given multi-line wrapping up to 10 lines when it is present in the
            // layout.
            if (txt_note != null)
            {
                txt_note.SetHorizontallyScrolling(false);
                txt_note.SetMaxLines(10);
            }
            txtBarcodeInput = FindViewById<EditText>(Resource.Id.barcodeInput);
            // Clears every product field, so it has to come after all the FindViewById calls it
            // depends on.
            ResetproizvodPodaci();

            //Disable Auto Open Keyboard
            if (XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard") == true)
                Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);


            btnAdvancedSearch = FindViewById<Button>(Resource.Id.btnAdvancedSearch);
            btnAdvancedSearch.Click += BtnAdvancedSearch_Click;

            // A hardware Enter arrives through KeyPress, while the soft keyboard's Search action
            // arrives through EditorAction; both lead to a lookup.
            txtBarcodeInput.KeyPress += TxtBarcodeInput_KeyPress;
            txtBarcodeInput.EditorAction += Barcodetxt_EditorAction;

            // Enter in the quantity field saves in the current mode, the same as Done in any
            // product field.
            txtProizvodKolicina.KeyPress += TxtProizvodKolicina_KeyPress;

            btnClearText = FindViewById<Button>(Resource.Id.btnClearData);
            // Wipes the form and the barcode input, then returns focus to the barcode input for
            // the next entry.
            btnClearText.Click += (sender, e) =>
            {
                ResetproizvodPodaci();
                txtBarcodeInput.Text = "";
                txtBarcodeInput.RequestFocus();
            };

            // The Done action in any of these fields saves through the same handler, so a user can
            // confirm from whichever field they are editing.
            txtProizvodKolicina.EditorAction += TxtProizvodKolicina_EditorAction;
            lbl_Proizvod.EditorAction += TxtProizvodKolicina_EditorAction;
            lbl_ProizvodBarcode.EditorAction += TxtProizvodKolicina_EditorAction;
            lbl_JmjeraProizvodaView.EditorAction += TxtProizvodKolicina_EditorAction;
            lbl_ProizvodCode.EditorAction += TxtProizvodKolicina_EditorAction;
            lbl_ProizvodCijena.EditorAction += TxtProizvodKolicina_EditorAction;
            txt_note.EditorAction += TxtProizvodKolicina_EditorAction;

            //custom Toolbar
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            // Hides the keyboard and closes the activity without saving.
            btnBack.Click += (s, e) =>
            {
                SoftKeyboard.HideSoftKeyboard(CurrentFocus, this);
                Finish();
            };

            // In edit mode the stored row is loaded and the stock label cleared. The focus-change
            // reset below is not attached, so the loaded values survive focus moves.
            if (IntentMode == 1)
            { 
                GetEditData(ListingID);
                lbl_ProizvodKolicina.Text = "";
                txtProizvodKolicina.RequestFocus();
            }
            else
                txtBarcodeInput.FocusChange += (object sender, View.FocusChangeEventArgs e) =>
                {
                    if (txtBarcodeInput.HasFocus == true)
                        ResetproizvodPodaci();
                };

            // The BarcodeAlphanumericAllowed setting switches both barcode fields between a text
            // keyboard and a number keyboard; number is the default.
            if (XmlHelpers.ReadXmlElementValue("BarcodeAlphanumericAllowed") == true)
            {
                lbl_ProizvodBarcode.InputType = InputTypes.ClassText;
                txtBarcodeInput.InputType = InputTypes.ClassText;
            }
            else
            {
                lbl_ProizvodBarcode.InputType = InputTypes.ClassNumber;
                txtBarcodeInput.InputType = InputTypes.ClassNumber;
            }
        }


        /// <summary>
        /// Writes the form back to row ListingID, using the EditedQuantity and EditedPrice values
        /// that ValidateData just parsed. On success the activity closes; on any exception a toast
        /// shows and the form stays open.
        /// </summary>
        private void UpdateListingEntry()
        {
            try
            {
                string nazivProizvoda = "";
                // As on insert, a blank name falls back to the barcode text.
                if (lbl_Proizvod.Text == string.Empty)
                    nazivProizvoda = lbl_ProizvodBarcode.Text;
                else
                    nazivProizvoda = lbl_Proizvod.Text;

                using SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());

                // Arguments follow the placeholders in order, with the final ? bound to ListingID.
                db.Query<ListDetails>("UPDATE ListDetails Set ListDetailsProductBarcode = ?, ListDetailsProductName = ?, ListDetailsProductMeasurementUnit = ?, ListDetailsProductQuantity = ?, ListDetailsProductPrice = ?, ListDetailsProductCode = ?, ListDetailsProductNote = ? WHERE ListDetailsId = ?", lbl_ProizvodBarcode.Text, nazivProizvoda, lbl_JmjeraProizvodaView.Text, EditedQuantity, EditedPrice, lbl_ProizvodCode.Text, txt_note.Text, ListingID);

                db.Close();
                SoftKeyboard.HideSoftKeyboard(CurrentFocus, this);
                Finish();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Returns true when a name or barcode is present and the quantity and price parse. It also
        /// stores the parsed values in EditedQuantity and EditedPrice. Any failure is turned into a
        /// red snackbar and false.
        /// </summary>
        private bool ValidateData()
        {
            try
            {
                if (lbl_Proizvod.Text == string.Empty && lbl_ProizvodBarcode.Text == string.Empty)
                    throw new Exception(GetString(Resource.String.named_product_not_selected));

                string check_Quantity;
                // An empty quantity counts as 1, so pressing Done with a blank quantity saves one
                // unit.
                if (txtProizvodKolicina.Text == string.Empty)
                    check_Quantity = "1";
                else
                    check_Quantity = txtProizvodKolicina.Text;

                EditedQuantity = Decimal.Zero;
                // As on insert, a comma is swapped for a dot and the quantity parsed as en-US.
                if (Decimal.TryParse(check_Quantity.Replace(",", "."), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out EditedQuantity) == false)
                    throw new Exception(GetString(Resource.String.invalid_quantity));

                string check_Price;
                // An empty price counts as 0.
                if (lbl_ProizvodCijena.Text == string.Empty)
                    check_Price = "0";
                else
                    check_Price = lbl_ProizvodCijena.Text;

                EditedPrice = Decimal.Zero;
                System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowCurrencySymbol;
                // Price is parsed with the device culture (null provider) and may carry a currency
                // symbol, so its decimal separator depends on the locale, unlike the en-US
                // quantity parse.
                if (Decimal.TryParse(check_Price, styles, null, out EditedPrice) == false)
                    throw new Exception(GetString(Resource.String.invalid_price));

                return true;
            }
            catch (Exception ex)
            {
                ShowCustomSnackbar(ex.Message, null, snackbarCoordinatorLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                return false;
            }
        }

        /// <summary>
        /// Fills the form from the ListDetails row with the given id. It relies on such a row
        /// existing, because the fetched object is used directly.
        /// </summary>
        private void GetEditData(int listingID)
        {
            SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());

            ListDetails listDetails = db.Table<ListDetails>().Where(x => x.ListDetailsId == listingID).FirstOrDefault();

            lbl_ProizvodBarcode.Text = listDetails.ListDetailsProductBarcode;
            lbl_Proizvod.Text = listDetails.ListDetailsProductName;
            lbl_ProizvodCode.Text = listDetails.ListDetailsProductCode;
            // Quantity uses decimal's default ToString and price is shown with two decimals, for
            // example 3.5 becomes "3.50".
            txtProizvodKolicina.Text = listDetails.ListDetailsProductQuantity.ToString();
            lbl_JmjeraProizvodaView.Text = listDetails.ListDetailsProductMeasurementUnit;
            lbl_ProizvodCijena.Text = string.Format("{0:F2}", listDetails.ListDetailsProductPrice);
            txt_note.Text = listDetails.ListDetailsProductNote;

            db.Close();

        }

        /// <summary>
        /// Hardware Enter on the barcode input: applies the optional trim and starts a lookup;
        /// empty input is ignored.
        /// </summary>
        private void TxtBarcodeInput_KeyPress(object sender, View.KeyEventArgs e)
        {
            if (e.KeyCode == Keycode.Enter && e.Event.Action == KeyEventActions.Down)
            {
                string barcodeStr = txtBarcodeInput.Text;
                if (barcodeStr != "")
                {
                    string barcodeTrimStr;
                    if (!string.IsNullOrEmpty(XmlHelpers.GetXmlData("BarcodeTrimLength")))
                    {
                        int.TryParse(XmlHelpers.GetXmlData("BarcodeTrimLength"), out int barcodeTrimLength);
                        // BarcodeTrimLength removes that many characters from the end of the
                        // input; a non-numeric setting removes none, and input no longer than the
                        // trim length leaves nothing to look up.
                        barcodeTrimStr = barcodeStr.Substring(0, Math.Max(0, barcodeStr.Length - barcodeTrimLength));
                    }
                    else
                        barcodeTrimStr = barcodeStr;

                    onBarcodeScan(barcodeTrimStr);
                }
            }
            // Leaving Handled false lets the EditText process the key as well.
            e.Handled = false;
        }

        /// <summary>
        /// Enter in the quantity field inserts directly in mode 0, since InsertNewDetailsList does
        /// its own checks. In mode 1 it validates first and updates only when validation succeeds.
        /// </summary>
        private void TxtProizvodKolicina_KeyPress(object sender, View.KeyEventArgs e)
        {
            if (e.KeyCode == Keycode.Enter && e.Event.Action == KeyEventActions.Down)
            {
                if (IntentMode == 0)
                    InsertNewDetailsList();
                else if (IntentMode == 1)
                    if (ValidateData() == true)
                        UpdateListingEntry();
            }
            e.Handled = false;
        }


        /// <summary>
        /// Same save logic as Enter, triggered by the Done action of any product field.
        /// </summary>
        private void TxtProizvodKolicina_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == ImeAction.Done)
            {
                if (IntentMode == 0)
                    InsertNewDetailsList();
                else if (IntentMode == 1)
                    if (ValidateData() == true)
                        UpdateListingEntry();
            }
        }

        /// <summary>
        /// Empties the barcode input and moves focus to the quantity field. Moving focus away also
        /// means the add-mode reset only fires when the user returns to the barcode input.
        /// </summary>
        private void ClearInput()
        {
            txtBarcodeInput.Text = "";
            txtProizvodKolicina.RequestFocus();
        }

        /// <summary>
        /// Opens the item search with request code 5; the chosen product comes back in
        /// OnActivityResult.
        /// </summary>
        private void BtnAdvancedSearch_Click(object sender, System.EventArgs e)
        {
            SoftKeyboard.HideSoftKeyboard(CurrentFocus, this);
            Intent itemSearchIntent = new Intent(this, typeof(ItemSearchActivity));
            StartActivityForResult(itemSearchIntent, 5);
        }

        /// <summary>
        /// Builds a ListDetails row from the form and inserts it for list IDInventure. It then
        /// recounts the list's rows into List.ListProductsCount and resets the form for the next
        /// product, staying on this activity. A missing product shows a snackbar; parse or database
        /// errors show an alert dialog.
        /// </summary>
        private void InsertNewDetailsList()
        {
            string nazivProizvoda = lbl_Proizvod.Text;
            string kolicinaProizvoda = txtProizvodKolicina.Text;

            // With no name, the barcode is stored as the product name.
            if (lbl_Proizvod.Text == "" || lbl_Proizvod.Text == null)
                nazivProizvoda = lbl_ProizvodBarcode.Text;

            // A blank quantity is saved as one unit.
            if (txtProizvodKolicina.Text == string.Empty)
                kolicinaProizvoda = "1.00";

            // Needs at least a barcode or a name; otherwise nothing is written.
            if (lbl_ProizvodBarcode.Text == string.Empty && lbl_Proizvod.Text == string.Empty)
            {
                ShowCustomSnackbar(GetString(Resource.String.scan_barcode_first), null, snackbarCoordinatorLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                return;
            }

            // The connection is created before the try block so that the catch can close it too.
            SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
            try
            {
                //Convert Strings to Decimal
                System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowCurrencySymbol;
                Decimal finalKolicinaProizvoda = Decimal.Zero;
                Decimal finalCijenaProizvoda = Decimal.Zero;
                Decimal finalEditQntValue = Decimal.Zero;

                // The comma is swapped for a dot before an en-US parse, so "2,5" gives 2.5.
                if (Decimal.TryParse(kolicinaProizvoda.Replace(",", "."), styles, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out finalKolicinaProizvoda) == false)
                    throw new Exception(GetString(Resource.String.invalid_quantity));

                if (Decimal.TryParse(kolicinaProizvoda.Replace(",", "."), styles, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out finalEditQntValue) == false)
                    throw new Exception(GetString(Resource.String.invalid_quantity));

                // The result of this parse is not checked, so an unparsable or empty price is
                // stored as 0.
                Decimal.TryParse(lbl_ProizvodCijena.Text, styles, null, out finalCijenaProizvoda);

                ListDetails listDetail = new ListDetails()
                {
                    ListId = IDInventure,
                    ListDetailsProductName = nazivProizvoda,
                    ListDetailsProductQuantity = finalKolicinaProizvoda,
                    ListDetailsProductBarcode = lbl_ProizvodBarcode.Text,
                    ListDetailsProductCode = lbl_ProizvodCode.Text,
                    ListDetailsProductMeasurementUnit = lbl_JmjeraProizvodaView.Text,
                    ListDetailsProductPrice = finalCijenaProizvoda,
                    ListDetailsProductNote = txt_note.Text,

                };
                db.Insert(listDetail);                
                // Counts every row of this list after the insert, so adding a third product stores
                // 3 in ListProductsCount.
                int count = db.Table<ListDetails>().Where(v => v.ListId.Equals(IDInventure)).Count();
                db.Query<List>("UPDATE List Set ListProductsCount  = ? WHERE ListId = ?", count, IDInventure);
                // The form is cleared and focus returns to the barcode input, ready for the next
                // scan.
                ResetproizvodPodaci();

                ShowCustomSnackbar(GetString(Resource.String.item_added), GetString(Resource.String.globalOK), snackbarCoordinatorLayout, Color.White, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                if (txtBarcodeInput != null)
                    txtBarcodeInput.RequestFocus();
                db.Close();
            }
            catch (Exception ex)
            {
                db.Close();
                string alertTitle = GetString(Resource.String.item_error_dialog);
                string alertMessage = GetString(Resource.String.global_data_input_message);
                // The exception message is appended below the generic data-input text.
                ShowAlert(alertTitle, alertMessage + " \n\n" + ex.Message);
            }
        }


        /// <summary>
        /// On API 23 and above, asks for the camera permission when the check does not report it as
        /// granted; scanning then starts from OnRequestPermissionsResult. Older versions scan
        /// immediately.
        /// </summary>
        private void GetCameraPermission()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission("android.permission-group.CAMERA") != Android.Content.PM.Permission.Granted)
                {
                    this.RequestPermissions(PermissionsCamera, RequestPermissionCameraId);
                }
            }
            else { KameraScan(); }
        }

        /// <summary>
        /// Only request code 0 is handled. The first grant result decides: granted starts the scan,
        /// while denied or an empty result (a cancelled request) shows a toast.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == RequestPermissionCameraId)
            {
                if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    KameraScan();
                }
                else
                {
                    string denyPermission = GetString(Resource.String.permissions_not_granted);
                    Toast.MakeText(this, denyPermission, ToastLength.Long).Show();
                }
            }
        }

        private void Btn_KameraScan_Click(object sender, EventArgs e)
        {
            GetCameraPermission();
        }

        /// <summary>
        /// Hides the keyboard and attaches a freshly inflated overlay on every call, with its own
        /// torch toggle. It awaits the scan and passes the result, which may be null when the user
        /// cancels, to HandleScanRes.
        /// </summary>
        private async void KameraScan()
        {
            SoftKeyboard.HideSoftKeyboard(CurrentFocus, this);

            scanner.UseCustomOverlay = true;

            View customOverlay = LayoutInflater.FromContext(this).Inflate(Resource.Layout.CameraOverlayLayout, null);

            scanner.CustomOverlay = customOverlay;

            torchToggleButton = customOverlay.FindViewById<ToggleButton>(Resource.Id.toggleButton1);
            torchToggleButton.Click += (sender, e) =>
            {
                // Flips the torch relative to its current state rather than following the toggle's
                // checked state.
                scanner.Torch(!scanner.IsTorchOn);
            };

            //Start scanning
            var result = await scanner.Scan();
            HandleScanRes(result);
        }

        /// <summary>
        /// Handles a camera result. A non-empty result beeps, is trimmed and goes to the camera
        /// lookup; a null or empty result reopens the keyboard on the barcode input so the user can
        /// type instead.
        /// </summary>
        private void HandleScanRes(ZXing.Result res)
        {
            if (res != null && !string.IsNullOrEmpty(res.Text))
            {
                // The beep is played through a new MediaPlayer for every successful scan, which
                // is released when the beep ends.
                MediaPlayer player = new MediaPlayer();
                AssetFileDescriptor AFD = Android.App.Application.Context.Assets.OpenFd("Beep.mp3");
                player.Prepared += (s, e) =>
                {
                    player.Start();
                };
                player.Completion += (s, e) => player.Release();
                player.SetDataSource(AFD.FileDescriptor, AFD.StartOffset, AFD.Length);
                AFD.Close();
                player.Prepare();

                // Same trim as for typed input: with BarcodeTrimLength 1, "1234567890123" becomes
                // "123456789012".
                if (!string.IsNullOrEmpty(XmlHelpers.GetXmlData("BarcodeTrimLength")))
                {
                    int.TryParse(XmlHelpers.GetXmlData("BarcodeTrimLength"), out int barcodeTrimLength);
                    barcodeScan = res.Text.Substring(0, Math.Max(0, res.Text.Length - barcodeTrimLength));
                }
                else
                    barcodeScan = res.Text;

                onBarcodeScanCamera(barcodeScan);
            }
            else
                SoftKeyboard.ShowSoftKeyboard(txtBarcodeInput, this);
        }

        /// <summary>
        /// Lookup path for hardware Enter. It wipes the form and the barcode input first (the value
        /// is already in the parameter), decodes GS1, then reads either the local or the remote
        /// database according to the RemoteDatabase setting.
        /// </summary>
        private void onBarcodeScan(string barcodeScan)
        {
            ResetproizvodPodaci();
            ClearInput();
            if (barcodeScan != null && barcodeScan != "")
            {
                string barcodeFromCode = GetCodeFromBarcode(barcodeScan);

                if (!XmlHelpers.ReadXmlElementValue("RemoteDatabase"))
                    GetDataFromLocalDB(barcodeFromCode);
                else
                    SearchRemoteDatabase(barcodeFromCode);
            }
        }


        /// <summary>
        /// Camera variant of onBarcodeScan that also focuses the quantity field and opens the
        /// keyboard. A remote lookup fills the fields later from its thread, after this method has
        /// returned.
        /// </summary>
        private void onBarcodeScanCamera(string barcodeScan)
        {
            ResetproizvodPodaci();
            ClearInput();
            if (barcodeScan != null && barcodeScan != "")
            {
                string barcodeFromCode = GetCodeFromBarcode(barcodeScan);

                if (!XmlHelpers.ReadXmlElementValue("RemoteDatabase"))
                {
                    GetDataFromLocalDB(barcodeFromCode);
                    txtProizvodKolicina.RequestFocus();
                    SoftKeyboard.ShowSoftKeyboard(txtProizvodKolicina, this);
                }
                else
                {
                    SearchRemoteDatabase(barcodeFromCode);
                    txtProizvodKolicina.RequestFocus();
                    SoftKeyboard.ShowSoftKeyboard(txtProizvodKolicina, this);
                }
            }
        }

        /// <summary>
        /// Reacts only to the IME Search action. Empty input shows an invalid-barcode snackbar;
        /// otherwise the text is trimmed, the input cleared and the lookup started.
        /// </summary>
        private void Barcodetxt_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            String inputData = txtBarcodeInput.Text;
            if (e.ActionId == ImeAction.Search)
            {
                if (inputData == string.Empty)
                {
                    ShowCustomSnackbar(GetString(Resource.String.invalid_barcode), null, snackbarCoordinatorLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                }
                else
                {
                    if (!string.IsNullOrEmpty(XmlHelpers.GetXmlData("BarcodeTrimLength")))
                    {
                        int.TryParse(XmlHelpers.GetXmlData("BarcodeTrimLength"), out int barcodeTrimLength);
                        barcodeTextInput = txtBarcodeInput.Text.Substring(0, Math.Max(0, txtBarcodeInput.Text.Length - barcodeTrimLength));

                    }
                    else
                        barcodeTextInput = txtBarcodeInput.Text;

                    // The trimmed text is saved to barcodeTextInput before ClearInput empties the
                    // field it came from.
                    ClearInput();
                    onBarcodeTextInput(barcodeTextInput);
                }
            }
        }


        /// <summary>
        /// Returns the code to look up and sets QuantityFromBarcode. The quantity is reset to zero
        /// on every call so a previous weighed item's quantity can't carry over. Only with
        /// EnableGS1 on, a GS1Country set, a 13-character barcode and a 28 or 29 prefix is the
        /// barcode split into item code and quantity; every other input is returned unchanged with
        /// quantity zero.
        /// </summary>
        private string GetCodeFromBarcode(string barcode)
        {
            string barcodeFromCode = barcode;

            QuantityFromBarcode = Decimal.Zero;
            if (XmlHelpers.ReadXmlElementValue("EnableGS1"))
            {
                string selectedCountry = XmlHelpers.GetXmlData("GS1Country");
                // An unlisted country value matches no case below, so the barcode stays whole.
                if (!String.IsNullOrWhiteSpace(selectedCountry) && barcode.Length == 13 && (barcode.Substring(0, 2) == "28" || barcode.Substring(0, 2) == "29"))
                {
                    switch (selectedCountry)
                    {
                        //-----------GS1 CZ-----------//
                        case "CZ-EU":
                            // For "2812345012348": the item code is "1234" (characters 2 to 5) and
                            // the quantity is "01234" (characters 7 to 11) divided by 1000, which
                            // gives 1.234. Character 6 and the last character are not read.
                            barcodeFromCode = barcode.Substring(2, 4);
                            QuantityFromBarcode = Convert.ToInt32(barcode.Substring(7, 5)) / 1000m;
                            break;
                        //-----------GS1 HR-----------//
                        case "HR-EU":
                            // For "2812345012348": the item code is "12345" (characters 2 to 6)
                            // and the quantity is again 1234 / 1000 = 1.234. Characters 7 to 11
                            // must be digits for Convert.ToInt32.
                            barcodeFromCode = barcode.Substring(2, 5);
                            QuantityFromBarcode = Convert.ToInt32(barcode.Substring(7, 5)) / 1000m;
                            break;
                    }
                }
            }
            return barcodeFromCode;
        }

        private void onBarcodeTextInput(string barcodeTextInput)
        {
            ResetproizvodPodaci();
            if (barcodeTextInput != null && barcodeTextInput != "")
            {
                bool RemoteDatabase = XmlHelpers.ReadXmlElementValue("RemoteDatabase");

                string barcodeFromCode = GetCodeFromBarcode(barcodeTextInput);

                if (!RemoteDatabase)
                    GetDataFromLocalDB(barcodeFromCode);
                else
                    SearchRemoteDatabase(barcodeFromCode);
            }
        }

        /// <summary>
        /// Looks the code up in the local Product table and fills the form. Not found shows a
        /// snackbar and leaves only the code in the barcode field. Focus ends on the quantity field
        /// either way.
        /// </summary>
        private void GetDataFromLocalDB(string barcode)
        {
            // The code is shown before the lookup so it stays visible when no product matches.
            lbl_ProizvodBarcode.Text = barcode;
            SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
            // Stored barcodes are trimmed on both sides before comparing, and the first match is
            // used.
            Product product = db.Query<Product>("SELECT * FROM Product WHERE LTRIM(RTRIM(ProductBarcode)) = ?", barcode).FirstOrDefault();

            if (product != null)
            {
                // Here the column settings only act as switches: a value of "-" leaves the
                // matching field empty, while the data always comes from the fixed Product
                // properties.
                string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
                string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
                string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
                string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
                string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
                string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");

                OriginalPrice = product.ProductPrice;


                string cijenaProizvoda = "";
                if (PName != "-")
                    lbl_Proizvod.Text = product.ProductName;


                if (PCode != "-")
                    lbl_ProizvodCode.Text = product.ProductCode;

                if (PBarcode != "-")
                    lbl_ProizvodBarcode.Text = product.ProductBarcode;

                if (PQuantity != "-")
                    lbl_ProizvodKolicina.Text = string.Format("{0:F2}", product.ProductQuantity);

                // A GS1 weight barcode prefills the quantity to record, for example 1.234.
                if (QuantityFromBarcode != Decimal.Zero)
                    txtProizvodKolicina.Text = QuantityFromBarcode.ToString();

                if (PPrice != "-")
                    cijenaProizvoda = string.Format("{0:F2}", product.ProductPrice);

                if (PMUnit != "-")
                    lbl_JmjeraProizvodaView.Text = product.ProductMeasurementUnit;

                if (PPrice != "-")
                    lbl_ProizvodCijena.Text = cijenaProizvoda;

                txtProizvodKolicina.RequestFocus();
            }
            else
            {
                string alertTitle = GetString(Resource.String.bar_code_not_found);
                string globalOK = GetString(Resource.String.globalOK);

                ShowCustomSnackbar(alertTitle, globalOK, snackbarCoordinatorLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                txtProizvodKolicina.RequestFocus();
            }
            db.Close();
        }

        /// <summary>
        /// Runs the configured remote query for one barcode on a worker thread, then fills the form
        /// through RunOnUiThread. Any failure inside the thread shows the offline banner and
        /// repeats the lookup locally. Errors before the thread starts are handled by the outer
        /// catch in the same way, but synchronously.
        /// </summary>
        private void SearchRemoteDatabase(string barcodeScan)
        {
            LoadingContainer.Visibility = ViewStates.Visible;

            //From XML
            string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            // SQLQuery is the base SELECT from settings; the barcode condition is appended to it
            // below.
            string SQLQuery = XmlHelpers.GetXmlData("SQLQuery");

            string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
            string PBarcodeT = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
            string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
            string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
            string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");

            try
            {
                string changeQuery;
                string fromKeyword = "FROM";
                int fromIndex = SQLQuery.IndexOf(fromKeyword);
                // The barcode column is qualified with the table's alias: the word after the table
                // name that follows the first "FROM" (or after its AS), so "SELECT ... FROM Items i"
                // gives "i". Without an alias, as in "FROM Items WHERE ...", the table name is used.
                string tableAlias = SqlConnectionHelpers.TableAlias(SQLQuery.Substring(fromIndex + fromKeyword.Length));
                string FinalQuery = "";
                changeQuery = SQLQuery;

                // With "SELECT * FROM Items i" and barcode column "Barcode" this gives "... WHERE
                // LTRIM(RTRIM(i.Barcode)) = @barcode"; an existing WHERE gets an AND instead.
                // Contains is case-sensitive, so a lowercase "where" counts as absent.
                if (changeQuery.Contains("WHERE"))
                    FinalQuery = changeQuery + " AND LTRIM(RTRIM(" + tableAlias + "." + PBarcode + ")) = @barcode";
                else
                    FinalQuery = changeQuery + " WHERE LTRIM(RTRIM(" + tableAlias + "." + PBarcode + ")) = @barcode";

                // Network work runs off the UI thread. The thread writes only its own locals and
                // OriginalPrice, and every view update is posted with RunOnUiThread.
                new Thread(() =>
                {
                    string productName = "";
                    // Defaults to the searched code, so the barcode field still shows it when no
                    // row comes back.
                    string productBarcode = barcodeScan;
                    string measurementUnit = "";
                    decimal quantity = Decimal.Zero;
                    decimal price = Decimal.Zero;
                    string pCode = "";
                    int errCounter = 0;
                    // Becomes true only when the query returns rows; otherwise the price field is
                    // left untouched.
                    bool priceEnabled = false;

                    // "MSSQL" or an empty setting selects SQL Server; any other value, "MySQL"
                    // included, selects MySQL.
                    switch (XmlHelpers.GetXmlData("SqlServerType"))
                    {
                        case "MSSQL":
                        case "":
                            try
                            {
                                using System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(SqlConnectionHelpers.GetConnectionString(2));

                                SqlCommand cmd = new SqlCommand();
                                cmd.CommandText = FinalQuery;
                                cmd.CommandType = System.Data.CommandType.Text;
                                // The barcode value is bound as a parameter; only the column name
                                // and alias are spliced into the text.
                                cmd.Parameters.AddWithValue("@barcode", barcodeScan);
                                cmd.Connection = conn;
                                conn.Open();

                                using SqlDataReader reader = cmd.ExecuteReader();

                                if (reader.HasRows)
                                {
                                    priceEnabled = true;
                                    // Every row overwrites the previous values, so with several
                                    // matches the last row wins.
                                    while (reader.Read())
                                    {
                                        if (PName != "-")
                                            productName = reader[PName].ToString();

                                        if (PBarcode != "-")
                                            productBarcode = reader[PBarcodeT].ToString();

                                        if (PQuantity != "-")
                                        {
                                            Decimal localDecimal = 0.0M;
                                            // Quantity is taken only from decimal or int values;
                                            // any other type leaves 0. The result is rounded to
                                            // two places, so 3.456 becomes 3.46.
                                            bool decimalVal = FormatHelpers.IsDecimal(reader[PQuantity]);
                                            bool intValue = FormatHelpers.IsInt(reader[PQuantity]);
                                            if (decimalVal == true)
                                                localDecimal = (Decimal)reader[PQuantity];
                                            else if (intValue == true)
                                                localDecimal = (Decimal)(int)reader[PQuantity];
                                            quantity = Decimal.Round(localDecimal, 2);
                                        }

                                        if (PMUnit != "-")
                                            measurementUnit = reader[PMUnit].ToString();

                                        if (PPrice != "-")
                                        {
                                            Decimal tempDecimal = 0.0M;
                                            // Price accepts decimal values directly and money
                                            // values through FormatHelpers.ConvertToDecimal;
                                            // anything else gives 0.
                                            bool decimalVal = FormatHelpers.IsDecimal(reader[PPrice]);
                                            bool moneyVal = FormatHelpers.IsMoney(reader[PPrice]);
                                            if (decimalVal == true)
                                                tempDecimal = (Decimal)reader[PPrice];
                                            else if (moneyVal == true)
                                                tempDecimal = FormatHelpers.ConvertToDecimal(reader[PPrice]);
                                            price = Decimal.Round(tempDecimal, 2);
                                        }

                                        if (PCode != "-")
                                            pCode = reader[PCode].ToString();
                                    }
                                }
                                else
                                {
                                    // No rows still counts as success: errCounter stays 0, so the
                                    // form gets the searched code, empty texts and "0.00" stock.
                                    string alertTitle = GetString(Resource.String.bar_code_not_found);
                                    string globalOK = GetString(Resource.String.globalOK);

                                    ShowCustomSnackbar(alertTitle, globalOK, snackbarCoordinatorLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                                    priceEnabled = false;
                                }
                                reader.Close();
                                conn.Close();
                            }
                            catch (SqlException e) when (e.Number == 17)
                            {
                                string outPutErr = GetString(Resource.String.mssql_server_error);
                                errCounter++;
                                return;
                            }
                            catch (SqlException e) when (e.Number == 18456)
                            {
                                string outPutErr = GetString(Resource.String.mssql_login_failed);
                                errCounter++;
                                return;
                            }
                            catch (SqlException e) when (e.Number == 4060)
                            {
                                string outPutErr = GetString(Resource.String.mssql_login_error);
                                errCounter++;
                                return;
                            }
                            catch (SocketException e) when (e.ErrorCode == (int)SocketError.NetworkUnreachable)
                            {
                                string outPutErr = GetString(Resource.String.mssql_login_error);
                                errCounter++;
                                return;
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("Greška: " + e);
                                errCounter++;
                                return;
                            }
                            finally
                            {
                                // Runs after success and after every return from a catch. It hides
                                // the spinner and either shows the results or falls back to the
                                // local table.
                                RunOnUiThread(() => LoadingContainer.Visibility = ViewStates.Gone);

                                if (errCounter == 0)
                                {
                                    //GetDB Data and assign it to variables  
                                    string nazivProizvoda = "";
                                    string jdm = "";
                                    string kolicina = "";
                                    string cijena = "";

                                    OriginalPrice = price;

                                    if (PName != "-")
                                        nazivProizvoda = productName;

                                    if (PMUnit != "-")
                                        jdm = measurementUnit;

                                    // With no rows the quantity is 0 and shows as "0.00".
                                    if (PQuantity != "-")
                                        kolicina = string.Format("{0:F2}", quantity);

                                    if (PPrice != "-")
                                        cijena = string.Format("{0:F2}", price);

                                    //Show Details Sections
                                    RunOnUiThread(() => lbl_ProizvodBarcode.Text = (productBarcode.ToString()));
                                    RunOnUiThread(() => lbl_Proizvod.Text = (nazivProizvoda.ToString()));
                                    RunOnUiThread(() => lbl_JmjeraProizvodaView.Text = jdm.ToString());
                                    RunOnUiThread(() => lbl_ProizvodKolicina.Text = kolicina.ToString());
                                    RunOnUiThread(() => lbl_ProizvodCode.Text = pCode.ToString());

                                    // The price is filled only when rows were found.
                                    if (priceEnabled == true)
                                        RunOnUiThread(() => lbl_ProizvodCijena.Text = (cijena.ToString()));

                                    // A GS1 quantity overrides the quantity field after the remote
                                    // values are shown.
                                    if (QuantityFromBarcode != Decimal.Zero)
                                        RunOnUiThread(() => txtProizvodKolicina.Text = QuantityFromBarcode.ToString());

                                    RunOnUiThread(() => txtProizvodKolicina.RequestFocus());
                                    RunOnUiThread(() => HideOfflineText());
                                }
                                else if (errCounter > 0)
                                {
                                    RunOnUiThread(() => offlineLayout.Visibility = ViewStates.Visible);
                                    // The local lookup is posted to the UI thread because it
                                    // writes to views.
                                    RunOnUiThread(() => GetDataFromLocalDB(barcodeScan));
                                }
                            }
                            break;
                        // Mirrors the SQL Server branch, but every exception counts as a failure.
                        case "MySQL":
                        default:
                            try
                            {
                                using MySqlConnection mconn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(2));
                                MySqlCommand mCmd = new MySqlCommand();
                                mCmd.CommandText = FinalQuery;
                                mCmd.CommandType = System.Data.CommandType.Text;
                                mCmd.Parameters.AddWithValue("@barcode", barcodeScan);
                                mCmd.Connection = mconn;
                                mconn.Open();

                                using MySqlDataReader mReader = mCmd.ExecuteReader();

                                if (mReader.HasRows)
                                {
                                    priceEnabled = true;
                                    while (mReader.Read())
                                    {

                                        if (PName != "-")
                                            productName = mReader[PName].ToString();

                                        if (PBarcode != "-")
                                            productBarcode = mReader[PBarcodeT].ToString();

                                        if (PQuantity != "-")
                                        {
                                            Decimal localDecimal = 0.0M;
                                            bool decimalVal = FormatHelpers.IsDecimal(mReader[PQuantity]);
                                            bool intValue = FormatHelpers.IsInt(mReader[PQuantity]);
                                            if (decimalVal == true)
                                                localDecimal = (Decimal)mReader[PQuantity];
                                            else if (intValue == true)
                                                localDecimal = (Decimal)(int)mReader[PQuantity];
                                            quantity = Decimal.Round(localDecimal, 2);
                                        }

                                        if (PMUnit != "-")
                                            measurementUnit = mReader[PMUnit].ToString();

                                        if (PPrice != "-")
                                        {
                                            Decimal tempDecimal = 0.0M;
                                            bool decimalVal = FormatHelpers.IsDecimal(mReader[PPrice]);
                                            bool moneyVal = FormatHelpers.IsMoney(mReader[PPrice]);
                                            if (decimalVal == true)
                                                tempDecimal = (Decimal)mReader[PPrice];
                                            else if (moneyVal == true)
                                                tempDecimal = FormatHelpers.ConvertToDecimal(mReader[PPrice]);
                                            price = Decimal.Round(tempDecimal, 2);
                                        }

                                        if (PCode != "-")
                                            pCode = mReader[PCode].ToString();
                                    }
                                }
                                else
                                {
                                    string alertTitle = GetString(Resource.String.bar_code_not_found);
                                    string globalOK = GetString(Resource.String.globalOK);

                                    ShowCustomSnackbar(alertTitle, globalOK, snackbarCoordinatorLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                                    priceEnabled = false;
                                }
                                mReader.Close();
                                mconn.Close();
                            }
                            catch (Exception)
                            {
                                errCounter++;
                                return;
                            }
                            finally
                            {
                                // Same success-or-fallback step as in the SQL Server branch, after
                                // the MySQL query.
                                RunOnUiThread(() => LoadingContainer.Visibility = ViewStates.Gone);

                                if (errCounter == 0)
                                {
                                    //GetDB Data and assign it to variables  
                                    string nazivProizvoda = "";
                                    string jdm = "";
                                    string kolicina = "";
                                    string cijena = "";

                                    OriginalPrice = price;

                                    if (PName != "-")
                                        nazivProizvoda = productName;

                                    if (PMUnit != "-")
                                        jdm = measurementUnit;

                                    if (PQuantity != "-")
                                        kolicina = string.Format("{0:F2}", quantity);

                                    if (PPrice != "-")
                                        cijena = string.Format("{0:F2}", price);

                                    //Show Details Sections
                                    RunOnUiThread(() => lbl_ProizvodBarcode.Text = (productBarcode.ToString()));
                                    RunOnUiThread(() => lbl_Proizvod.Text = (nazivProizvoda.ToString()));
                                    RunOnUiThread(() => lbl_JmjeraProizvodaView.Text = jdm.ToString());
                                    RunOnUiThread(() => lbl_ProizvodKolicina.Text = kolicina.ToString());
                                    RunOnUiThread(() => lbl_ProizvodCode.Text = pCode.ToString());

                                    if (priceEnabled == true)
                                        RunOnUiThread(() => lbl_ProizvodCijena.Text = (cijena.ToString()));

                                    if (QuantityFromBarcode != Decimal.Zero)
                                        RunOnUiThread(() => txtProizvodKolicina.Text = QuantityFromBarcode.ToString());

                                    RunOnUiThread(() => txtProizvodKolicina.RequestFocus());

                                    RunOnUiThread(() => HideOfflineText());
                                }
                                else if (errCounter > 0)
                                {
                                    RunOnUiThread(() => offlineLayout.Visibility = ViewStates.Visible);
                                    RunOnUiThread(() => GetDataFromLocalDB(barcodeScan));
                                }
                            }
                            break;
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                if (LoadingContainer.Visibility == ViewStates.Visible)
                    LoadingContainer.Visibility = ViewStates.Gone;

                string StatusTitle = GetString(Resource.String.mssql_database_virtual);

                offlineLayout.Visibility = ViewStates.Visible;

                // Falls back to the local table on the UI thread, with the offline banner shown.
                GetDataFromLocalDB(barcodeScan);
            }
        }

        /// <summary>
        /// Hides the offline banner after a successful remote lookup.
        /// </summary>
        private void HideOfflineText()
        {
            if (offlineLayout.Visibility == ViewStates.Visible)
                offlineLayout.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The request code is not checked, so any OK result is read as an item search result. The
        /// form is filled from string extras; fields whose column setting is "-" keep their current
        /// text. A non-OK result returns focus or the keyboard to the barcode input.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            bool disableAutoKeyboard = XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard");

            if (resultCode == Result.Ok)
            {
                string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
                string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
                string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
                string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
                string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
                string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");

                // Only the price is cleared first, so a hidden price column leaves it empty rather
                // than stale.
                lbl_ProizvodCijena.Text = "";
                // Expects a productPriceCode extra that decimal.Parse accepts in the current
                // culture.
                OriginalPrice = decimal.Parse(data.GetStringExtra("productPriceCode"));

                if (disableAutoKeyboard == false)
                    SoftKeyboard.ShowSoftKeyboard(txtProizvodKolicina, this);
                else
                    txtProizvodKolicina.RequestFocus();

                if (PName != "-")
                    lbl_Proizvod.Text = data.GetStringExtra("productNameCode");

                if (PCode != "-")
                    lbl_ProizvodCode.Text = data.GetStringExtra("productCodeCode").Trim();

                if (PBarcode != "-")
                    lbl_ProizvodBarcode.Text = data.GetStringExtra("productBarcodeCode").Trim();

                if (PMUnit != "-")
                    lbl_JmjeraProizvodaView.Text = data.GetStringExtra("productMeasurementUnitCode");

                // The price extra is parsed by the helper and shown with two decimals.
                if (PPrice != "-")
                    lbl_ProizvodCijena.Text = string.Format("{0:F2}", FormatHelpers.GetDobleParsedVale(data.GetStringExtra("productPriceCode")));

                // The stock quantity extra is rounded to two places for display.
                if (PQuantity != "-")
                    lbl_ProizvodKolicina.Text = FormatHelpers.GetRoundedValue(data.GetStringExtra("productproductQuantityCode"), 2);
            }
            else
            {
                if (disableAutoKeyboard == false)
                    SoftKeyboard.ShowSoftKeyboard(txtBarcodeInput, this);
                else
                    txtBarcodeInput.RequestFocus();
            }
        }

        /// <summary>
        /// Clears the eight product fields. It does not touch the barcode input or
        /// QuantityFromBarcode.
        /// </summary>
        private void ResetproizvodPodaci()
        {
            lbl_ProizvodBarcode.Text = string.Empty;
            lbl_Proizvod.Text = string.Empty;
            lbl_JmjeraProizvodaView.Text = string.Empty;
            txtProizvodKolicina.Text = string.Empty;
            lbl_ProizvodCijena.Text = string.Empty;
            lbl_ProizvodKolicina.Text = string.Empty;
            lbl_ProizvodCode.Text = string.Empty;
            txt_note.Text = string.Empty;
        }

        /// <summary>
        /// Modal alert with the app's alert icon; its OK button only dismisses it.
        /// </summary>
        private void ShowAlert(string title, string message)
        {
            AlertDialog.Builder builder;
            builder = new AlertDialog.Builder(this);
            string globalOk = GetString(Resource.String.globalOK);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetIcon(Resource.Drawable.AlertIcon);
            builder.SetPositiveButton(globalOk, (senderAlert, args) =>
            {

            });
            builder.Show();
        }
    }
}
