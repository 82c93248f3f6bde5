/*
 * Lets the user choose which columns of a remote SQL Server or MySQL source feed six local product
 * fields, and saves the query and the column choices through XmlHelpers. OnCreate loads the saved
 * query into the text box, then a worker thread test-opens a connection and posts UpdateView to
 * the UI thread. Only on success is the form shown, and UpdateMainView probes the saved query for
 * its column names and preselects the saved mappings. The user then types a SELECT or picks a
 * table, and Parse runs a one-row version through GetColumns, which refills mColumnList and
 * rebinds all six spinners. Every database call picks its driver from SqlServerType, where "MSSQL"
 * or an empty value means SQL Server and any other value means MySQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using DroidApp.Helpers;
using Google.Android.Material.TextField;
using MySql.Data.MySqlClient;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using SqlConnection = System.Data.SqlClient.SqlConnection;

namespace DroidApp.Activities
{
    /// <summary>
    /// Portrait-only screen; the view references and the two lists below are shared by the query,
    /// table and spinner methods.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", Label = "RemToLocalTest", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ConfigureRemoteToLocal : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// The form with the mode buttons and spinners. It stays Gone until the connection test
        /// succeeds, and ReturnTop1Query and BtnSave_Click only show messages or save while it is
        /// visible.
        /// </summary>
        ScrollView mainLayout;
        /// <summary>
        /// Shown during the connection test; on failure it stays visible next to
        /// layoutConnectionError while layoutLoading is hidden.
        /// </summary>
        LinearLayout layoutConnectionCheck;
        RelativeLayout layoutLoading, layoutConnectionError;
        /// <summary>
        /// Only one of these is Visible at a time, and BtnParseQuery_Click and BtnSave_Click use
        /// which one is showing to tell table mode from query mode.
        /// </summary>
        LinearLayout selectTable, selectQuery;
        Button btnTable, btnSQL, btnParseQuery;
        TextView txtError;
        /// <summary>
        /// Created in UpdateMainView only after a successful connection test, so the table and
        /// column methods expect them to exist; once a query or table list has been read, each list
        /// holds a "-" placeholder plus the names.
        /// </summary>
        List<string> mTableList;
        List<string> mColumnList;
        /// <summary>
        /// SQLSpiner1 to SQLSpiner6 map in order to product name, barcode, measure unit, quantity,
        /// price and code, matching the keys read in SetSelectedSpinerData and written in
        /// BtnSave_Click.
        /// </summary>
        Spinner SQLSpinerTable, SQLSpiner1, SQLSpiner2, SQLSpiner3, SQLSpiner4, SQLSpiner5, SQLSpiner6;
        Button btnSave, btnBack;
        EditText txtQueryText;
        /// <summary>
        /// Database is set on the worker thread in ReadConnectionString and read later on the UI
        /// thread. QueryString is what table mode saves: loaded from settings, replaced with the
        /// typed text by ReturnTop1Query, or with SELECT * FROM the table when a table is parsed.
        /// </summary>
        string Database, QueryString;
        /// <summary>
        /// Both start false, which CheckButtonState treats the same as query mode.
        /// </summary>
        bool isTableClicked, isSQLClicked;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CustomerMappingManuallyRtL);

            // The KeepScreenOn setting keeps the display awake while this screen is open.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            mainLayout = FindViewById<ScrollView>(Resource.Id.mainLayout);
            layoutConnectionCheck = FindViewById<LinearLayout>(Resource.Id.layoutConnectionCheck);
            layoutLoading = FindViewById<RelativeLayout>(Resource.Id.layoutLoading);
            layoutConnectionError = FindViewById<RelativeLayout>(Resource.Id.layoutConnectionError);

            selectTable = FindViewById<LinearLayout>(Resource.Id.selectTable);
            selectQuery = FindViewById<LinearLayout>(Resource.Id.selectQuery);
            // Query mode is the starting mode, which matches CheckButtonState's default when both
            // flags are false.
            selectTable.Visibility = ViewStates.Gone;
            selectQuery.Visibility = ViewStates.Visible;
            txtQueryText = FindViewById<EditText>(Resource.Id.txtQueryText);
            if (selectQuery.Visibility == ViewStates.Visible)
            {
                // The saved query must be in the box before the connection test finishes, because
                // LoadOldData reads the column names from this text.
                GetSQLQueryString();
            }
            btnSQL = FindViewById<Button>(Resource.Id.btnSQL);
            btnTable = FindViewById<Button>(Resource.Id.btnTable);
            CheckButtonState();

            // Table mode lists the database tables on the UI thread and binds them to
            // SQLSpinerTable before the button state changes.
            btnTable.Click += delegate
            {
                selectTable.Visibility = ViewStates.Visible;
                selectQuery.Visibility = ViewStates.Gone;
                GetTablesRemoteToLocal();
                isTableClicked = true;
                isSQLClicked = false;
                CheckButtonState();
            };

            // Query mode reloads the saved query into the box, which replaces any unsaved typing,
            // and then focuses the box for editing.
            btnSQL.Click += delegate
            {
                selectTable.Visibility = ViewStates.Gone;
                selectQuery.Visibility = ViewStates.Visible;
                isTableClicked = false;
                isSQLClicked = true;
                CheckButtonState();
                GetSQLQueryString();
                txtQueryText.Focusable = true;
                txtQueryText.RequestFocus();
            };

            btnParseQuery = FindViewById<Button>(Resource.Id.btnParseQuery);
            btnParseQuery.Click += BtnParseQuery_Click;

            //Gone sve layoute
            mainLayout.Visibility = ViewStates.Gone;
            // Until ReadConnectionString reports back, only the connection check and its loading
            // indicator are shown.
            layoutConnectionError.Visibility = ViewStates.Gone;
            //Vidljiv layout za provjeru konekcije
            layoutConnectionCheck.Visibility = ViewStates.Visible;
            layoutLoading.Visibility = ViewStates.Visible;

            //Rezerviramo memoriju za Spinere
            SQLSpinerTable = FindViewById<Spinner>(Resource.Id.SQLSpinerTable);
            SQLSpiner1 = FindViewById<Spinner>(Resource.Id.SQLSpiner1);
            SQLSpiner2 = FindViewById<Spinner>(Resource.Id.SQLSpiner2);
            SQLSpiner3 = FindViewById<Spinner>(Resource.Id.SQLSpiner3);
            SQLSpiner4 = FindViewById<Spinner>(Resource.Id.SQLSpiner4);
            SQLSpiner5 = FindViewById<Spinner>(Resource.Id.SQLSpiner5);
            SQLSpiner6 = FindViewById<Spinner>(Resource.Id.SQLSpiner6);

            //Rezervirajmo memoriju za TextView
            txtError = FindViewById<TextView>(Resource.Id.txtError);

            //Spoji se sa XML-om i dohvati connection string
            GetConnectionString();

            //Rezerviramo memoriju za Buttone
            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += BtnSave_Click;
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            // Back closes the screen without writing any settings.
            btnBack.Click += (s, e) => { Finish(); };
            //Kada se mainLayout displeyuje ucitaj metodu UpdateMainView
            UpdateMainView();
        }
        /// <summary>
        /// Loads the form data only while mainLayout is visible. The call at the end of OnCreate
        /// therefore does nothing, and the actual load comes from UpdateView after the connection
        /// test succeeds.
        /// </summary>
        private void UpdateMainView()
        {
            if (mainLayout.Visibility == ViewStates.Visible)
            {
                // The lists are rebuilt on each load. mColumnList starts as a single " " entry,
                // which stays when LoadOldData skips or fails, so the spinners then offer one
                // blank choice.
                mTableList = new List<string>();
                mColumnList = new List<string>();
                mTableList.Add("-");
                mColumnList.Add(" ");
                LoadOldData();
                SetSelectedSpinerData();
            }
        }
        /// <summary>
        /// Runs the saved query, limited by ReturnTop1Query to one row, only to learn its column
        /// names.
        /// </summary>
        private void LoadOldData()
        {
            // Empty or single-space text skips the probe and leaves mColumnList as UpdateMainView
            // set it.
            if (txtQueryText.Text != "" && txtQueryText.Text != " ")
            {
                //se treba zvati metod da provjeri query string i da modificira query na TOP 1
                string query = ReturnTop1Query(txtQueryText.Text);

                // An empty SqlServerType counts as SQL Server here, as in every other method.
                string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
                if (SqlServerType == "MSSQL" || SqlServerType == "")
                {
                    //Instanciramo konekciju 
                    SqlConnection conn = new SqlConnection(SqlConnectionHelpers.GetConnectionString(5));
                    try
                    {
                        //Instancirano SQLComand i otvorena konekcija na server
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand
                        {
                            CommandText = query,
                            CommandType = System.Data.CommandType.Text,
                            Connection = conn
                        };
                        conn.Open();

                        System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                        try
                        {
                            // The list is cleared only after the reader opened, so a failed query
                            // keeps the earlier list. Example: SELECT Id, Name FROM T gives "-",
                            // "Id", "Name", in result order and unsorted, unlike
                            // mColumnListToSpiner.
                            mColumnList.Clear();
                            mColumnList.Add("-");
                            for (var i = 0; i < reader.FieldCount; i++)
                            {
                                mColumnList.Add(reader.GetName(i));
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        // Failures are only logged, and the form still shows with mColumnList left
                        // as it was.
                        Console.WriteLine("Exception information: {0}", ex);
                        conn.Close();
                    }
                }
                else
                {
                    //Instanciramo konekciju 
                    MySqlConnection conn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5));
                    // The same probe through the MySQL driver.
                    try
                    {
                        //Instancirano SQLComand i otvorena konekcija na server
                        MySqlCommand cmd = new MySqlCommand
                        {
                            CommandText = query,
                            CommandType = System.Data.CommandType.Text,
                            Connection = conn
                        };
                        conn.Open();

                        MySqlDataReader reader = cmd.ExecuteReader();
                        try
                        {
                            mColumnList.Clear();
                            mColumnList.Add("-");
                            for (var i = 0; i < reader.FieldCount; i++)
                            {
                                mColumnList.Add(reader.GetName(i));
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception information: {0}", ex);
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Disables the button of the mode in use. Table mode is checked first, and with neither
        /// flag set the screen is in query mode, so the SQL button is disabled.
        /// </summary>
        private void CheckButtonState()
        {
            if (isTableClicked)
            {
                btnSQL.Enabled = true;
                btnTable.Enabled = false;
            }
            else if (isSQLClicked)
            {
                btnSQL.Enabled = false;
                btnTable.Enabled = true;
            }
            else
            {
                btnSQL.Enabled = false;
                btnTable.Enabled = true;
            }
        }

        /// <summary>
        /// Binds the current mColumnList to all six spinners and preselects each saved column. It
        /// also reloads QueryString from settings, so saving in table mode without parsing writes
        /// back the stored query.
        /// </summary>
        private void SetSelectedSpinerData()
        {
            QueryString = XmlHelpers.GetXmlData("SQLQuery");
            //Instanciramo ArrayAdapter objek i opskrbimo ga informacijama sa XML-a koje su pribavljene
            ArrayAdapter aA = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, mColumnList);
            SQLSpiner1.Adapter = aA;
            // FindIndex takes the first entry that contains the saved name as a substring, not an
            // exact match. With columns "-", "Barcode", "Code" and a saved name of "Code", index 1
            // ("Barcode") is selected. The setting is read again for each entry checked.
            SQLSpiner1.SetSelection(mColumnList.FindIndex(x => x.Contains(XmlHelpers.GetXmlData("LocalColumnProductName"))));
            SQLSpiner2.Adapter = aA;
            SQLSpiner2.SetSelection(mColumnList.FindIndex(x => x.Contains(XmlHelpers.GetXmlData("LocalColumnProductBarcode"))));
            SQLSpiner3.Adapter = aA;
            SQLSpiner3.SetSelection(mColumnList.FindIndex(x => x.Contains(XmlHelpers.GetXmlData("LocalColumnProductMUnit"))));
            SQLSpiner4.Adapter = aA;
            SQLSpiner4.SetSelection(mColumnList.FindIndex(x => x.Contains(XmlHelpers.GetXmlData("LocalColumnProductQuantity"))));
            SQLSpiner5.Adapter = aA;
            SQLSpiner5.SetSelection(mColumnList.FindIndex(x => x.Contains(XmlHelpers.GetXmlData("LocalColumnProductPrice"))));
            SQLSpiner6.Adapter = aA;
            SQLSpiner6.SetSelection(mColumnList.FindIndex(x => x.Contains(XmlHelpers.GetXmlData("LocalColumnProductCode"))));
        }

        /// <summary>
        /// Puts the saved query into the text box and overwrites its current text.
        /// </summary>
        private void GetSQLQueryString()
        {
            txtQueryText.Text = XmlHelpers.GetXmlData("SQLQuery");

        }

        /// <summary>
        /// Rebuilds the column spinners from whichever mode is showing, by running a query limited
        /// to one row through GetColumns.
        /// </summary>
        private void BtnParseQuery_Click(object sender, EventArgs e)
        {
            //Provjera koji je Layout trenutno display-an
            if (selectTable.Visibility == ViewStates.Visible)
            {
                Console.WriteLine("Trenutno se prikazuje selectTable");
                // No table is selected when reading the table list failed before the adapter
                // was set; the probe query then fails and shows its error.
                string tableName = SQLSpinerTable.SelectedItem?.ToString();
                string query = "";
                string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
                // Builds the one-row probe in the dialect of the server type. A table Items gives
                // SELECT TOP(1) * FROM Items or SELECT * FROM Items LIMIT 1. The name is inserted
                // as is, so picking the "-" placeholder makes the probe fail with an error toast.
                if (SqlServerType == "MSSQL" || SqlServerType == "")
                {
                    query = $"SELECT TOP(1) * FROM {tableName}";
                }
                else
                {
                    query = $"SELECT * FROM {tableName} LIMIT 1";
                }


                // The unlimited form is what BtnSave_Click stores as the query in table mode.
                QueryString = $"SELECT * FROM {tableName}";
                GetColumns(query);

            }
            else if (selectQuery.Visibility == ViewStates.Visible)
            {

                //Uzima se string od korisnika i provjerava da li je query, ako je dodaje se TOP 1
                string queryString = txtQueryText.Text;
                // A non-SELECT text gives an empty query, so GetColumns fails and shows its own
                // error toast after ReturnTop1Query's message.
                string query = ReturnTop1Query(queryString);
                GetColumns(query);
            }
        }
        /// <summary>
        /// Tests txtQueryText itself rather than the query argument; both callers pass that same
        /// text. The text needs more than six characters and must start with SELECT, select or
        /// Select, with no other casing and no leading spaces. The full text is copied into
        /// QueryString, and any other input returns an empty string.
        /// </summary>
        private string ReturnTop1Query(string query)
        {
            string retString = "";
            // Exactly "SELECT" has six characters, so it fails here and gets the first error
            // message.
            if (txtQueryText.Text != "" && txtQueryText.Text.Length > 6)
            {
                string selectToken = txtQueryText.Text.Substring(0, 6);
                if (selectToken == "SELECT" || selectToken == "select" || selectToken == "Select")
                {
                    QueryString = txtQueryText.Text;
                    // Example: "select a, b FROM T" leaves " a, b FROM T". That gives "SELECT
                    // TOP(1) a, b FROM T" for SQL Server or "SELECT  a, b FROM T LIMIT 1" for
                    // MySQL, and the keyword is always written in upper case.
                    string tempQueryString = query.Remove(0, 6);
                    string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
                    if (SqlServerType == "MSSQL" || SqlServerType == "")
                    {
                        retString = "SELECT TOP(1)" + tempQueryString;
                    }
                    else
                    {
                        retString = "SELECT " + tempQueryString + " LIMIT 1";
                    }
                }
                else
                {
                    // Messages appear only while the form is visible. UpdateView shows the form
                    // before LoadOldData runs, so a saved non-SELECT query raises this toast on
                    // load.
                    if (mainLayout.Visibility == ViewStates.Visible)
                    {
                        var message = GetString(Resource.String.ConfigureRemoteToLocal_ERROR_Message_2);
                        Toast.MakeText(this, message, ToastLength.Short).Show();
                    }
                }
                return retString;
            }
            else
            {
                if (mainLayout.Visibility == ViewStates.Visible)
                {
                    var message = GetString(Resource.String.ConfigureRemoteToLocal_ERROR_Message_1);
                    Toast.MakeText(this, message, ToastLength.Short).Show();
                }
            }
            return retString;

        }
        /// <summary>
        /// Saves only while the form is visible and a barcode column (SQLSpiner2) other than "-" is
        /// chosen; otherwise a red snackbar appears and nothing is written.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (mainLayout.Visibility == ViewStates.Visible)
            {
                CheckQueryString(txtQueryText.Text);

                if (SQLSpiner2.SelectedItem.ToString() != "-")
                {
                    // An exception while reading the selections or writing settings is shown in an
                    // alert with its message, and the screen stays open. Any keys already written
                    // before the failure stay written.
                    try
                    {
                        string LCProductName = SQLSpiner1.SelectedItem.ToString();
                        string LCProductBarcode = SQLSpiner2.SelectedItem.ToString();
                        string LCProductMUnit = SQLSpiner3.SelectedItem.ToString();
                        string LCProductQuantity = SQLSpiner4.SelectedItem.ToString();
                        string LCProductPrice = SQLSpiner5.SelectedItem.ToString();
                        string LCProductCode = SQLSpiner6.SelectedItem.ToString();

                        // Query mode saves the text as typed, not the one-row probe; table mode
                        // saves QueryString instead.
                        if (selectQuery.Visibility == ViewStates.Visible)
                        {
                            XmlHelpers.InsertXmlData("SQLQuery", txtQueryText.Text);
                        }
                        else
                        {
                            XmlHelpers.InsertXmlData("SQLQuery", QueryString);
                        }
                        //Spremanje u lookup fajl
                        XmlHelpers.InsertXmlData("LocalColumnProductBarcode", LCProductBarcode);
                        XmlHelpers.InsertXmlData("LocalColumnProductMUnit", LCProductMUnit);
                        XmlHelpers.InsertXmlData("LocalColumnProductQuantity", LCProductQuantity);
                        XmlHelpers.InsertXmlData("LocalColumnProductPrice", LCProductPrice);
                        XmlHelpers.InsertXmlData("LocalColumnProductName", LCProductName);
                        XmlHelpers.InsertXmlData("LocalColumnProductCode", LCProductCode);
                        // The screen closes only after the query and all six column settings have
                        // been written.
                        this.Finish();
                    }
                    catch (Exception ex)
                    {
                        string title = GetString(Resource.String.ConfigureRemoteToLocal_ERROR_2_Title);
                        string message = GetString(Resource.String.ConfigureRemoteToLocal_ERROR_2_Message);
                        showAlert(title, message + " \n\n" + ex.Message);
                    }
                }
                else
                {
                    InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.ConfigureRemoteToLocal_ERROR_2_Message), null, mainLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                }
            }

        }

        /// <summary>
        /// Returns true only when QueryString is set and is neither empty nor a single space. The
        /// result depends on QueryString alone.
        /// </summary>
        private bool CheckQueryString(string s)
        {
            if (QueryString != null)
            {
                s.Trim();
                if (QueryString == "" || QueryString == " ")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        //Metoda koja mijenja sadrzaj spinera sa tabela
        private void SQLSpinerTable_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            string table = SQLSpinerTable.SelectedItem.ToString();
            GetColumns(table);
        }

        /// <summary>
        /// Runs ReadConnectionString on a new background thread so the connection test does not
        /// block the UI thread; that method reaches the views only through RunOnUiThread.
        /// </summary>
        private void GetConnectionString()
        {
            Thread thread = new Thread(ReadConnectionString);
            thread.Start();
        }

        //Metod uzima connection string sa XML-a i zove ostale funkcije
        private void ReadConnectionString()
        {
            // Runs on the worker thread, so every view change is posted with RunOnUiThread. The
            // final UpdateView post is queued after any error-text post, so txtError is filled
            // before the error layout shows.
            bool connectionOk = false;


            // Written here on the worker thread and read later on the UI thread by
            // GetTablesRemoteToLocal.
            Database = XmlHelpers.GetXmlData("DatabaseName");
            string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
            if (SqlServerType == "MSSQL" || SqlServerType == "")
            {
                SqlConnectionHelpers.GetConnectionString(3);
            }
            else
            {
                SqlConnectionHelpers.GetConnectionStringMySql(3);
            }


            // Only a database name of "" or " " counts as bad input; the counter and the flag
            // reduce to that one test.
            bool isAllDataCorrect = false;
            //Brojac information errora
            int inputErrorInformationCounter = 0;
            //Database
            if (Database == "" || Database == " ")
            {
                inputErrorInformationCounter += 1;
            }
            if (inputErrorInformationCounter == 0)
            {
                isAllDataCorrect = true;
            }
            else
            {
                isAllDataCorrect = false;
            }
            if (isAllDataCorrect)
            {
                if (SqlServerType == "MSSQL" || SqlServerType == "")
                {
                    // Opens and closes a fresh connection only to test it. Each filtered
                    // SqlException number picks its own message, and the unfiltered SqlException
                    // catch must come after those filtered ones. Any other failure shows the
                    // exception text.
                    try
                    {
                        //Napravljen opet novi string za SQL conn 
                        SqlConnection conn = new SqlConnection(SqlConnectionHelpers.GetConnectionString(5));
                        conn.Open();
                        conn.Close();
                        connectionOk = true;
                    }
                    catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 17)
                    {
                        RunOnUiThread(() => SetErrorText(GetString(Resource.String.ConfigureRemoteToLocal_ERROR_1_Message_Not_Found)));
                        connectionOk = false;
                    }
                    catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 18456)
                    {
                        //Login ne valja
                        RunOnUiThread(() => SetErrorText(GetString(Resource.String.ConfigureRemoteToLocal_ERROR_1_Message_Not_Loged)));
                        connectionOk = false;
                    }
                    catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 4060)
                    {
                        //Ne odgovara baza
                        RunOnUiThread(() => SetErrorText(GetString(Resource.String.ConfigureRemoteToLocal_ERROR_1_Message_Database_Not_Found)));
                        connectionOk = false;
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        string sqlErrorMessage = ex.Message;
                        RunOnUiThread(() => SetErrorText(GetString(Resource.String.ConfigureRemoteToLocal_ERROR_1_Message_Not_Found)));
                        connectionOk = false;
                    }
                    catch (System.Net.Sockets.SocketException ex) when (ex.SocketErrorCode == System.Net.Sockets.SocketError.NetworkUnreachable)
                    {
                        //Ne uspijeva se ping-at IP balon
                        RunOnUiThread(() => SetErrorText(GetString(Resource.String.ConfigureRemoteToLocal_ERROR_1_Message_Not_IP)));
                        connectionOk = false;
                    }
                    catch (Exception ex)
                    {
                        //Opsti error za koji nisam siguran o cemu se radi
                        RunOnUiThread(() => SetErrorText(ex.Message));
                        connectionOk = false;
                    }
                }
                else
                {
                    // MySQL has no separate message for each error; any failure shows the
                    // exception text.
                    try
                    {
                        //Napravljen opet novi string za MySql conn 
                        MySqlConnection conn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5));
                        conn.Open();
                        conn.Close();
                        connectionOk = true;
                    }
                    catch (Exception ex)
                    {
                        //Opsti error za koji nisam siguran o cemu se radi
                        RunOnUiThread(() => SetErrorText(ex.Message));
                        connectionOk = false;
                    }
                }

            }
            else
            {
                // A blank database name skips the connection attempt and shows the settings error
                // instead.
                RunOnUiThread(() => SetErrorText(GetString(Resource.String.ConfigureRemoteToLocal_ERROR_1_Message_XML_Error)));
                connectionOk = false;
            }
            RunOnUiThread(() => UpdateView(connectionOk));
        }

        /// <summary>
        /// On success, shows only the form and loads it through UpdateMainView. On failure, keeps
        /// the connection-check area with the error layout, hides the loading indicator and leaves
        /// the form hidden.
        /// </summary>
        private void UpdateView(bool connectionOk)
        {
            if (connectionOk)
            {
                mainLayout.Visibility = ViewStates.Visible;
                layoutConnectionError.Visibility = ViewStates.Gone;
                layoutConnectionCheck.Visibility = ViewStates.Gone;
                layoutLoading.Visibility = ViewStates.Gone;

                UpdateMainView();
            }
            else
            {
                mainLayout.Visibility = ViewStates.Gone;
                layoutConnectionError.Visibility = ViewStates.Visible;
                layoutConnectionCheck.Visibility = ViewStates.Visible;
                layoutLoading.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Called only through RunOnUiThread from the worker thread.
        /// </summary>
        private void SetErrorText(string error)
        {
            txtError.Text = error;
        }

        /// <summary>
        /// Rebuilds mTableList as the "-" placeholder followed by the table names, so choosing
        /// table mode again lists each table once.
        /// </summary>
        private void GetTablesRemoteToLocal()
        {
            // Called on the UI thread from the table button. The spinner is rebound in the finally
            // block, so tables read before a failure still appear. A failure while opening or
            // running the query skips the rebind and shows a toast.
            mTableList.Clear();
            mTableList.Add("-");
            string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
            if (SqlServerType == "MSSQL" || SqlServerType == "")
            {
                //Instanciramo konekciju 
                SqlConnection conn = new SqlConnection(SqlConnectionHelpers.GetConnectionString(5));
                // SQL Server puts the database name in brackets with each ] doubled, so a]b
                // becomes [a]]b] and stays one identifier; a null name becomes [].
                try
                {
                    //Instancirano SQLComand i otvorena konekcija na server
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand
                    {
                        CommandText = "SELECT TABLE_NAME FROM [" + (Database ?? "").Replace("]", "]]") + "].INFORMATION_SCHEMA.Tables",
                        CommandType = System.Data.CommandType.Text,
                        Connection = conn
                    };
                    conn.Open();

                    System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                    try
                    {
                        while (reader.Read())
                        {
                            string TableName = (string)reader["TABLE_NAME"];
                            mTableList.Add(TableName);
                        }
                    }
                    finally
                    {
                        reader.Close();
                        mTableListToSpiner();
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception information: {0}", ex);
                    Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                    conn.Close();
                }
            }
            else
            {
                //Instanciramo konekciju 
                MySqlConnection conn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5));
                try
                {
                    //Instancirano SQLComand i otvorena konekcija na server
                    MySqlCommand cmd = new MySqlCommand
                    {
                        CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @schema",
                        CommandType = System.Data.CommandType.Text,
                        Connection = conn
                    };
                    // MySQL passes the database name as a parameter, so the name is never spliced
                    // into the SQL text.
                    cmd.Parameters.AddWithValue("@schema", Database);
                    conn.Open();

                    MySqlDataReader reader = cmd.ExecuteReader();
                    try
                    {
                        while (reader.Read())
                        {
                            string TableName = (string)reader["TABLE_NAME"];
                            mTableList.Add(TableName);
                        }
                    }
                    finally
                    {
                        reader.Close();
                        mTableListToSpiner();
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception information: {0}", ex);
                    Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                    conn.Close();
                }
            }
        }

        //Metoda koja postavlja dohvacene tabele za prikaz u spiner
        private void mTableListToSpiner()
        {
            //napravljena SORT metod koji sortira po abecedi A na vrhu i B pored
            mTableList.Sort();
            //napravljena List<string> koja je just host da se API prepozna da je u pitanju string
            List<string> tableList = mTableList;
            //Instanciramo ArrayAdapter objek kao Array<string> i opskrbimo ga tablistama
            ArrayAdapter<string> aA = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, tableList);
            // Sorts mTableList in place and binds it to the table spinner; tableList is the same
            // list object, not a copy.
            SQLSpinerTable.Adapter = aA;
        }

        //Metoda koja postavlja dohvacene kolone za prikaz u spiner
        private void GetColumns(string query)
        {
            // Runs the given one-row query and replaces mColumnList with its column names. The
            // reader's finally block shows the ERROR_Message_3 toast and rebinds the spinners even
            // if reading names fails. A failure to open or execute goes to the catch, shows the
            // exception text and leaves the spinners unchanged.
            string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
            if (SqlServerType == "MSSQL" || SqlServerType == "")
            {
                SqlConnection conn = new SqlConnection(SqlConnectionHelpers.GetConnectionString(5));
                try
                {
                    //Instancirano SQLComand i otvorena konekcija na server
                    System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand()
                    {
                        CommandText = query,
                        CommandType = System.Data.CommandType.Text,
                        Connection = conn
                    };
                    conn.Open();

                    System.Data.SqlClient.SqlDataReader reader = sqlCommand.ExecuteReader();
                    try
                    {
                        //reset to avoid dupliciation
                        mColumnList.Clear();
                        // The names come from the result schema, so a probe that returns no rows
                        // still yields its columns.
                        for (var i = 0; i < reader.FieldCount; i++)
                        {
                            mColumnList.Add(reader.GetName(i));
                        }
                    }
                    finally
                    {
                        reader.Close();
                        var message = GetString(Resource.String.ConfigureRemoteToLocal_ERROR_Message_3);
                        Toast.MakeText(this, message, ToastLength.Short).Show();
                        mColumnListToSpiner();
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception information: {0}", ex);
                    Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                    conn.Close();
                }
            }
            else
            {
                // The same steps through the MySQL driver.
                MySqlConnection conn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5));
                try
                {
                    //Instancirano MySQLComand i otvorena konekcija na server
                    MySqlCommand sqlCommand = new MySqlCommand()
                    {
                        CommandText = query,
                        CommandType = System.Data.CommandType.Text,
                        Connection = conn
                    };
                    conn.Open();

                    MySqlDataReader reader = sqlCommand.ExecuteReader();
                    try
                    {
                        //reset to avoid dupliciation
                        mColumnList.Clear();
                        for (var i = 0; i < reader.FieldCount; i++)
                        {
                            mColumnList.Add(reader.GetName(i));
                        }
                    }
                    finally
                    {
                        reader.Close();
                        var message = GetString(Resource.String.ConfigureRemoteToLocal_ERROR_Message_3);
                        Toast.MakeText(this, message, ToastLength.Short).Show();
                        mColumnListToSpiner();
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception information: {0}", ex);
                    Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                    conn.Close();
                }
            }
        }

        //Metoda koja postavlja dohvacene kolone za prikaz u svih 6 spinnera odjednom
        private void mColumnListToSpiner()
        {
            // Detaches the old adapter from all six spinners before they are rebound.
            SQLSpiner1.Adapter = null;
            SQLSpiner2.Adapter = null;
            SQLSpiner3.Adapter = null;
            SQLSpiner4.Adapter = null;
            SQLSpiner5.Adapter = null;
            SQLSpiner6.Adapter = null;

            // The "-" placeholder is added here rather than in GetColumns, and the list is then
            // sorted in place. The resulting order differs from the list LoadOldData builds, which
            // keeps result order.
            mColumnList.Add("-");
            mColumnList.Sort();
            //Instanciramo ArrayAdapter objek kao Array<string> i opskrbimo ga tablistama
            ArrayAdapter<string> aA = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, mColumnList);
            // All six spinners share one adapter over mColumnList, so each offers the same choices
            // while keeping its own selection.
            SQLSpiner1.Adapter = aA;
            SQLSpiner2.Adapter = aA;
            SQLSpiner3.Adapter = aA;
            SQLSpiner4.Adapter = aA;
            SQLSpiner5.Adapter = aA;
            SQLSpiner6.Adapter = aA;
            // Writes each column name to the console.
            mColumnList.ForEach(Console.WriteLine);
        }

        /// <summary>
        /// Shows a dialog with the DialogAll icon and an OK button that only dismisses it.
        /// </summary>
        private void showAlert(string title, string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            string OKMessage = GetString(Resource.String.Generic_Ok);
            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetIcon(Resource.Drawable.DialogAll);
            alert.SetPositiveButton(OKMessage, (senderAlert, args) => { });
            alert.Show();
        }

    }
}
