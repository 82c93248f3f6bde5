/*
 * Looks up a product by barcode and shows its barcode, name, quantity with unit, price and code in
 * five labels. A barcode can come from typed input (the Enter key or the keyboard's Search action)
 * or from a ZXing camera scan. A product can also arrive ready-made from ItemSearchActivity
 * through OnActivityResult. XML settings choose between the local SQLite Product table and a
 * remote MSSQL or MySQL query. Remote lookups run on a worker thread and post every view change
 * back through Activity.RunOnUiThread. If a remote lookup fails, the offline layout is shown and
 * the same barcode is looked up in SQLite instead. In every path, a LocalColumn setting of "-"
 * leaves its label untouched.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Renderscripts;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using DroidApp.Activities;
using DroidApp.DataModel;
using DroidApp.Helpers;
using MySql.Data.MySqlClient;
using SQLite;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ZXing;
using ZXing.Mobile;
using static Android.Icu.Text.Transliterator;
namespace DroidApp.Fragments
{
    /// <summary>
    /// Every view field is bound in OnCreateView, and each handler and lookup method below depends
    /// on that. Each lookup clears the labels through ResetproizvodPodaci before it fills them
    /// again.
    /// </summary>
    public class CheckProductFragment : AndroidX.Fragment.App.Fragment
    {
        private Button btnDrawerMenu;
        private TextView lbl_ProizvodBarcode;
        private TextView lbl_Proizvod;
        private TextView lbl_ProizvodCijena;
        private TextView lbl_ProizvodKolicina;
        private TextView lbl_ProizvodSifra;
        private EditText txtBarcodeInput;
        private Button proizvodToolbarBtn1;
        private Button btnAdvancedSearch;
        private Button btnClearText;
        private ScrollView scrollView;
        /// <summary>
        /// This request code is passed to RequestPermissions and compared in
        /// OnRequestPermissionsResult, so both places must use the same value.
        /// </summary>
        private const int RequestPermissionCameraId = 0;
        /// <summary>
        /// This is the array of permissions requested at runtime before the camera scanner is
        /// opened.
        /// </summary>
        private readonly string[] PermissionsCamera = { Manifest.Permission.Camera };
        private RelativeLayout mainLayout;
        private LinearLayout rootView;
        private CoordinatorLayout snackbarCoordinatorLayout;
        private RelativeLayout LoadingContainer;
        private LinearLayout offlineLayout;
        /// <summary>
        /// The scanner is created once per view in OnCreateView and reused by each KameraScan call.
        /// Each call attaches a fresh overlay to it.
        /// </summary>
        private MobileBarcodeScanner scanner;
        /// <summary>
        /// The connection is reassigned by each local lookup and closed at the end of that same
        /// method, so no connection stays open between lookups.
        /// </summary>
        private SQLiteConnection dbConn;
        private ToggleButton torchToggleButton;
        /// <summary>
        /// Holds the last camera result after the BarcodeTrimLength cut.
        /// </summary>
        private string barcodeScan;
        /// <summary>
        /// Holds the last barcode submitted through the keyboard Search action, after the
        /// BarcodeTrimLength cut.
        /// </summary>
        private string barcodeTextInput;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        /// <summary>
        /// Inflates the layout, hides the action bar, binds every view field and wires all
        /// handlers. It then applies two XML settings: whether the keyboard opens automatically and
        /// whether the barcode field accepts letters.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.checkproduct_fragment, container, false);

            ((AppCompatActivity)Activity).SupportActionBar.Hide();

            this.LoadingContainer = view.FindViewById<RelativeLayout>(Resource.Id.LoadingContainer);
            // The loading overlay and offline banner start hidden. SearchRemoteDatabase and its
            // fallback toggle them later.
            this.LoadingContainer.Visibility = ViewStates.Gone;

            this.offlineLayout = view.FindViewById<LinearLayout>(Resource.Id.offlineLayout);
            this.offlineLayout.Visibility = ViewStates.Gone;

            // Initialize receives the Application before the scanner instance is constructed.
            MobileBarcodeScanner.Initialize(Activity.Application);
            this.scanner = new MobileBarcodeScanner();
            this.proizvodToolbarBtn1 = view.FindViewById<Button>(Resource.Id.trajectoryToolbarBtn1);
            // This toolbar button starts the camera flow through the runtime permission check.
            this.proizvodToolbarBtn1.Click += this.Btn_KameraScan_Click;
            this.btnAdvancedSearch = view.FindViewById<Button>(Resource.Id.btnAdvancedSearch);
            this.btnAdvancedSearch.Click += this.BtnAdvancedSearch_Click;
            this.scrollView = view.FindViewById<ScrollView>(Resource.Id.scrollViewCheckProduct);
            this.mainLayout = view.FindViewById<RelativeLayout>(Resource.Id.checkproduct_with_toolbar);
            this.rootView = view.FindViewById<LinearLayout>(Resource.Id.rootView);
            this.snackbarCoordinatorLayout = view.FindViewById<CoordinatorLayout>(Resource.Id.offline_coordinator);

            this.lbl_ProizvodBarcode = (TextView)view.FindViewById(Resource.Id.lblProductBarcodeText);
            this.lbl_Proizvod = (TextView)view.FindViewById(Resource.Id.lblProductText);
            this.lbl_ProizvodKolicina = (TextView)view.FindViewById(Resource.Id.lblProductQuantityText);
            this.lbl_ProizvodCijena = (TextView)view.FindViewById(Resource.Id.lblProductPriceText);
            this.lbl_ProizvodSifra = (TextView)view.FindViewById(Resource.Id.lblProductCodeText);

            this.txtBarcodeInput = view.FindViewById<EditText>(Resource.Id.txtBarcodeInput);

            this.btnDrawerMenu = view.FindViewById<Button>(Resource.Id.btnDrawerMenu);
            // The keyboard is hidden before the drawer opens. The cast requires the host to be
            // MainActivity.
            this.btnDrawerMenu.Click += (object sender, EventArgs e) =>
            {
                SoftKeyboard.HideSoftKeyboard(this.txtBarcodeInput, Activity);
                ((MainActivity)Activity).OpenDrawer();
            };

            // When DisableAutoOpenkeyboard is true, the window starts with the keyboard hidden.
            // Otherwise the keyboard opens on the barcode field.
            var disableAutoOpenkeyboard = XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard");

            if(disableAutoOpenkeyboard == true)
            {
                Activity.Window.SetSoftInputMode(SoftInput.StateHidden);
            }
            else
            {
                SoftKeyboard.ShowSoftKeyboard(this.txtBarcodeInput, Activity);
            }

            this.btnClearText = view.FindViewById<Button>(Resource.Id.btnClearText);
            // The clear button empties the labels and the input, then returns focus so the next
            // barcode can be typed straight away.
            this.btnClearText.Click += (object sender, EventArgs e) =>
            {
                ResetproizvodPodaci();
                this.txtBarcodeInput.Text = "";
                this.txtBarcodeInput.RequestFocus();
            };

            // Typed input has two entry points. KeyPress handles an Enter key-down, and
            // EditorAction handles the IME Search action. Both apply the BarcodeTrimLength cut
            // before looking anything up.
            this.txtBarcodeInput.KeyPress += TxtBarcodeInput_KeyPress;
            this.txtBarcodeInput.EditorAction += Barcodetxt_EditorAction;

            // The labels start empty so no layout placeholder text is shown before the first
            // lookup.
            ResetproizvodPodaci();


            // BarcodeAlphanumericAllowed chooses between the text keyboard and the number keyboard
            // for the barcode field.
            bool alphanumeric = XmlHelpers.ReadXmlElementValue("BarcodeAlphanumericAllowed");

            if (alphanumeric)
            {
                this.txtBarcodeInput.InputType = Android.Text.InputTypes.ClassText;
            }
            else
            {
                this.txtBarcodeInput.InputType = Android.Text.InputTypes.ClassNumber;
            }


            return view;
        }

        /// <summary>
        /// Opens ItemSearchActivity with request code 5. OnActivityResult only acts on that same
        /// code, so the two values must stay equal.
        /// </summary>
        private void BtnAdvancedSearch_Click(object sender, EventArgs e)
        {
            SoftKeyboard.HideSoftKeyboard(this.txtBarcodeInput, Activity);
            Intent newIntent = new Intent(Activity, typeof(ItemSearchActivity));
            StartActivityForResult(newIntent, 5);
            System.Console.WriteLine("Start new activity");
        }

        /// <summary>
        /// Only an Enter key-down starts a lookup. Every other key event, including the Enter
        /// key-up, is marked unhandled so the EditText still processes it normally.
        /// </summary>
        private void TxtBarcodeInput_KeyPress(object sender, View.KeyEventArgs e)
            {
                if (e.KeyCode == Keycode.Enter && e.Event.Action == KeyEventActions.Down)
                {
                    var barcode = "";
                    // A BarcodeTrimLength setting cuts that many characters off the end of the
                    // input, for example "12345678X" with 1 becomes "12345678". A value longer
                    // than the text leaves no barcode, and a non-numeric setting cuts nothing.
                    if (!String.IsNullOrEmpty(XmlHelpers.GetXmlData("BarcodeTrimLength")))
                    {
                        Int32.TryParse(XmlHelpers.GetXmlData("BarcodeTrimLength"), out int barcodeTrimLength);
                        barcode = this.txtBarcodeInput.Text.Substring(0, Math.Max(0, this.txtBarcodeInput.Text.Length - barcodeTrimLength));
                    }
                    else
                    {
                        barcode = this.txtBarcodeInput.Text;
                    }

                    // Surrounding whitespace is removed after the cut, so "  123 " becomes "123".
                    // Input made only of spaces becomes empty and is ignored below.
                    barcode = barcode.Trim();

                    if (barcode != "")
                    {
                        // The lookup runs before the field is cleared. The field is cleared only
                        // when a lookup actually ran.
                        OnBarcodeScan(barcode);
                        ClearInput();
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
    
            /// <summary>
            /// Empties the barcode field and puts focus back on it so the next scan or typed code
            /// goes in directly.
            /// </summary>
            private void ClearInput()
            {
                this.txtBarcodeInput.Text = "";
                this.txtBarcodeInput.RequestFocus();
            }
    /// <summary>
    /// On API 23 and above, when the check does not report the permission as granted, this asks for
    /// PermissionsCamera and leaves the scan to OnRequestPermissionsResult. Below API 23 it starts
    /// the scan directly.
    /// </summary>
    private void GetCameraPermission()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (ContextCompat.CheckSelfPermission(Android.App.Application.Context, Manifest.Permission_group.Camera) != Permission.Granted)
                {
                    this.RequestPermissions(PermissionsCamera, RequestPermissionCameraId);
                }
            }
            else
            {
                KameraScan();
            }
        }

        /// <summary>
        /// Only this fragment's camera request code is handled. The first grant result decides
        /// whether the scanner opens or a long toast reports the denial.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == RequestPermissionCameraId)
            {
                if (grantResults[0] == Permission.Granted)
                {
                    KameraScan();
                }
                else
                {
                    string toastMessage = GetString(Resource.String.str_AndroidCameraPermissionDenied);
                    Toast.MakeText(Android.App.Application.Context, toastMessage, ToastLength.Long).Show();
                }
            }
        }

        private void Btn_KameraScan_Click(object sender, EventArgs e)
        {
            GetCameraPermission();
        }

        /// <summary>
        /// This is async void, so the await hands the result, which may be null, to HandleScanRes
        /// once the scanner closes. Each call inflates a new overlay and subscribes a new torch
        /// handler to that overlay's toggle button.
        /// </summary>
        private async void KameraScan()
        {
            SoftKeyboard.HideSoftKeyboard(this.txtBarcodeInput, Activity);

            scanner.UseCustomOverlay = true;

            //Inflate our custom overlay from a resource layout
            var customOverlay = LayoutInflater.FromContext(Activity).Inflate(Resource.Layout.LaserScanLayout, null);

            //Assign our custom overlay to the scanner
            scanner.CustomOverlay = customOverlay;

            torchToggleButton = customOverlay.FindViewById<ToggleButton>(Resource.Id.torch_toggleButton);
            torchToggleButton.Click += (object sender, EventArgs e) =>
            {
                // The torch is flipped according to the scanner's own IsTorchOn state, not the
                // toggle button's checked state.
                scanner.Torch(!scanner.IsTorchOn);
            };
            var result = await scanner.Scan();
            HandleScanRes(result);
        }

        /// <summary>
        /// A null result or empty text only reopens the keyboard. Otherwise it plays the beep,
        /// applies the BarcodeTrimLength cut, runs the lookup and reopens the keyboard. Unlike the
        /// typed path, it does not trim whitespace after the cut.
        /// </summary>
        private void HandleScanRes(ZXing.Result res)
        {
            if (res != null && !String.IsNullOrEmpty(res.Text))
            {
                // Plays a beep on a successful scan. The asset descriptor is closed once the player
                // has its data, and the player is released when the beep has played.
                MediaPlayer player = new MediaPlayer();
                AssetFileDescriptor afd = Android.App.Application.Context.Assets.OpenFd("Beep.mp3");
                player.Prepared += (s, e) =>
                {
                    player.Start();
                };
                player.Completion += (s, e) =>
                {
                    player.Release();
                };
                player.SetDataSource(afd.FileDescriptor, afd.StartOffset, afd.Length);
                afd.Close();
                player.Prepare();

                // This is the same cut as the typed path. For example, "ABC1234" with a setting of
                // 2 becomes "ABC12".
                if (!String.IsNullOrEmpty(XmlHelpers.GetXmlData("BarcodeTrimLength")))
                {
                    Int32.TryParse(XmlHelpers.GetXmlData("BarcodeTrimLength"), out int barcodeTrimLength);
                    this.barcodeScan = res.Text.Substring(0, Math.Max(0, res.Text.Length - barcodeTrimLength));
                }
                else
                {
                    this.barcodeScan = res.Text;
                }

                OnBarcodeScan(this.barcodeScan);
                SoftKeyboard.ShowSoftKeyboard(this.txtBarcodeInput, Activity);
            }
            else
            {
                SoftKeyboard.ShowSoftKeyboard(this.txtBarcodeInput, Activity);
            }
        }

        /// <summary>
        /// The labels are cleared first so a failed or empty lookup does not leave the previous
        /// product on screen. A null or empty barcode stops here. RemoteDatabase false selects
        /// SQLite, and true selects the remote server.
        /// </summary>
        private void OnBarcodeScan(string barcodeScan)
        {
            ResetproizvodPodaci();

            if (barcodeScan != null && barcodeScan != "")
            {
                var isRemoteDatabase = XmlHelpers.ReadXmlElementValue("RemoteDatabase");
                if (isRemoteDatabase == false)
                {
                    
                    GetDataFromLocalDB(barcodeScan);
                }
                else
                {
                    SearchRemoteDatabase(barcodeScan);
                }
            }
        }

        /// <summary>
        /// Opens a new SQLite connection for each call. The stored barcode is trimmed on both sides
        /// before it is compared with the argument, and only the first matching row is used. This
        /// method also runs on the UI thread as the fallback after a failed remote lookup.
        /// </summary>
        private void GetDataFromLocalDB(string barcode)
        {
            dbConn = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
            Product getProduct = dbConn.Query<Product>("SELECT * FROM Product WHERE LTRIM(RTRIM(ProductBarcode)) = ?", barcode).FirstOrDefault();
            if (getProduct != null)
            {
                var product = getProduct.ProductName;
                var productBarcode = getProduct.ProductBarcode;
                var measurementUnit = getProduct.ProductMeasurementUnit;
                var productQuantity = getProduct.ProductQuantity;
                var productPrice = getProduct.ProductPrice;
                var productCode = getProduct.ProductCode;

                string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
                string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
                string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
                string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
                string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
                string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");

                // A LocalColumn setting of "-" turns its label off. The same settings gate the
                // remote and search-result paths.
                if (PBarcode != "-")
                {
                    this.lbl_ProizvodBarcode.Text = productBarcode;
                }
                if(PName != "-")
                {
                    this.lbl_Proizvod.Text = product;                   
                }
                // The unit alone goes into the quantity label. When quantity is also enabled, the
                // next block overwrites it with the rounded quantity, a space and the unit.
                if (PMUnit != "-")
                {
                    this.lbl_ProizvodKolicina.Text = measurementUnit;

                }
                if (PQuantity != "-")
                {
                    this.lbl_ProizvodKolicina.Text = FormatHelpers.GetRoundedValue(productQuantity.ToString(), 2) + " " + measurementUnit;
                }
                if (PPrice != "-")
                {
                    // F2 always shows two decimals in the current culture. For example, 12.5 is
                    // shown as "12.50".
                    this.lbl_ProizvodCijena.Text = string.Format("{0:F2}", productPrice); 
                }
                if (PCode != "-")
                {
                    this.lbl_ProizvodSifra.Text = productCode;
                }

            }
            else
            {
                // When no row matches, a short red snackbar is shown instead of filling the
                // labels.
                string noProduct = GetString(Resource.String.str_ProductNotFoundError);
                string labelOK = GetString(Resource.String.str_OK);
                InterfaceHelpers.ShowCustomSnackbar(noProduct, labelOK, this.snackbarCoordinatorLayout, Color.Red, Color.White,
                    Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
            }
            // The connection is closed whether the product was found or not.
            dbConn.Close();
        }

        /// <summary>
        /// Shows the loader, reads the column settings, builds the query text and starts a worker
        /// thread. The method returns as soon as the thread starts, and results reach the labels
        /// later through RunOnUiThread.
        /// </summary>
        private void SearchRemoteDatabase(string barcode)
        {
            this.LoadingContainer.Visibility = ViewStates.Visible;

            // The remote reader indexes columns by these same LocalColumn names. They must
            // therefore match the remote result's column names, and "-" skips a column.
            string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
            string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
            string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
            string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
            string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");
            string query = XmlHelpers.GetXmlData("SQLQuery");
            try
            {
                
                string FinalQuery = "";
                string from = "FROM";
                // The remote query is built by appending to the configured SQLQuery text: the
                // table's alias after the first "FROM", else its name, qualifies the barcode
                // column. Example: "SELECT * FROM Stock s" gives "s", so the filter becomes
                // "s.<barcode column>". The match on "FROM" and "WHERE" is case-sensitive.
                int fromPosition = query.IndexOf(from);
                string rest = query.Substring(fromPosition + from.Length).TrimStart();
                string tableName = SqlConnectionHelpers.TableAlias(rest);
                // A query that already contains WHERE gets an AND clause, and any other query gets
                // a WHERE clause. With alias s and barcode column Barcode, "SELECT * FROM Stock s
                // WHERE s.Active = 1" gains " AND LTRIM(RTRIM(s.Barcode)) = @barcode".
                if (query.Contains("WHERE"))
                {
                    // The alias and column name are inserted into the query text, while the
                    // barcode value itself is always sent as the @barcode parameter.
                    FinalQuery = query + " AND LTRIM(RTRIM(" + tableName + "." + PBarcode + ")) = @barcode";

                }
                else
                {
                    FinalQuery = query + " WHERE LTRIM(RTRIM(" + tableName + "." + PBarcode + ")) = @barcode";
                }


                // The database work runs on a separate thread so the UI thread does not block on
                // the network. Any access to a view from inside this lambda is posted through
                // Activity.RunOnUiThread.
                Thread thread = new Thread(() =>
                {


                    // These locals collect the row values inside the try block. The finally block
                    // reads them to build the label text.
                    string product = "";
                    string productBarcode = "";
                    string measurementUnit = "";
                    decimal productQuantity = 0;
                    decimal productPrice = 0;
                    string sifra = "";
                    // Counts caught failures. Any value above zero makes the finally block show
                    // the offline layout and repeat the lookup in SQLite.
                    int procesError = 0;
                    Boolean productFound = false;

                    // SqlServerType "MSSQL" or an empty value selects SqlClient. Any other value
                    // falls through to the MySQL branch.
                    var sqlType = XmlHelpers.GetXmlData("SqlServerType");
                    if (sqlType == "MSSQL" || sqlType == "")
                    {
                        try
                        {
                            using SqlConnection connection = new SqlConnection(SqlConnectionHelpers.GetConnectionString(2));
                            var command = new System.Data.SqlClient.SqlCommand()
							{
								CommandText = FinalQuery,
                                CommandType = System.Data.CommandType.Text,
								Connection = connection
							};
                            command.Parameters.AddWithValue("@barcode", barcode);

							// The connection opens only after the command and its parameter are
							// set up, so connection failures are caught by the catches below.
							connection.Open();

							using System.Data.SqlClient.SqlDataReader sqlDataReader = command.ExecuteReader();             
                            
							// productFound is set before reading rows. The loop overwrites the
							// locals on each row, so when several rows match, the last row's
							// values are the ones shown.
							if (sqlDataReader.HasRows)
							{
								productFound = true;
								while (sqlDataReader.Read())
								{
									if (PName != "-")
									{
										product = sqlDataReader[PName].ToString();
									}
									if (PBarcode != "-")
									{
										productBarcode = sqlDataReader[PBarcode].ToString();
									}
									if (PMUnit != "-")
									{
										measurementUnit = sqlDataReader[PMUnit].ToString();
									}
									if (PQuantity != "-")
									{
										Decimal quantityDecimal = 0.0m;
										// A decimal column value is cast directly and an int
										// column value is widened. Any other type leaves 0. The
										// result is rounded to two places with Math.Round's
										// default to-even rule, so 2.345 becomes 2.34.
										Boolean isQuantityDecimal = FormatHelpers.IsDecimal(sqlDataReader[PQuantity]);
										Boolean IsQuantityInt = FormatHelpers.IsInt(sqlDataReader[PQuantity]);
										if (isQuantityDecimal)
										{
											quantityDecimal = (decimal)sqlDataReader[PQuantity];

                                        }
										else if (IsQuantityInt)
										{
											quantityDecimal = (int)sqlDataReader[PQuantity];
										}
										productQuantity = Math.Round(quantityDecimal, 2);
									}
									if (PPrice != "-")
									{
										Decimal priceDecimal = 0.0m;
										// A decimal price is cast directly. A value that
										// FormatHelpers.IsMoney accepts goes through
										// ConvertToDecimal. Any other type leaves 0 before the
										// rounding to two places.
										Boolean isPriceDecimal = FormatHelpers.IsDecimal(sqlDataReader[PPrice]);
										Boolean IsPriceCurrency = FormatHelpers.IsMoney(sqlDataReader[PPrice]);
                                        if (isPriceDecimal)
										{
											priceDecimal = (decimal)sqlDataReader[PPrice];
										}
										else if (IsPriceCurrency)
										{
											priceDecimal = FormatHelpers.ConvertToDecimal(sqlDataReader[PPrice]);
										}
										productPrice = Math.Round(priceDecimal, 2);
									}
									if (PCode != "-")
									{
										sifra = sqlDataReader[PCode].ToString();
									}

								}
							}
							else
							{
								// This branch runs on the worker thread, so the snackbar goes
								// through RunOnUiThread.
								string noProduct = GetString(Resource.String.str_ProductNotFoundError);
								string labelOK = GetString(Resource.String.str_OK);
								Activity.RunOnUiThread(() => InterfaceHelpers.ShowCustomSnackbar(noProduct, labelOK, this.snackbarCoordinatorLayout, Color.Red, Color.White,
									Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort));
								// This keeps productFound false so the finally block does not
								// overwrite the labels that OnBarcodeScan already cleared.
								productFound = false;
							}
							// The reader and connection are closed explicitly here, in addition to
							// the disposal at the end of the using scope.
							sqlDataReader.Close();
							connection.Close();


						}
						catch (SqlException ex) when (ex.Number == 17)
						{
							// These filtered catches match three specific SqlException numbers.
							// Like the general catch below, each of them only increments
							// procesError, which leads to the offline fallback in the finally
							// block.
							string wrongServer = GetString(Resource.String.str_IncorectDatabase);
							procesError++;
						}
						catch (SqlException ex) when (ex.Number == 18456)
						{
							string wrongUsernamePassword = GetString(Resource.String.str_IncorectUser);
							procesError++;
						}
						catch (SqlException ex) when (ex.Number == 4060)
						{
							string wrongDatabase = GetString(Resource.String.str_IncorectDatabase);
							procesError++;
						}
						catch (SocketException e) when (e.ErrorCode == (int)SocketError.NetworkUnreachable)
						{
							// An unreachable network raises a SocketException. It is written to
							// the console and counted like the other failures.
							Console.WriteLine("SocketException: " + e);
							string wrongDatabase = GetString(Resource.String.str_IncorectDatabase);
							procesError++;
						}
						catch (Exception ex)
						{
							// Any other exception is written to the console and counted, so every
							// failure in the MSSQL branch ends up in the same local fallback.
							Console.WriteLine("Greška: " + ex);
							procesError++;
						}
						finally
						{
							// The finally block runs after success and failure alike, so the
							// loader is hidden in both cases.
							Activity.RunOnUiThread(() => { this.LoadingContainer.Visibility = ViewStates.Gone; });

							// Labels are filled only when there was no error and at least one row
							// was read. The not-found case already showed its snackbar inside the
							// try block.
							if (procesError == 0)
							{
								if (productFound)
								{
									// The label text is built on the worker thread before posting.
									// Quantity uses F2 here, so a quantity of 3 with unit "kom" is
									// shown as "3.00 kom".
									string kolicina = "";
									string cijena = "";
									if (PMUnit != "-")
									{
										kolicina = measurementUnit;
									}
									if (PQuantity != "-")
									{
										kolicina = string.Format("{0:F2}", productQuantity) + " " + measurementUnit;
									}
									if (PPrice != "-")
									{
										cijena = string.Format("{0:F2}", productPrice);
									}
									// Each label update is a separate posted action. The actions
									// run on the UI thread in the order they were posted.
									Activity.RunOnUiThread(() =>
									{
										lbl_ProizvodBarcode.Text = productBarcode;
									});
									Activity.RunOnUiThread(() =>
									{
										lbl_Proizvod.Text = product;
									});
									Activity.RunOnUiThread(() =>
									{

										lbl_ProizvodKolicina.Text = kolicina;
									});
									Activity.RunOnUiThread(() =>
									{
										lbl_ProizvodCijena.Text = cijena;
									});
									Activity.RunOnUiThread(() =>
									{
										lbl_ProizvodSifra.Text = sifra;
									});


								}
							}

							// A clean run hides an offline banner left over from an earlier
							// failure. Any error shows the banner and repeats the lookup against
							// SQLite.
							if (procesError == 0)
							{
								Activity.RunOnUiThread(() => { this.HideOfflineText(); });
							}
							else if (procesError > 0)
							{
								Activity.RunOnUiThread(() => { this.offlineLayout.Visibility = ViewStates.Visible; });
								// GetDataFromLocalDB touches views, so it runs as a posted
								// UI-thread action and not on this worker thread.
								Activity.RunOnUiThread(() => { this.GetDataFromLocalDB(barcode); });
							}
						}
						// Ends the lambda here so the MySQL branch is never reached after the
						// MSSQL path.
						return;
					}
					else
					{
						// This branch follows the MSSQL one step for step. It uses
						// GetConnectionStringMySql and a single catch for every exception.
						try
						{

							//MySQL
							using MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(2));

							MySqlCommand command = new MySqlCommand()
							{
								CommandText = FinalQuery,
								CommandType = System.Data.CommandType.Text,
								Connection = connection
							};
							// MySqlCommand uses the same @barcode name, so FinalQuery serves both
							// server types.
							command.Parameters.AddWithValue("@barcode", barcode);

							connection.Open();

							using MySql.Data.MySqlClient.MySqlDataReader sqlDataReader = command.ExecuteReader();

							if (sqlDataReader.HasRows)
							{
								productFound = true;
								while (sqlDataReader.Read())
								{
									if (PName != "-")
									{
										product = sqlDataReader[PName].ToString();
									}
									if (PBarcode != "-")
									{
										productBarcode = sqlDataReader[PBarcode].ToString();
									}
									if (PMUnit != "-")
									{
										measurementUnit = sqlDataReader[PMUnit].ToString();
									}
									if (PQuantity != "-")
									{

										Decimal quantityDecimal = 0.0m;
										Boolean isQuantityDecimal = FormatHelpers.IsDecimal(sqlDataReader[PQuantity]);
										Boolean IsQuantityInt = FormatHelpers.IsInt(sqlDataReader[PQuantity]);
										if (isQuantityDecimal)
										{
											quantityDecimal = (decimal)sqlDataReader[PQuantity];
										}
										else if (IsQuantityInt)
										{
											quantityDecimal = (int)sqlDataReader[PQuantity];
										}

										productQuantity = Math.Round(quantityDecimal, 2);
									}
									if (PPrice != "-")
									{
										Decimal priceDecimal = 0.0m;
										Boolean isPriceDecimal = FormatHelpers.IsDecimal(sqlDataReader[PPrice]);
										Boolean IsPriceCurrency = FormatHelpers.IsMoney(sqlDataReader[PPrice]);
										if (isPriceDecimal)
										{
											priceDecimal = (decimal)sqlDataReader[PPrice];
										}
										else if (IsPriceCurrency)
										{
											priceDecimal = FormatHelpers.ConvertToDecimal(sqlDataReader[PPrice]);
										}
										productPrice = Math.Round(priceDecimal, 2);
									}
									if (PCode != "-")
									{
										sifra = sqlDataReader[PCode].ToString();
									}

								}
							}
							else
							{
								string noProduct = GetString(Resource.String.str_ProductNotFoundError);
								string labelOK = GetString(Resource.String.str_OK);
								Activity.RunOnUiThread(() => InterfaceHelpers.ShowCustomSnackbar(noProduct, labelOK, this.snackbarCoordinatorLayout, Color.Red, Color.White,
									Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort));
								productFound = false;
							}
							sqlDataReader.Close();
							connection.Close();

						}
						catch (Exception)
						{
							// Any MySQL failure is counted without being logged. The finally block
							// then falls back to SQLite exactly as the MSSQL branch does.
							procesError++;
						}
						finally
						{
							Activity.RunOnUiThread(() => { this.LoadingContainer.Visibility = ViewStates.Gone; });

							if (procesError == 0)
							{
								if (productFound)
								{
									string kolicina = "";
									string cijena = "";
									if (PMUnit != "-")
									{
										kolicina = measurementUnit;
									}
									if (PQuantity != "-")
									{
										kolicina = string.Format("{0:F2}", productQuantity) + " " + measurementUnit;
									}
									if (PPrice != "-")
									{
										cijena = string.Format("{0:F2}", productPrice);
									}
									Activity.RunOnUiThread(() =>
									{
										lbl_ProizvodBarcode.Text = productBarcode;
									});
									Activity.RunOnUiThread(() =>
									{
										lbl_Proizvod.Text = product;
									});
									Activity.RunOnUiThread(() =>
									{

										lbl_ProizvodKolicina.Text = kolicina;
									});
									Activity.RunOnUiThread(() =>
									{
										lbl_ProizvodCijena.Text = cijena;
									});
									Activity.RunOnUiThread(() =>
									{
										lbl_ProizvodSifra.Text = sifra;
									});

								}
							}

							if (procesError == 0)
							{
								Activity.RunOnUiThread(() => { this.HideOfflineText(); });
							}
							else if (procesError > 0)
							{
								Activity.RunOnUiThread(() => { this.offlineLayout.Visibility = ViewStates.Visible; });
								Activity.RunOnUiThread(() => { this.GetDataFromLocalDB(barcode); });
							}
						}
						return;

					}
				});
				// Starting the thread ends this method's synchronous work. The loader stays
				// visible until the finally block posts its hide action.
				thread.Start();
			}
			catch (Exception e)
			{
				// This catch covers failures before the thread starts, such as while building the
				// query text. It hides the loader, shows the offline layout and runs the SQLite
				// lookup directly on the calling thread.
				if (this.LoadingContainer.Visibility == ViewStates.Visible)
				{
					this.LoadingContainer.Visibility = ViewStates.Gone;
				}
				string serverError = GetString(Resource.String.str_procesErrorNoResult);
				this.offlineLayout.Visibility = ViewStates.Visible;
				GetDataFromLocalDB(barcode);
			}
        }

        /// <summary>
        /// Hides the offline banner only when it is currently visible.
        /// </summary>
        private void HideOfflineText()
        {
            if (this.offlineLayout.Visibility == ViewStates.Visible)
            {
                this.offlineLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Reacts only to the IME Search action. Non-empty text gets the BarcodeTrimLength cut and
        /// is passed to OnBarcodeTextInput, while empty text shows a short toast. Unlike the
        /// Enter-key path, it does no whitespace trim.
        /// </summary>
        private void Barcodetxt_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == ImeAction.Search)
            {
                if(this.txtBarcodeInput.Text != "")
                {
                    if (!String.IsNullOrEmpty(XmlHelpers.GetXmlData("BarcodeTrimLength")))
                    {
                        Int32.TryParse(XmlHelpers.GetXmlData("BarcodeTrimLength"), out int barcodeTrimLength);
                        this.barcodeTextInput = this.txtBarcodeInput.Text.Substring(0, Math.Max(0, this.txtBarcodeInput.Text.Length - barcodeTrimLength));
                    }
                    else
                    {
                        this.barcodeTextInput = this.txtBarcodeInput.Text;
                    }
                    OnBarcodeTextInput(this.barcodeTextInput);
                    // Setting the text to null leaves the EditText empty for the next entry.
                    this.txtBarcodeInput.Text = null;
                }
                else
                {
                    if(this.txtBarcodeInput.Text == "")
                    {
                        string emptyBarcodeInput = GetString(Resource.String.str_EmptyBarcodeInput);
                        Toast.MakeText(Activity, emptyBarcodeInput, ToastLength.Short).Show();
                    }
                }
            }
        }

        /// <summary>
        /// Handles typed Search input. It performs the same local lookup as GetDataFromLocalDB,
        /// with the same trimmed-barcode match and first-row choice, or hands off to
        /// SearchRemoteDatabase when RemoteDatabase is true.
        /// </summary>
        private void OnBarcodeTextInput(string barcodeTextInput)
        {
            ResetproizvodPodaci();

            string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
            string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
            string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
            string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
            string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");

            var isRemoteDatabase = XmlHelpers.ReadXmlElementValue("RemoteDatabase");
            if (isRemoteDatabase == false)
            {
                dbConn = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
                Product getProduct = dbConn.Query<Product>("SELECT * FROM Product WHERE LTRIM(RTRIM(ProductBarcode)) = ?", barcodeTextInput).FirstOrDefault();
                if (getProduct != null)
                {
                    if (PName != "-")
                    {
                        this.lbl_Proizvod.Text = getProduct.ProductName;
                    }
                    if (PBarcode != "-")
                    {
                        this.lbl_ProizvodBarcode.Text = getProduct.ProductBarcode;
                    }
                    if (PMUnit != "-")
                    {
                        this.lbl_ProizvodKolicina.Text = getProduct.ProductMeasurementUnit;
                    }
                    if (PQuantity != "-")
                    {
                        // Quantity is shown through plain ToString followed by the unit, with none
                        // of the rounding that the scan path applies.
                        this.lbl_ProizvodKolicina.Text = getProduct.ProductQuantity.ToString() + " " + getProduct.ProductMeasurementUnit;
                    }
                    if (PPrice != "-")
                    {
                        this.lbl_ProizvodCijena.Text = string.Format("{0:F2}", getProduct.ProductPrice);
                    }
                    if (PCode != "-")
                    {
                        this.lbl_ProizvodSifra.Text = getProduct.ProductCode;
                    }
                }
                else
                {
                    ResetproizvodPodaci();
                    string noProduct = GetString(Resource.String.str_ProductNotFoundError);
                    string labelOK = GetString(Resource.String.str_OK);
                    InterfaceHelpers.ShowCustomSnackbar(noProduct, labelOK, this.snackbarCoordinatorLayout, Color.Red, Color.White,
                        Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                }
                // The connection opened in this branch is closed whether or not a product was
                // found.
                dbConn.Close();
            }
            else
            {
                SearchRemoteDatabase(barcodeTextInput); 
            }
        }

        /// <summary>
        /// Fills the labels from the string extras returned by ItemSearchActivity. Any exception
        /// while reading them, such as a null data intent, is caught and written to the console.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (requestCode == 5)
            {
                var disableAutoOpenkeyboard = XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard");
                try
                {
                    string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
                    string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
                    string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
                    string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
                    string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
                    string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");
                    if (PName != "-")
                    {
                        // Each extra key must match the key ItemSearchActivity uses when it puts
                        // that value into the result intent.
                        lbl_Proizvod.Text = data.GetStringExtra("productNameCode");
                    }
                    if (PBarcode != "-")
                    {
                        lbl_ProizvodBarcode.Text = data.GetStringExtra("productBarcodeCode");
                    }
                    if (PMUnit != "-")
                    {

                        lbl_ProizvodKolicina.Text = data.GetStringExtra("productMeasurementUnitCode");
                    }
                    if (PQuantity != "-")
                    {
                        // The quantity extra is rounded to two places by GetRoundedValue and
                        // followed by a space and the unit extra, overwriting the unit-only text
                        // set just above.
                        lbl_ProizvodKolicina.Text = FormatHelpers.GetRoundedValue(data.GetStringExtra("productproductQuantityCode"), 2) + " " + data.GetStringExtra("productMeasurementUnitCode");
                    }
                    if (PPrice != "-")
                    {
                        // The price extra is parsed by GetDobleParsedVale and then formatted with
                        // F2, so a price is always shown with two decimals.
                        lbl_ProizvodCijena.Text = string.Format("{0:F2}", FormatHelpers.GetDobleParsedVale(data.GetStringExtra("productPriceCode")));
                    }
                    if (PCode != "-")
                    {
                        lbl_ProizvodSifra.Text = data.GetStringExtra("productCodeCode");
                    }
                    
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.Message);
                }
                // The keyboard reopens unless DisableAutoOpenkeyboard is true, whether or not
                // reading the extras threw.
                if (disableAutoOpenkeyboard == false)
                {
                    SoftKeyboard.ShowSoftKeyboard(this.txtBarcodeInput, Activity);
                }
            }
        }

        /// <summary>
        /// Empties all five result labels. It is called at the start of each lookup, by the clear
        /// button and once while the view is created.
        /// </summary>
        void ResetproizvodPodaci()
        {
            this.lbl_ProizvodBarcode.Text = "";
            this.lbl_Proizvod.Text = "";
            this.lbl_ProizvodKolicina.Text = "";
            this.lbl_ProizvodCijena.Text = "";
            this.lbl_ProizvodSifra.Text = "";
        }

       // Obavjestavajuci mesedz s jednim OK button.
        public void ShowAlert(string title, string message)
        {


            // Builds a dialog with the given title and message, the alert icon and an OK button
            // whose handler does nothing, so pressing it only closes the dialog.
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);
            string stringOk = GetString(Resource.String.str_OK);
            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetIcon(Resource.Drawable.alert);
            alert.SetPositiveButton(stringOk, (senderAlert, args) =>
            {
            });
            
            // The dialog is shown only while the activity's root view is on screen. Otherwise the
            // call does nothing.
            if (Activity.Window.DecorView.RootView.IsShown)
            alert.Show();

        }
    }
}
