/*
 * Implements a product search screen that returns the chosen product to the activity that opened
 * it. A search runs when the user presses the keyboard's search action, taps the load button, or
 * stops typing for one second, and optionally once when the screen opens. Each search reads
 * settings through XmlHelpers to pick a remote SQL Server or MySQL database or the local SQLite
 * table, and does the querying on a background thread. If the remote query fails for any reason,
 * the same search is repeated against the local table and an offline banner is shown. Results
 * replace mProductList and the list adapter together on the UI thread. A long press or a swipe
 * past half the screen width then sends that row's fields back as the activity result and closes
 * the screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Com.Telerik.Widget.List;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using DroidApp.Adapter;
using DroidApp.DataModel;
using DroidApp.Helpers;
using MySql.Data.MySqlClient;
using SQLite;
using static Android.Views.View;
using static Com.Telerik.Widget.List.RadListView;
using static Com.Telerik.Widget.List.SwipeExecuteBehavior;

namespace DroidApp.Activities
{
    /// <summary>
    /// Locked to portrait, so the swipe threshold in OnSwipeEnded is always half of the portrait
    /// width.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ItemSearchActivity : AppCompatActivity, ISwipeExecuteListener
    {
        /// <summary>
        /// The Telerik list that shows results. Its swipe behaviour and long-press handler report
        /// row positions, which are used directly as indexes into mProductList.
        /// </summary>
        RadListView ListView;
        /// <summary>
        /// Results of the most recent search, in adapter order. It is only reassigned on the UI
        /// thread, in the same callback that sets the adapter, so positions from the list always
        /// match this list.
        /// </summary>
        List<Product> mProductList;
        LinearLayout layoutDataCheck;
        RelativeLayout layoutFirst, layoutLoading, listLayout;
        LinearLayout offlineLayout;
        ImageView imgWarning;
        Button btnAdvancedSearchBack, btnLoadData, btnClearSearchText;
        LinearLayout AdvancedSearchLinearLayout;
        EditText searchText;
        /// <summary>
        /// Swipe behaviour attached to ListView, with this activity as its listener for progress
        /// and end events.
        /// </summary>
        SwipeExecuteBehavior seb;

        /// <summary>
        /// Debounce delay in milliseconds, used as both the first delay and the period of the
        /// search timer.
        /// </summary>
        private static int SEARCH_DELAY = 1000;
        /// <summary>
        /// Pending debounce timer, or null when no search is waiting. It is touched from both the
        /// UI thread and the timer's own thread.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// Wires up the views and the three ways a search starts. It also sets the first screen
        /// state, where only layoutFirst is visible and the list, loading and offline views are
        /// gone.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ItemSearchActivity);

            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            ListView = FindViewById<RadListView>(Resource.Id.simpleListView);
            // AutoDissolve is turned off, so a swiped row is not dismissed automatically.
            // OnSwipeEnded decides what the swipe does.
            seb = new SwipeExecuteBehavior();
            seb.AddListener(this);
            ListView.AddBehavior(seb);
            seb.AutoDissolve = false;

            ListView.ItemLongClick += ListView_ItemLongClick;
            mProductList = new List<Product>();

            layoutDataCheck = FindViewById<LinearLayout>(Resource.Id.layoutDataCheck);
            layoutFirst = FindViewById<RelativeLayout>(Resource.Id.layoutFirst);
            layoutLoading = FindViewById<RelativeLayout>(Resource.Id.layoutLoading);
            listLayout = FindViewById<RelativeLayout>(Resource.Id.listLayout);

            searchText = FindViewById<EditText>(Resource.Id.txtSerial);
            listLayout.Visibility = ViewStates.Gone;
            layoutDataCheck.Visibility = ViewStates.Gone;
            layoutLoading.Visibility = ViewStates.Gone;
            layoutFirst.Visibility = ViewStates.Visible;

            offlineLayout = FindViewById<LinearLayout>(Resource.Id.offlineInfo);
            offlineLayout.Visibility = ViewStates.Gone;

            imgWarning = FindViewById<ImageView>(Resource.Id.imageWarning);
            imgWarning.Click += ImgWarning_Click;
            AdvancedSearchLinearLayout = FindViewById<LinearLayout>(Resource.Id.AdvancedSearchLinearLayout);

            // The keyboard opens automatically only when it is not disabled and no search runs at
            // start-up. The start-up search closes the keyboard at its end anyway.
            bool hidekeyboard = XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard");
            bool loadProductList = XmlHelpers.ReadXmlElementValue("LoadProductList");
            if (hidekeyboard)
            {
                Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            }
            else
            {
                if (loadProductList == false)
                {
                    SoftKeyboard.ShowSoftKeyboard(searchText, this);
                }
            }

            // The keyboard's search action searches at once and cancels any pending debounce, so
            // the same text is not searched a second time a second later.
            searchText.EditorAction += (s, e) =>
            {
                if (e.ActionId == ImeAction.Search)
                {
                    BtnLoadData_Click(s, e);
                    DisposeTimer();
                }
            };

            searchText.TextChanged += (sender, e) =>
            {
                var toSearch = searchText.Text;
                DisposeTimer();
                // Each keystroke restarts the one-second debounce. The callback runs on a
                // thread-pool thread, which is why BtnLoadData_Click wraps its view updates in
                // RunOnUiThread. The period argument would repeat the search, but TimerElapsed
                // disposes the timer before it runs the search, so a timer started by typing
                // during that search is kept.
                timer = new Timer(TimerElapsed, null, SEARCH_DELAY, SEARCH_DELAY);
            };

            // Leaves without calling SetResult, so the caller gets no product extras.
            btnAdvancedSearchBack = FindViewById<Button>(Resource.Id.btnAdvancedSearchBack_Ok);
            btnAdvancedSearchBack.Click += (s, e) =>
            {
                SoftKeyboard.HideSoftKeyboard(searchText, this);
                Finish();
            };

            btnLoadData = FindViewById<Button>(Resource.Id.btnLoadData);
            btnLoadData.Click += BtnLoadData_Click;

            // With LoadProductList set, a search runs during OnCreate with the empty search box.
            // An empty term matches every row in both paths: Contains("") locally, and the pattern
            // "%%" remotely.
            if (XmlHelpers.ReadXmlElementValue("LoadProductList"))
            {
                btnLoadData.PerformClick();
            }

            btnClearSearchText = FindViewById<Button>(Resource.Id.btnClearSearchText);
            // Setting the text raises TextChanged, so clearing the box also starts the debounce,
            // and a second later a search for everything runs.
            btnClearSearchText.Click += delegate
            {
                searchText.Text = "";
            };
        }

        /// <summary>
        /// Cancels the pending debounce, if any. Setting the field to null lets the text handler
        /// and TimerElapsed both call this without checking first.
        /// </summary>
        void DisposeTimer()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when the debounce expires. The timer is disposed first so
        /// its period does not fire the search again.
        /// </summary>
        private void TimerElapsed(object state)
        {
            DisposeTimer();
            BtnLoadData_Click(this, null);
        }

        /// <summary>
        /// Starts one search. It may run on the UI thread (button or keyboard action) or on the
        /// timer's thread, which is why the loading state is posted with RunOnUiThread.
        /// </summary>
        void BtnLoadData_Click(object sender, EventArgs e)
        {
            RunOnUiThread(() =>
            {
                ShowLoadingList();
            });

            // The search option is read here and passed down, but neither data method changes its
            // query or filter based on it.
            int advancedSearchOption = XmlHelpers.GetSearchOption("ProductSearch");
            string searchTerm = searchText.Text;

            // RemoteDatabase chooses the first source tried. The local table is also the fallback
            // the remote path uses when it fails.
            bool isdatabaseRemote = XmlHelpers.ReadXmlElementValue("RemoteDatabase");
            if (isdatabaseRemote == true)
            {
                GetDataFromRemoteDB(advancedSearchOption, searchTerm);
            }
            else
            {
                GetDataFromLocalDB(advancedSearchOption, searchTerm);
            }

            // Both data paths hand the query to a background thread, so the keyboard usually
            // closes before the results arrive.
            SoftKeyboard.HideSoftKeyboard(searchText, this);
        }

        /// <summary>
        /// Loading state: the data-check and loading views are shown, and both the list and the
        /// first-run view are hidden until ShowList runs.
        /// </summary>
        void ShowLoadingList()
        {
            listLayout.Visibility = ViewStates.Gone;
            layoutDataCheck.Visibility = ViewStates.Visible;
            layoutLoading.Visibility = ViewStates.Visible;
            layoutFirst.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// e.P0 is the row position, used as an index into mProductList.
        /// </summary>
        private void ListView_ItemLongClick(object sender, ItemLongClickEventArgs e)
        {
            var productName = mProductList[e.P0].ProductName;
            var productBarcode = mProductList[e.P0].ProductBarcode;
            var productMeasurementUnit = mProductList[e.P0].ProductMeasurementUnit;
            var productQuantity = mProductList[e.P0].ProductQuantity.ToString();
            var productPrice = mProductList[e.P0].ProductPrice.ToString();
            var productCode = mProductList[e.P0].ProductCode;

            // The result extras use the same keys as ReturnSelectedProduct, so the caller receives
            // the same data whether the item was chosen by long press or by swipe. Quantity and
            // price are sent as strings.
            var intent = new Intent(this, typeof(AddProductToList));
            intent.PutExtra("productNameCode", productName);
            intent.PutExtra("productBarcodeCode", productBarcode);
            intent.PutExtra("productMeasurementUnitCode", productMeasurementUnit);
            intent.PutExtra("productproductQuantityCode", productQuantity);
            intent.PutExtra("productPriceCode", productPrice);
            intent.PutExtra("productCodeCode", productCode);

            // Result.Ok and the extras go to whichever activity started this one for a result, and
            // Finish returns control to it.
            SetResult(Result.Ok, intent);
            SoftKeyboard.HideSoftKeyboard(searchText, this);
            Finish();
        }

        private void ImgWarning_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the result list and hides every other state view. The offline banner is only
        /// turned on here, when the caller passes true and a remote database is configured, meaning
        /// local rows are shown in place of remote ones. Hiding it is left to HideOfflineText.
        /// </summary>
        void ShowList(bool showOflineText)
        {
            listLayout.Visibility = ViewStates.Visible;

            layoutDataCheck.Visibility = ViewStates.Gone;
            layoutLoading.Visibility = ViewStates.Gone;
            layoutFirst.Visibility = ViewStates.Gone;

            if (showOflineText == true && XmlHelpers.ReadXmlElementValue("RemoteDatabase") == true)
            {
                offlineLayout.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Reports whether the local Product table has at least one row. The connection is opened
        /// and closed on each call.
        /// </summary>
        private bool DatabaseContainsData()
        {
            var db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
            var productData = db.Table<Product>();

            if (productData.Count() > 0)
            {
                db.Close();
                return true;
            }
            else
            {
                db.Close();
                return false;
            }
        }

        void HideOfflineText()
        {
            if (offlineLayout.Visibility == ViewStates.Visible)
            {
                offlineLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Searches the local SQLite Product table. Matching is case-insensitive and finds the term
        /// anywhere in the product name, barcode or code. For example, "ab" matches the barcode
        /// "12AB3".
        /// </summary>
        private void GetDataFromLocalDB(int advancedSearchOption, string searchTerm)
        {

            // This check runs on the calling thread before any background work. An empty table
            // skips the query and only shows the databaseEmpty message.
            bool dataContainsSQLite = DatabaseContainsData();
            if (dataContainsSQLite == true)
            {

                new Thread(() =>
                {
                    var db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);

                    // The three columns are joined by OR, so a row matches if any one of them
                    // contains the term.
                    var products = db.Table<Product>()
                        .Where(v => v.ProductName.ToLower().Contains(searchTerm.ToLower()) ||
                        v.ProductBarcode.ToLower().Contains(searchTerm.ToLower()) ||
                        v.ProductCode.ToLower().Contains(searchTerm.ToLower()))
                        .ToList();

                    db.Close();

                    // An empty result still falls through to the adapter swap below, so the
                    // previous results are replaced by an empty list rather than left on screen.
                    if (products.Count == 0)
                    {
                        var text = GetString(Resource.String.listEmpty);
                        RunOnUiThread(() =>
                        {
                            InterfaceHelpers.ShowCustomSnackbar(text, null, AdvancedSearchLinearLayout, Color.Red, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                        });
                    }

                    var listViewAdapter = new ItemSearchListAdapter(products);
                    // The list the row handlers index is swapped on the UI thread with the adapter
                    // built from it.
                    RunOnUiThread(() =>
                    {
                        mProductList = products;
                        ListView.SetAdapter(listViewAdapter);
                    });

                    // Always passes true to ShowList. When this runs as the fallback of a failed
                    // remote search, the offline banner therefore appears.
                    RunOnUiThread(ShowAndHideLayouts);

                }).Start();
            }
            else
            {
                // No query is run here, so mProductList and the adapter keep their previous
                // contents. Only the state views change to show the list.
                InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.databaseEmpty), null, AdvancedSearchLinearLayout, Color.Red, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                RunOnUiThread(ShowAndHideLayouts);
            }
        }

        /// <summary>
        /// Local results always count as offline data for ShowList, which only matters when a
        /// remote database is configured.
        /// </summary>
        void ShowAndHideLayouts() =>
            ShowList(true);

        /// <summary>
        /// Builds a SQL query from the configured base query, then runs it on a background thread
        /// against SQL Server or MySQL. Rows are mapped to Product through column names taken from
        /// the settings. Any failure sends the same search to GetDataFromLocalDB.
        /// </summary>
        void GetDataFromRemoteDB(int advancedSearchOption, string searchTerm)
        {
            // The base query comes from the settings as written. The search filter is added to its
            // end, so the base query must end where a WHERE clause or an AND condition may follow.
            string configuredQuery = XmlHelpers.GetXmlData("SQLQuery");
            var FinalQuery = "";
            // The term is wrapped for LIKE and bound as the @search parameter. For example, "milk"
            // becomes "%milk%", which matches any value containing "milk".
            string searchPattern = "%" + searchText.Text + "%";

            // Each setting holds a column name, or "-" when that field is not mapped. An unmapped
            // column is left out of the filter and its Product field keeps its default value.
            string nameColumn = XmlHelpers.GetXmlData("LocalColumnProductName");
            string barcodeColumn = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            string unitColumn = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
            string quantityColumn = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
            string priceColumn = XmlHelpers.GetXmlData("LocalColumnProductPrice");
            string codeColumn = XmlHelpers.GetXmlData("LocalColumnProductCode");

            try
            {
                // The match is on the literal uppercase text "FROM", and whatever follows its
                // first occurrence is passed on to find the alias.
                string key = "FROM";
                int index = configuredQuery.IndexOf(key);

                // The columns are qualified with the table's alias (the word after the table name,
                // or after its AS), else with the table name.
                string tableAlias = SqlConnectionHelpers.TableAlias(configuredQuery.Substring(index + key.Length));

                // Also a literal uppercase match. When the base query already filters, the search
                // conditions are grouped in parentheses and joined with AND, so the OR terms
                // cannot widen the existing filter. For example, "SELECT * FROM Items i WHERE
                // i.Active = 1" with name "Name", barcode "Code" and code "-" becomes "... WHERE
                // i.Active = 1 AND (i.Name LIKE @search OR i.Code LIKE @search)".
                if (configuredQuery.Contains("WHERE"))
                {
                    // The name column is always part of the filter; only barcode and code are
                    // checked for "-".
                    FinalQuery = configuredQuery + " AND (" + tableAlias + "." + nameColumn + " LIKE @search";

                    if (barcodeColumn != "-")
                    {
                        FinalQuery = FinalQuery + " OR " + tableAlias + "." + barcodeColumn + " LIKE @search";
                    }

                    if (codeColumn != "-")
                    {
                        FinalQuery = FinalQuery + " OR " + tableAlias + "." + codeColumn + " LIKE @search";
                    }

                    FinalQuery = FinalQuery + ")";
                }
                else
                {
                    // Without an existing WHERE, the conditions follow a new WHERE joined by OR.
                    // The example above without its WHERE gives "SELECT * FROM Items i WHERE
                    // i.Name LIKE @search OR i.Code LIKE @search".
                    FinalQuery = configuredQuery + " WHERE " + tableAlias + "." + nameColumn + " LIKE @search";

                    if (barcodeColumn != "-")
                    {
                        FinalQuery = FinalQuery + " OR " + tableAlias + "." + barcodeColumn + " LIKE @search";
                    }

                    if (codeColumn != "-")
                    {
                        FinalQuery = FinalQuery + " OR " + tableAlias + "." + codeColumn + " LIKE @search";
                    }
                }
            }
            catch (Exception ex)
            {

                string text = GetString(Resource.String.quErEs);
                RunOnUiThread(() => InterfaceHelpers.ShowCustomSnackbar(text, null, AdvancedSearchLinearLayout, Color.Red, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong));
                System.Console.WriteLine("EXCEPTION INFO (ex): " + ex);
            }

            // If building the query threw, FinalQuery keeps whatever had been built, possibly the
            // empty string, and the thread below still runs it.
            System.Console.WriteLine(FinalQuery);

            // Network I/O runs off the UI thread. The rows are read into a list of this thread's
            // own, which replaces mProductList on the UI thread together with the adapter, so a
            // long press or swipe always indexes the list that is shown.
            new Thread(() =>
            {
                // Counts caught exceptions. The finally block checks it to choose between showing
                // these results and falling back to the local table.
                int errors = 0;
                List<Product> products = new List<Product>();

                // An empty or "MSSQL" setting selects SqlClient. Any other value selects the MySQL
                // client.
                string sqlType = XmlHelpers.GetXmlData("SqlServerType");
                if (sqlType == "MSSQL" || sqlType == "")
                {

                    try
                    {
                        using SqlConnection conn = new SqlConnection(SqlConnectionHelpers.GetConnectionString(5));

                        // The parameterised command binds searchPattern to every @search in
                        // FinalQuery.
                        SqlCommand command = new SqlCommand();
                        command.CommandText = FinalQuery;
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@search", searchPattern);
                        command.Connection = conn;
                        conn.Open();
                        using SqlDataReader reader = command.ExecuteReader();

                        // When there are no rows, products stays empty and the finally block still
                        // shows an empty list.
                        if (reader.HasRows)
                        {
                            // The same setting keys as the column variables above. The names index
                            // the reader, while the outer variables decide which fields are read.
                            string PName = XmlHelpers.GetXmlData("LocalColumnProductName");
                            string PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
                            string PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
                            string PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
                            string PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
                            string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");

                            // Each row becomes one Product. A field whose column is mapped to "-"
                            // keeps the empty string or zero set just below.
                            while (reader.Read())
                            {
                                string PBarcodeData = "";
                                string PNameData = "";
                                string PMUnitData = "";
                                decimal PQuantityData = 0;
                                decimal PPriceData = 0;
                                string PCodeData = "";

                                if (barcodeColumn != "-")
                                {
                                    PBarcodeData = reader[PBarcode].ToString();
                                }

                                if (codeColumn != "-")
                                {
                                    PCodeData = reader[PCode].ToString();
                                }

                                if (nameColumn != "-")
                                {
                                    PNameData = reader[PName].ToString();
                                }

                                if (unitColumn != "-")
                                {
                                    PMUnitData = reader[PMUnit].ToString();
                                }

                                // Quantity accepts a decimal or an int column as is, and converts
                                // any other value with FormatHelpers.ConvertToDecimal.
                                if (quantityColumn != "-")
                                {
                                    decimal data = 0.0M;

                                    bool isDecimal = FormatHelpers.IsDecimal(reader[PQuantity]);
                                    bool isInt = FormatHelpers.IsInt(reader[PQuantity]);

                                    if (isDecimal == true)
                                    {
                                        data = (decimal)reader[PQuantity];
                                    }
                                    else if (isInt == true)
                                    {
                                        // A boxed int must be unboxed as int before it can be
                                        // turned into a decimal, so the double cast is needed.
                                        data = (decimal)(int)reader[PQuantity];
                                    }
                                    else
                                    {
                                        data = FormatHelpers.ConvertToDecimal(reader[PQuantity]);
                                    }

                                    // Math.Round on a decimal rounds half to even. For example,
                                    // 3.456 becomes 3.46 and 2.345 becomes 2.34.
                                    PQuantityData = Math.Round(data, 2);
                                }

                                // Price is read only when it is a decimal, or a money value
                                // converted by FormatHelpers. Any other type leaves the price at
                                // 0.
                                if (priceColumn != "-")
                                {
                                    decimal data = 0.0M;

                                    bool isDecimal = FormatHelpers.IsDecimal(reader[PPrice]);
                                    bool isMoney = FormatHelpers.IsMoney(reader[PPrice]);

                                    if (isDecimal == true)
                                    {
                                        data = (decimal)reader[PPrice];
                                    }
                                    else if (isMoney == true)
                                    {
                                        data = FormatHelpers.ConvertToDecimal(reader[PPrice]);
                                    }

                                    PPriceData = Math.Round(data, 2);
                                }

                                products.Add(new Product
                                {
                                    ProductBarcode = PBarcodeData,
                                    ProductName = PNameData,
                                    ProductMeasurementUnit = PMUnitData,
                                    ProductQuantity = PQuantityData,
                                    ProductPrice = PPriceData,
                                    ProductCode = PCodeData
                                });
                            }
                        }
                        else
                        {
                            // The finally block also shows the listEmpty snackbar for the same
                            // case.
                            RunOnUiThread(() => InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.listEmpty), null, AdvancedSearchLinearLayout, Color.Red, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong));
                        }
                        // Every exception from opening, reading or converting skips these lines
                        // and goes to the catch blocks below.
                        reader.Close();
                        conn.Close();
                    }

                    catch (SqlException e1) when (e1.Number == 17)
                    {

                        // Each filtered catch only logs and counts the error. The looked-up
                        // message is held in a local and not shown, so every failure leads to the
                        // same local fallback.
                        string text = GetString(Resource.String.sql17);
                        errors++;

                        System.Console.WriteLine("EXCEPTION INFO (e1): " + e1);
                    }

                    catch (SqlException e3) when (e3.Number == 18456)
                    {

                        string text = GetString(Resource.String.userPassError);
                        errors++;

                        System.Console.WriteLine("EXCEPTION INFO (e2): " + e3);
                    }
                    catch (SqlException e4) when (e4.Number == 4060)
                    {

                        string text = GetString(Resource.String.dbError);
                        errors++;

                        System.Console.WriteLine("EXCEPTION INFO (e3): " + e4);
                    }
                    catch (SocketException e5) when (e5.ErrorCode == (int)SocketError.NetworkUnreachable)
                    {

                        // Unlike the filters above, this one matches on the socket error code of
                        // an unreachable network.
                        string text = GetString(Resource.String.dbError);
                        errors++;

                        System.Console.WriteLine("EXCEPTION INFO (e4): " + e5);
                    }
                    catch (Exception ex)
                    {
                        // Catches everything the filters above do not match, including conversion
                        // and cast errors from reading rows, so any failure still reaches the
                        // fallback.
                        errors++;
                        System.Console.WriteLine("EXCEPTION INFO (ex2): " + ex);
                    }
                    finally
                    {
                        // Runs after the try or after a catch, so errors already counts a failure
                        // by the time it is checked.
                        if (errors == 0)
                        {

                            if (products.Count == 0)
                            {
                                var text = GetString(Resource.String.listEmpty);
                                RunOnUiThread(() =>
                                {
                                    InterfaceHelpers.ShowCustomSnackbar(text, null, AdvancedSearchLinearLayout, Color.Red, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                                });
                            }

                            // The adapter is built here and passed to the UI thread with the list
                            // it was made from. Both are assigned in one callback.
                            var listViewAdapter = new ItemSearchListAdapter(products);
                            RunOnUiThread(() =>
                            {
                                mProductList = products;
                                ListView.SetAdapter(listViewAdapter);
                            });

                            // Remote results are live data, so ShowList gets false and any banner
                            // left by an earlier fallback is hidden.
                            RunOnUiThread(() => ShowList(false));
                            RunOnUiThread(HideOfflineText);
                        }
                        else
                        {
                            // The fallback runs the same term on the UI thread. Its ShowList(true)
                            // then shows the offline banner, because RemoteDatabase is set.
                            RunOnUiThread(() => GetDataFromLocalDB(advancedSearchOption, searchTerm));
                        }
                    }
                }
                else
                {
                    // The MySQL path mirrors the SQL Server path. It has a single catch for all
                    // errors and logs only the exception message.
                    try
                    {
                        using MySqlConnection conn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5));

                        MySqlCommand command = new MySqlCommand();
                        command.CommandText = FinalQuery;
                        command.CommandType = CommandType.Text;
                        // The MySQL client uses the same @search parameter name as the query built
                        // above.
                        command.Parameters.AddWithValue("@search", searchPattern);
                        command.Connection = conn;
                        conn.Open();
                        using MySqlDataReader reader = command.ExecuteReader();

                        // Same column mapping and conversions as the SQL Server branch.
                        if (reader.HasRows)
                        {
                            var PName = XmlHelpers.GetXmlData("LocalColumnProductName");
                            var PBarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
                            var PMUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
                            var PQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
                            var PPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");
                            string PCode = XmlHelpers.GetXmlData("LocalColumnProductCode");

                            while (reader.Read())
                            {
                                var PBarcodeData = "";
                                var PNameData = "";
                                var PMUnitData = "";
                                decimal PQuantityData = 0;
                                decimal PPriceData = 0;
                                string PCodeData = "";

                                if (barcodeColumn != "-")
                                {
                                    PBarcodeData = reader[PBarcode].ToString();
                                }

                                if (codeColumn != "-")
                                {
                                    PCodeData = reader[PCode].ToString();
                                }

                                if (nameColumn != "-")
                                {
                                    PNameData = reader[PName].ToString();
                                }

                                if (unitColumn != "-")
                                {
                                    PMUnitData = reader[PMUnit].ToString();
                                }

                                // Same quantity handling as the SQL Server branch: decimal, then
                                // int, then FormatHelpers.ConvertToDecimal, rounded half to even
                                // to two places.
                                if (quantityColumn != "-")
                                {
                                    var data = 0.0M;

                                    bool isDecimal = FormatHelpers.IsDecimal(reader[PQuantity]);
                                    bool isInt = FormatHelpers.IsInt(reader[PQuantity]);

                                    if (isDecimal == true)
                                    {
                                        data = (decimal)reader[PQuantity];
                                    }
                                    else if (isInt == true)
                                    {
                                        data = (decimal)(int)reader[PQuantity];
                                    }
                                    else
                                    {
                                        data = FormatHelpers.ConvertToDecimal(reader[PQuantity]);
                                    }

                                    PQuantityData = Math.Round(data, 2);
                                }

                                if (priceColumn != "-")
                                {
                                    var data = 0.0M;

                                    bool isDecimal = FormatHelpers.IsDecimal(reader[PPrice]);
                                    bool isMoney = FormatHelpers.IsMoney(reader[PPrice]);

                                    if (isDecimal == true)
                                    {
                                        data = (decimal)reader[PPrice];
                                    }
                                    else if (isMoney == true)
                                    {
                                        data = FormatHelpers.ConvertToDecimal(reader[PPrice]);
                                    }

                                    // A price that is neither decimal nor money stays at 0 here as
                                    // well.
                                    PPriceData = Math.Round(data, 2);
                                }

                                products.Add(new Product
                                {
                                    ProductBarcode = PBarcodeData,
                                    ProductName = PNameData,
                                    ProductMeasurementUnit = PMUnitData,
                                    ProductQuantity = PQuantityData,
                                    ProductPrice = PPriceData,
                                    ProductCode = PCodeData
                                });
                            }
                        }
                        else
                        {
                            RunOnUiThread(() => InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.listEmpty), null, AdvancedSearchLinearLayout, Color.Red, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong));
                        }
                        reader.Close();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        // Any MySQL failure counts as an error and leads to the local fallback in
                        // the finally block.
                        errors++;
                        System.Console.WriteLine("EXCEPTION INFO (e1): " + ex.Message);
                    }
                    finally
                    {
                        // Same outcome as the SQL Server branch: results are shown as live data,
                        // or the search is repeated locally.
                        if (errors == 0)
                        {

                            if (products.Count == 0)
                            {
                                var text = GetString(Resource.String.listEmpty);
                                RunOnUiThread(() =>
                                {
                                    InterfaceHelpers.ShowCustomSnackbar(text, null, AdvancedSearchLinearLayout, Color.Red, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                                });
                            }

                            var listViewAdapter = new ItemSearchListAdapter(products);
                            RunOnUiThread(() =>
                            {
                                mProductList = products;
                                ListView.SetAdapter(listViewAdapter);
                            });

                            RunOnUiThread(() => ShowList(false));
                            RunOnUiThread(HideOfflineText);
                        }
                        else
                        {
                            RunOnUiThread(() => GetDataFromLocalDB(advancedSearchOption, searchTerm));
                        }
                    }
                }

            }).Start();
        }

        /// <summary>
        /// Part of ISwipeExecuteListener. Nothing happens when an execute action finishes.
        /// </summary>
        public void OnExecuteFinished(int p0)
        {
        }

        /// <summary>
        /// Runs when the finger lifts. A swipe of more than half the display width in either
        /// direction returns the row. Shorter swipes do nothing.
        /// </summary>
        public void OnSwipeEnded(int position, int finalOffset)
        {
            var adapter = (ItemSearchListAdapter)this.ListView.GetAdapter();
            // position indexes mProductList, which always holds the rows the adapter was built
            // from.
            Product item = mProductList[position];

            Display display = this.WindowManager.DefaultDisplay;
            Android.Graphics.Point size = new Android.Graphics.Point();
            display.GetSize(size);
            // Integer division happens before the multiply. For example, width 1080 gives 1080 / 4
            // * 2 = 540, and width 1081 also gives 540.
            int leftOffset = size.X / 4 * 2;
            int rightOffset = leftOffset;

            // Both directions return the same product. The two checks cannot both be true, so at
            // most one result is set.
            if (finalOffset > leftOffset)
            {
                ReturnSelectedProduct(item); //Swipe left to right
            }
            if (finalOffset < -rightOffset)
            {
                ReturnSelectedProduct(item); //Swipe right to left
            }
        }

        /// <summary>
        /// Sends the same extras as the long-press handler, using the same keys, so both ways of
        /// choosing a row give the caller the same data.
        /// </summary>
        void ReturnSelectedProduct(Product item)
        {
            var productName = item.ProductName;
            var productBarcode = item.ProductBarcode;
            var productMeasurementUnit = item.ProductMeasurementUnit;
            // Quantity and price are turned into strings with the current culture, so 12.50 may
            // arrive as "12,50" on some devices.
            var productQuantity = item.ProductQuantity.ToString();
            var productPrice = item.ProductPrice.ToString();
            var productCode = item.ProductCode;


            var intent = new Intent(this, typeof(AddProductToList));
            intent.PutExtra("productNameCode", productName);
            intent.PutExtra("productBarcodeCode", productBarcode);
            intent.PutExtra("productMeasurementUnitCode", productMeasurementUnit);
            intent.PutExtra("productproductQuantityCode", productQuantity);
            intent.PutExtra("productPriceCode", productPrice);
            intent.PutExtra("productCodeCode", productCode);

            SetResult(Result.Ok, intent);
            SoftKeyboard.HideSoftKeyboard(searchText, this);
            Finish();
        }

        /// <summary>
        /// Called repeatedly while a row is dragged. It shows the label for the current direction
        /// and shifts it by a margin based on how far the row has moved.
        /// </summary>
        public void OnSwipeProgressChanged(int position, int offset, Android.Views.View swipeContent)
        {
            TextView labelLeft = (TextView)swipeContent.FindViewById(Resource.Id.labelLeft);
            TextView labelRight = (TextView)swipeContent.FindViewById(Resource.Id.labelRight);
            // Both labels are hidden first, so an offset between -1 and 1 leaves neither visible.
            labelLeft.Visibility = ViewStates.Gone;
            labelRight.Visibility = ViewStates.Gone;

            // Density scales the label width used as cornerWidth in both branches below.
            float activityDensity = this.Resources.DisplayMetrics.Density;
            //Check For left Swipe
            if (offset > 1)
            {
                // A positive offset shows the right label.
                labelRight.Visibility = ViewStates.Visible;
                var layout = (ViewGroup.MarginLayoutParams)labelRight.LayoutParameters;
                // For example, density 2 and a label width of 100 give cornerWidth 200. An offset
                // of 350 then sets a left margin of 150.
                float cornerWidth = labelRight.Width * activityDensity;


                // The margin only changes once the offset passes cornerWidth and stays below the
                // content width plus the label width. Outside that range the previous margin
                // stays.
                if (offset > cornerWidth && offset < swipeContent.Width + labelRight.Width)
                {
                    layout.SetMargins(offset - (int)cornerWidth, 0, 0, 0);
                }
            }
            else
            {
                labelRight.Visibility = ViewStates.Gone;
            }
            //Check for right Swipe
            if (offset < -1)
            {
                // A negative offset shows the left label and moves it by a right margin instead of
                // a left one.
                labelLeft.Visibility = ViewStates.Visible;
                var layout = (ViewGroup.MarginLayoutParams)labelLeft.LayoutParameters;
                float cornerWidth = labelLeft.Width * activityDensity;


                if (Math.Abs(offset) > cornerWidth && Math.Abs(offset) < swipeContent.Width + labelLeft.Width)
                {
                    // With the numbers above, an offset of -350 sets a right margin of 150.
                    layout.SetMargins(0, 0, Math.Abs(offset) - (int)cornerWidth, 0);
                }
            }
            else
            {
                labelLeft.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Part of ISwipeExecuteListener. Nothing happens when a swipe starts.
        /// </summary>
        public void OnSwipeStarted(int p0)
        {
        }
    }
}
