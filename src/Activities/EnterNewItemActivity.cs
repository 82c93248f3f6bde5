/*
 * Lets the user enter or edit one product record (barcode, name, code, measurement unit, quantity
 * and price) and write it to the local SQLite Product table. OnCreate reads the launching intent's
 * mode and item id. In edit mode it fills the fields from the stored row, and each save updates
 * that row; any other mode inserts a new row. Every save runs all the Validate methods first, and
 * they report failure through the shared IsDataValid flag. A camera scan, started after a runtime
 * permission check, fills the barcode field with the decoded text, optionally shortened from the
 * end by a configured length.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Text;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.TextField;
using DroidApp.DataModel;
using DroidApp.Helpers;
using SQLite;
using System;
using System.Linq;
using ZXing.Mobile;

namespace DroidApp.Activities
{
    /// <summary>
    /// Registered as an Android activity; it expects INTENT_MODE and SELECTED_ITEM_ID as int extras
    /// in the intent that starts it.
    /// </summary>
    [Activity(Label = "EnterNewItemActivity")]
    public class EnterNewItemActivity : AppCompatActivity
    {
        /// <summary>
        /// Created once in OnCreate and reused by every scan, while KameraScan replaces its custom
        /// overlay each time.
        /// </summary>
        private MobileBarcodeScanner scanner;
        private TextInputEditText txtBarcode, txtProizvod, txtProizvodCode, txtJedinicaMjere, txtKolicina, txtCijena;
        /// <summary>
        /// These stay null until the matching Validate method first looks them up, which is why the
        /// TextChanged handlers check for null before clearing an error.
        /// </summary>
        private TextInputLayout input_layout_barcode, input_layout_pcode, input_layout_item, input_layout_quantity, input_layout_price, input_layout_munit;
        private AndroidX.CoordinatorLayout.Widget.CoordinatorLayout deviceCoordinatorLayout;
        private Button btnBarcode, btnInsertNewItem, btnSave, btnBack;
        /// <summary>
        /// Shared across one save attempt. Any failing validator sets it false, and UpdateItem or
        /// InsertNewItem set it back to true after showing the failure message, so a stale false
        /// never blocks the next attempt.
        /// </summary>
        private bool IsDataValid = true;
        /// <summary>
        /// Request code passed to RequestPermissions and matched again in
        /// OnRequestPermissionsResult.
        /// </summary>
        private const int RequestPermissionCameraId = 0;
        private readonly string[] PermissionsCamera = { Android.Manifest.Permission.Camera };
        private ToggleButton torchToggleButton;
        /// <summary>
        /// Both are -1 when the extra is missing; SELECTED_ITEM_ID is the ProductId that
        /// LoadSelectedItem reads and UpdateItem writes.
        /// </summary>
        private int INTENT_MODE, SELECTED_ITEM_ID;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_new_input_items);
            //------------ barcode libs
            MobileBarcodeScanner.Initialize(Application);
            scanner = new MobileBarcodeScanner();

            Intent incomingIntent = Intent;
            INTENT_MODE = incomingIntent.GetIntExtra("INTENT_MODE", -1);
            SELECTED_ITEM_ID = incomingIntent.GetIntExtra("SELECTED_ITEM_ID", -1);

            txtBarcode = FindViewById<TextInputEditText>(Resource.Id.txtBarcode);
            txtProizvod = FindViewById<TextInputEditText>(Resource.Id.txtProizvod);
            txtProizvodCode = FindViewById<TextInputEditText>(Resource.Id.txtProizvodCode);
            txtJedinicaMjere = FindViewById<TextInputEditText>(Resource.Id.txtJedinicaMjere);
            txtKolicina = FindViewById<TextInputEditText>(Resource.Id.txtKolicina);
            txtCijena = FindViewById<TextInputEditText>(Resource.Id.txtCijena);
            btnSave = FindViewById<Button>(Resource.Id.btnSave);

            deviceCoordinatorLayout = FindViewById<AndroidX.CoordinatorLayout.Widget.CoordinatorLayout>(Resource.Id.device_coordinator_layout);

            //btnKameraScan
            btnBarcode = FindViewById<Button>(Resource.Id.btnBarcode);
            btnBarcode.Click += Btn_KameraScan_Click;

            //btnInsertNewItem
            btnInsertNewItem = FindViewById<Button>(Resource.Id.btnInsertNewItem);
            btnInsertNewItem.Click += BtnInsertNewItem_Click;
            // Both buttons share one handler, so both follow the same edit-or-insert choice.
            btnSave.Click += BtnInsertNewItem_Click;


            //izlaz iz app
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            // Hides the keyboard for the focused view, then closes the activity without saving
            // anything.
            btnBack.Click += (a, b) => { SoftKeyboard.HideSoftKeyboard(CurrentFocus, this); Finish(); };


            //------ promjena EditText border color when INPUT Is Valid
            txtBarcode.TextChanged += (a, b) => { if (input_layout_barcode != null) { input_layout_barcode.Error = null; input_layout_barcode.ErrorEnabled = false; } };
            // Pressing Next moves focus along barcode, name, code, unit, quantity, price, and
            // SetSelection puts the cursor after any existing text so typing appends to it.
            txtBarcode.EditorAction += (object s, TextView.EditorActionEventArgs e) => { if (e.ActionId == Android.Views.InputMethods.ImeAction.Next) { txtProizvod.RequestFocus(); txtProizvod.SetSelection(txtProizvod.Text.Length); } };
            txtProizvod.TextChanged += (a, b) => { if (input_layout_item != null) { input_layout_item.Error = null; input_layout_item.ErrorEnabled = false; } };
            txtProizvod.EditorAction += (object s, TextView.EditorActionEventArgs e) => { if (e.ActionId == Android.Views.InputMethods.ImeAction.Next) { txtProizvodCode.RequestFocus(); txtProizvodCode.SetSelection(txtProizvodCode.Text.Length); } };
            txtProizvodCode.TextChanged += (a, b) => { if (input_layout_pcode != null) { input_layout_pcode.Error = null; input_layout_pcode.ErrorEnabled = false; } };
            txtProizvodCode.EditorAction += (object s, TextView.EditorActionEventArgs e) => { if (e.ActionId == Android.Views.InputMethods.ImeAction.Next) { txtJedinicaMjere.RequestFocus(); txtJedinicaMjere.SetSelection(txtJedinicaMjere.Text.Length); } };
            txtJedinicaMjere.TextChanged += (a, b) => { if (input_layout_munit != null) { input_layout_munit.Error = null; input_layout_munit.ErrorEnabled = false; } };
            txtJedinicaMjere.EditorAction += (object s, TextView.EditorActionEventArgs e) => { if (e.ActionId == Android.Views.InputMethods.ImeAction.Next) { txtKolicina.RequestFocus(); txtKolicina.SetSelection(txtKolicina.Text.Length); } };
            txtKolicina.TextChanged += (a, b) => { if (input_layout_quantity != null) { input_layout_quantity.Error = null; input_layout_quantity.ErrorEnabled = false; } };
            txtKolicina.EditorAction += (object s, TextView.EditorActionEventArgs e) => { if (e.ActionId == Android.Views.InputMethods.ImeAction.Next) { txtCijena.RequestFocus(); txtCijena.SetSelection(txtCijena.Text.Length); } };
            txtCijena.TextChanged += (a, b) => { if (input_layout_price != null) { input_layout_price.Error = null; input_layout_price.ErrorEnabled = false; } };
            // Price is the last field, so its handler saves instead of moving focus on.
            txtCijena.EditorAction += TxtCijena_EditorAction;

            // Filling the fields here fires the TextChanged handlers above, which do nothing yet
            // because the layouts are still null.
            if (INTENT_MODE == (int)DataInputModeEnum.Edit)
            {
                LoadSelectedItem();
            }

            // A true setting gives the barcode field a text keyboard that accepts letters;
            // otherwise ClassNumber limits input to digits.
            if (XmlHelpers.ReadXmlElementValue("BarcodeAlphanumericAllowed"))
            {
                txtBarcode.InputType = InputTypes.ClassText;
            }
            else
            {
                txtBarcode.InputType = InputTypes.ClassNumber;
            }
        }

        private void BtnInsertNewItem_Click(object sender, EventArgs e)
        {
            if (INTENT_MODE == (int)DataInputModeEnum.Edit)
            {
                UpdateItem();
            }
            else
            {
                InsertNewItem();
            }
        }

        private void LoadSelectedItem()
        {
            // Each database operation in this class opens its own connection and closes it when
            // that operation is done.
            var dbConnection = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());

            var query = dbConnection.Table<Product>();
            var item = query.Where(x => x.ProductId == SELECTED_ITEM_ID).FirstOrDefault();

            txtBarcode.Text = item.ProductBarcode;
            txtProizvod.Text = item.ProductName;
            txtProizvodCode.Text = item.ProductCode;
            txtJedinicaMjere.Text = item.ProductMeasurementUnit;
            // "F" uses the current culture's default number of decimal digits, e.g. 3.5 shows as
            // "3.50" with two digits, and the validators parse it back under the same culture.
            txtKolicina.Text = item.ProductQuantity.ToString("F");
            txtCijena.Text = item.ProductPrice.ToString("F");
            dbConnection.Close();

            txtBarcode.RequestFocus();
        }

        private void TxtCijena_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Other editor actions on the price field, such as Next, are ignored.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                if (INTENT_MODE == (int)DataInputModeEnum.Edit)
                {
                    UpdateItem();
                }
                else
                {
                    InsertNewItem();
                }
            }
        }

        private void UpdateItem()
        {
            // The barcode's position in the argument list must match the first placeholder, ProductBarcode.
            var SavingBarcode = ValidateBarcode();
            // All six validators run before the flag check, so every invalid field shows its error
            // at once, not just the first one.
            var proizvodSifra = ValidateProductCode();
            var SavingProizvod = ValidateProductName();
            var SavingJedMjere = ValidateProductMUnit();
            var SavingKolicina = ValidateProductQuantity();
            var SavingCijena = ValidateProductPrice();

            if (IsDataValid == true)
            {
                var dbConnection = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
                // The values bind to the ? placeholders in order, so proizvodSifra comes after the
                // price because ProductCode is the sixth placeholder, and SELECTED_ITEM_ID fills
                // the WHERE clause.
                dbConnection.Query<Product>("UPDATE Product Set ProductBarcode = ?, ProductName = ?, ProductMeasurementUnit = ?, ProductQuantity = ?, ProductPrice = ?, ProductCode = ? WHERE ProductId = ?",
                    SavingBarcode, SavingProizvod, SavingJedMjere, SavingKolicina, SavingCijena, proizvodSifra, SELECTED_ITEM_ID);
                dbConnection.Close();
                SoftKeyboard.HideSoftKeyboard(CurrentFocus, this); //Hide keyboard
                // Only the fields are cleared. INTENT_MODE and SELECTED_ITEM_ID stay as they were,
                // so another save from this screen updates the same row again.
                ResetInputFields();

                ShowSnackbarMessage(GetString(Resource.String.snackbar_updated_success), Android.Graphics.Color.White);
            }
            else
            {
                ShowSnackbarMessage(GetString(Resource.String.snackbar_fill_inputs_text), Android.Graphics.Color.Red);
                IsDataValid = true; //reset flag
            }

        }


        private void InsertNewItem()
        {
            // The initializer calls the validators in the order written. Each one runs even after
            // an earlier one fails, so all errors appear; the object is always built, but it is
            // inserted only when the flag is still true.
            var saveProduct = new Product
            {
                ProductBarcode = ValidateBarcode(),
                ProductCode = ValidateProductCode(),
                ProductName = ValidateProductName(),
                ProductMeasurementUnit = ValidateProductMUnit(),
                ProductQuantity = ValidateProductQuantity(),
                ProductPrice = ValidateProductPrice(),
            };

            if (IsDataValid == true)
            {
                var dbConnection = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
                dbConnection.Insert(saveProduct);
                dbConnection.Close();

                ResetInputFields();
                SoftKeyboard.HideSoftKeyboard(CurrentFocus, this); //Hide keyboard

                ShowSnackbarMessage(GetString(Resource.String.snackbar_insert_success), Android.Graphics.Color.White);
            }
            else
            {
                ShowSnackbarMessage(GetString(Resource.String.snackbar_fill_inputs_text), Android.Graphics.Color.Red);
                IsDataValid = true; //reset flag
            }
        }

        /// <summary>
        /// Clearing the text also fires each field's TextChanged handler, which removes any error
        /// still shown on that field.
        /// </summary>
        private void ResetInputFields()
        {
            txtBarcode.Text = string.Empty;
            txtCijena.Text = string.Empty;
            txtJedinicaMjere.Text = string.Empty;
            txtKolicina.Text = string.Empty;
            txtProizvod.Text = string.Empty;
            txtProizvodCode.Text = string.Empty;
        }

        /// <summary>
        /// Callers pass white text for success and red text for validation failures; the message
        /// always uses the long duration.
        /// </summary>
        private void ShowSnackbarMessage(string message, Android.Graphics.Color textColor)
        {
            InterfaceHelpers.ShowCustomSnackbar(message,
                null,
                deviceCoordinatorLayout,
                textColor,
                Android.Graphics.Color.White,
                TypefaceStyle.Bold,
                CustomSnackbarLenght.LengthLong);
        }

        /// <summary>
        /// An empty price counts as zero and is valid. Text that Decimal.TryParse rejects under the
        /// current culture, such as "12x", sets an error on the layout, clears IsDataValid and also
        /// returns zero.
        /// </summary>
        private decimal ValidateProductPrice()
        {
            input_layout_price = FindViewById<TextInputLayout>(Resource.Id.input_layout_price);
            // Only the exact empty string is optional. A lone space is not empty and fails
            // TryParse, so it is flagged as a format error.
            if (txtCijena.Text == string.Empty)
            {
                return decimal.Zero;
            }

            decimal outDecimal = decimal.Zero;
            if (Decimal.TryParse(txtCijena.Text, out outDecimal))
            {
                return outDecimal;
            }
            else
            {
                input_layout_price.Error = GetString(Resource.String.input_number_format_decimal);
                IsDataValid = false;
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Follows the same rules as the price: empty means zero, and unparsable text sets an error
        /// and clears IsDataValid.
        /// </summary>
        private decimal ValidateProductQuantity()
        {
            input_layout_quantity = FindViewById<TextInputLayout>(Resource.Id.input_layout_quantity);
            if (txtKolicina.Text == string.Empty)
            {
                return decimal.Zero;
            }

            decimal outDecimal = decimal.Zero;
            if (Decimal.TryParse(txtKolicina.Text, out outDecimal))
            {
                return outDecimal;
            }
            else
            {
                input_layout_quantity.Error = GetString(Resource.String.validation_number_format_quantity);
                IsDataValid = false;
                return decimal.Zero;
            }
        }

        /// <summary>
        /// The unit is optional and never flagged. The layout is looked up only so its TextChanged
        /// handler has something to clear.
        /// </summary>
        private string ValidateProductMUnit()
        {
            input_layout_munit = FindViewById<TextInputLayout>(Resource.Id.input_layout_munit);
            if (txtJedinicaMjere.Text == string.Empty)
            {
                return string.Empty;
            }
            else
            {
                return txtJedinicaMjere.Text;
            }
        }

        /// <summary>
        /// The name and the barcode may not both be empty. With the name empty and a barcode
        /// present, this returns empty without an error; with both empty it flags the name.
        /// ValidateBarcode mirrors this, so both fields show an error.
        /// </summary>
        private string ValidateProductName()
        {
            input_layout_item = FindViewById<TextInputLayout>(Resource.Id.input_layout_item);
            if (txtProizvod.Text == string.Empty)
            {
                if (txtBarcode.Text == string.Empty)
                {
                    //both inputs are invalid
                    input_layout_item.Error = GetString(Resource.String.input_invalid_item);
                    IsDataValid = false;
                    return string.Empty;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return txtProizvod.Text;
            }
        }

        /// <summary>
        /// The product code is optional and returned as typed, with no error set.
        /// </summary>
        private string ValidateProductCode()
        {
            input_layout_pcode = FindViewById<TextInputLayout>(Resource.Id.input_layout_pcode);
            if (txtProizvodCode.Text == string.Empty)
            {
                return string.Empty;
            }
            else
            {
                return txtProizvodCode.Text;
            }
        }

        /// <summary>
        /// Counterpart of ValidateProductName: an empty barcode is flagged only when the name is
        /// empty too.
        /// </summary>
        private string ValidateBarcode()
        {
            input_layout_barcode = FindViewById<TextInputLayout>(Resource.Id.input_layout_barcode);
            if (txtBarcode.Text == string.Empty)
            {
                if (txtProizvod.Text == string.Empty)
                {
                    //both inputs are invalid
                    input_layout_barcode.Error = GetString(Resource.String.input_invalid_barcode);
                    IsDataValid = false;
                    return string.Empty;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return txtBarcode.Text;
            }
        }

        /// <summary>
        /// Only the camera request code is handled. grantResults[0] is checked because a single
        /// permission was requested, and an empty array counts as denied.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestPermissionCameraId:
                    {
                        if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                        {
                            // Granting the permission starts the scan right away, so the user does
                            // not have to tap the button again.
                            KameraScan();
                        }
                        else
                        {
                            var requestDenied = GetString(Resource.String.permisson_denied);
                            Android.Widget.Toast.MakeText(this, requestDenied, Android.Widget.ToastLength.Long).Show();
                        }
                        break;
                    }
            }
        }


        /// <summary>
        /// Below Android M, permissions are granted at install time, so the scan starts at once. On
        /// M and later, the scan starts from OnRequestPermissionsResult after a request is made.
        /// </summary>
        private void GetCameraPermission()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission("android.permission-group.CAMERA") != Android.Content.PM.Permission.Granted)
                {
                    RequestPermissions(PermissionsCamera, RequestPermissionCameraId);
                }
            }
            else
            {
                KameraScan();
            }
        }


        private void Btn_KameraScan_Click(object sender, System.EventArgs e)
        {
            GetCameraPermission();
        }


        /// <summary>
        /// This is async void, so the click returns at once and the result is handled after Scan
        /// completes. Each call inflates a new overlay whose toggle flips the torch against its
        /// current state.
        /// </summary>
        private async void KameraScan()
        {
            scanner.UseCustomOverlay = true;
            var customOverlay = LayoutInflater.FromContext(this).Inflate(Resource.Layout.zxing_camera_overlay_padding, null);
            scanner.CustomOverlay = customOverlay;
            torchToggleButton = customOverlay.FindViewById<ToggleButton>(Resource.Id.toggle_flashlight);
            torchToggleButton.Click += (sender, e) => { scanner.Torch(!scanner.IsTorchOn); };
            var result = await scanner.Scan();
            HandleScanRes(result);
        }


        /// <summary>
        /// A null result or empty decoded text leaves the barcode field unchanged and plays no
        /// beep.
        /// </summary>
        private void HandleScanRes(ZXing.Result res)
        {
            if (res != null)
            {
                if (!string.IsNullOrEmpty(res.Text))
                {
                    // A new player is created for every successful scan, and it starts from its
                    // Prepared handler once Prepare returns; it is released when the beep ends.
                    var player = new MediaPlayer();
                    var assetDescriptor = Android.App.Application.Context.Assets.OpenFd("Beep.mp3");
                    player.Prepared += (s, e) =>
                    {
                        player.Start();
                    };
                    player.Completion += (s, e) => player.Release();
                    player.SetDataSource(assetDescriptor.FileDescriptor, assetDescriptor.StartOffset, assetDescriptor.Length);
                    assetDescriptor.Close();
                    player.Prepare();

                    // An absent or empty setting means the scanned text is used whole.
                    var trimmLenght = XmlHelpers.GetXmlData("BarcodeTrimLength");
                    if (!string.IsNullOrEmpty(trimmLenght))
                    {
                        int.TryParse(trimmLenght, out int trimmLenghValue);

                        // Removes trimmLenghValue characters from the end and keeps the start,
                        // e.g. scanned "1234567890" with a setting of "2" becomes "12345678". A
                        // non-numeric setting removes nothing, and a code no longer than the
                        // setting leaves the field empty.
                        txtBarcode.Text = res.Text.Substring(0, Math.Max(0, res.Text.Length - trimmLenghValue));
                    }
                    else
                    {
                        txtBarcode.Text = res.Text;
                    }
                }
            }
        }
    }
}
