/*
 * Lets the user pick which remote database table, and which of its columns, receive each exported
 * field, but only after the stored connection is proven to work. OnCreate shows a loading panel
 * and starts a background connection test. The test's result is posted back to the UI thread,
 * where UpdateView either reveals the form and loads the table names or shows the error panel.
 * Choosing a table queries that table's column names and binds one shared adapter to all six
 * column spinners. Save writes the chosen table and column names into the XML settings and closes
 * the screen. Every query branches on the SqlServerType setting between the SQL Server and MySQL
 * clients.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using DroidApp.Helpers;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using static Android.Widget.AdapterView;
using System.Threading;

namespace DroidApp.Activities
{
    [Activity(Label = "", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ConfigureLocalToRemote : AppCompatActivity
    {
        LinearLayout layoutMain;
        LinearLayout layoutConnectionCheck;
        RelativeLayout layoutLoading;
        RelativeLayout layoutConnectionError;
        TextView txtError;
        /// <summary>
        /// Table names from the remote database, filled after a good connection test and sorted in
        /// place before binding.
        /// </summary>
        List<String> mTableList;
        /// <summary>
        /// Column choices for the selected table; every rebuild adds "-" as an entry, so each
        /// column spinner can be left without a real column.
        /// </summary>
        List<String> mColumnList;

        /// <summary>
        /// Holds the table names; each selection change on it reloads the column spinners through
        /// GetColumns.
        /// </summary>
        Spinner SQLSpinerTable;
        /// <summary>
        /// BtnSave_Click maps these spinners to settings as 1 date/time, 2 list name, 3 device, 4
        /// quantity, 5 barcode and 6 product code, so reordering them changes what gets saved.
        /// </summary>
        Spinner spinnerColumn1;
        Spinner spinnerColumn2;
        Spinner spinnerColumn3;
        Spinner spinnerColumn4;
        Spinner spinnerColumn5;
        Spinner spinnerColumn6;

        Button btnSave;
        Button btnBack;

        /// <summary>
        /// Set only by UpdateView. It stays false while the test runs and after a failure, which
        /// makes Save do nothing in those states.
        /// </summary>
        bool connected = false;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ConfigureLocalToRemote);
            // Ovdje biramo da se ekran ne gasi 
            if (Helpers.XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            layoutMain = FindViewById<LinearLayout>(Resource.Id.configureLocalToRemote_main);

            layoutConnectionCheck = FindViewById<LinearLayout>(Resource.Id.checkLocalToRemoteConnection_layout);
            layoutLoading = FindViewById<RelativeLayout>(Resource.Id.checkLocalToRemoteConnection_layout_loading);
            layoutConnectionError = FindViewById<RelativeLayout>(Resource.Id.checkLocalToRemoteConnection_layout_error);

            // Start in the checking state, with the form hidden and the loading indicator shown,
            // until UpdateView switches panels.
            layoutMain.Visibility = ViewStates.Gone;
            layoutConnectionError.Visibility = ViewStates.Gone;
            layoutConnectionCheck.Visibility = ViewStates.Visible;
            layoutLoading.Visibility = ViewStates.Visible;

            // component
            SQLSpinerTable = FindViewById<Spinner>(Resource.Id.spinnerTable);
            spinnerColumn1 = FindViewById<Spinner>(Resource.Id.spinnerColumn1);
            spinnerColumn2 = FindViewById<Spinner>(Resource.Id.spinnerColumn2);
            spinnerColumn3 = FindViewById<Spinner>(Resource.Id.spinnerColumn3);
            spinnerColumn4 = FindViewById<Spinner>(Resource.Id.spinnerColumn4);
            spinnerColumn5 = FindViewById<Spinner>(Resource.Id.spinnerColumn5);
            spinnerColumn6 = FindViewById<Spinner>(Resource.Id.spinnerColumn6);

            // Wired before any adapter exists; the handler runs once the table adapter is bound
            // and the spinner reports a selection, including its initial one.
            SQLSpinerTable.ItemSelected += new System.EventHandler<ItemSelectedEventArgs>(SQLSpinerTable_ItemSelected);

            txtError = FindViewById<TextView>(Resource.Id.txtError);
            // txtError is looked up before the test starts, so the error callbacks posted from the
            // thread have a view to write to.
            GetConnectionString();

            btnSave = FindViewById<Button>(Resource.Id.btn_configLTR_save);
            btnSave.Click += BtnSave_Click;

            btnBack = FindViewById<Button>(Resource.Id.btn_configLTR_back);
            btnBack.Click += (s, e) =>
            {
                Finish();
            };

            // The lists are created after the test thread starts. This works because the thread
            // reaches the UI only through RunOnUiThread, which queues its work to run after
            // OnCreate returns.
            mTableList = new List<String>();
            mColumnList = new List<String>();
            mColumnList.Add("-");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Without a successful connection test the click is ignored, since the spinners hold
            // no data yet.
            if (connected)
            {

                try
                {

                    // Data from spiner
                    string table = SQLSpinerTable.SelectedItem.ToString();
                    string productQuantity = spinnerColumn4.SelectedItem.ToString();
                    string productBarcode = spinnerColumn5.SelectedItem.ToString();
                    string dateTime = spinnerColumn1.SelectedItem.ToString();
                    string device = spinnerColumn3.SelectedItem.ToString();
                    string listName = spinnerColumn2.SelectedItem.ToString();
                    string productCode = spinnerColumn6.SelectedItem.ToString();

                    // Save dat in xml
                    XmlHelpers.InsertXmlData("RemoteTableName", table);
                    XmlHelpers.InsertXmlData("RemoteColumnDateTime", dateTime);
                    XmlHelpers.InsertXmlData("RemotColumnProductBarcode", productBarcode);
                    XmlHelpers.InsertXmlData("RemoteColumnDeviceID", device);
                    XmlHelpers.InsertXmlData("RemoteColumnProductQuantity", productQuantity);
                    XmlHelpers.InsertXmlData("RemoteColumnListName", listName);
                    XmlHelpers.InsertXmlData("RemoteColumnProductCode", productCode);

                    // Runs only after all seven values are written; a throw part-way leaves the
                    // earlier keys already updated.
                    Finish();
                }
                catch (Exception ex)
                {
                    string errorTitle = GetString(Resource.String.configureConnection_save_error_title);
                    string alertError = GetString(Resource.String.configureConnection_save_error_message);
                    ShowAlert(errorTitle, alertError + " \n\n" + ex.Message);
                    return;
                }
            }
        }

        private void SQLSpinerTable_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            // Runs on the UI thread and replaces the column choices for all six spinners with
            // those of the newly chosen table.
            string selectedTable = SQLSpinerTable.SelectedItem.ToString();
            GetColumns(selectedTable);
        }

        private void GetConnectionString()
        {
            // The open/close test runs on its own thread so the network wait does not block the
            // screen; every outcome ends with UpdateView posted to the UI thread.
            new Thread(() =>
            {
                bool connectionOk = false;
                // When the connection string is not ready, no connection is attempted and the
                // not-configured message is shown.
                bool connectionStringRedy = SqlConnectionHelpers.IsConnectionStringRedy();
                String SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
                if (connectionStringRedy)
                {
                    // An empty server type takes the SQL Server path, the same rule used by both
                    // query methods.
                    if (SqlServerType == "MSSQL" || SqlServerType == "")
                    {
                        try
                        {
                            // Opening and closing the connection is the whole test; connectionOk
                            // becomes true only after Open returns.
                            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(SqlConnectionHelpers.GetConnectionString(5)))
                            {
                                conn.Open();
                                conn.Close();
                                connectionOk = true;
                            }
                        }
                        catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 17)
                        {
                            // error: server not found
                            String errorText = GetString(Resource.String.configureConnection_error_serverNotFound);
                            RunOnUiThread(() => { SetErrorText(errorText); });
                            connectionOk = false;
                        }
                        catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 18456)
                        {
                            // error: login failed for user
                            String errorText = GetString(Resource.String.configureConnection_error_loginFailUser);
                            RunOnUiThread(() => { SetErrorText(errorText); });
                            connectionOk = false;
                        }
                        catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 4060)
                        {
                            // error: cannot open database "DBName" requested by the login. The login failed.
                            String errorText = GetString(Resource.String.configureConnection_error_loginOpenDataBase);
                            RunOnUiThread(() => { SetErrorText(errorText); });
                            connectionOk = false;
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            String err = ex.Message;
                            // Any SQL Server error number not matched above is shown to the user
                            // as the server-not-found text.
                            String errorText = GetString(Resource.String.configureConnection_error_serverNotFound);
                            RunOnUiThread(() => { SetErrorText(errorText); });
                            connectionOk = false;
                        }
                        catch (System.Net.Sockets.SocketException ex) when (ex.SocketErrorCode == System.Net.Sockets.SocketError.NetworkUnreachable)
                        {
                            // Network-unreachable socket failures get their own message; any other
                            // socket error falls to the general catch, which shows the raw
                            // exception text.
                            String errorText = GetString(Resource.String.configureConnection_error_serverNetwork);
                            RunOnUiThread(() => { SetErrorText(errorText); });
                            connectionOk = false;
                        }
                        catch (System.Exception ex)
                        {
                            RunOnUiThread(() => { SetErrorText(ex.Message); });
                            connectionOk = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            // MySQL failures get no mapping to error numbers; whatever fails, the
                            // exception's own message is shown.
                            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5)))
                            {
                                conn.Open();
                                conn.Close();
                                connectionOk = true;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            RunOnUiThread(() => { SetErrorText(ex.Message); });
                            connectionOk = false;
                        }
                    }
                }
                else
                {
                    // error: Connection string config not finished
                    String errorText = GetString(Resource.String.configureConnection_error_notConfigured);
                    RunOnUiThread(() => { SetErrorText(errorText); });
                    connectionOk = false;
                }

                // Posted after any error text, and RunOnUiThread runs posts in order, so the
                // message is already set when the error panel becomes visible.
                RunOnUiThread(() => { UpdateView(connectionOk); });
            }).Start();
        }
        private void UpdateView(bool connectionOk)
        {
            if (connectionOk)
            {
                // On success, every checking panel is hidden and the table names are loaded.
                connected = true;
                layoutMain.Visibility = ViewStates.Visible;
                layoutConnectionError.Visibility = ViewStates.Gone;
                layoutConnectionCheck.Visibility = ViewStates.Gone;
                layoutLoading.Visibility = ViewStates.Gone;
                SetDataToSpiner();

            }
            else
            {
                // On failure the check layout stays visible with the error panel inside it, and
                // the loading indicator is hidden.
                connected = false;
                layoutMain.Visibility = ViewStates.Gone;
                layoutConnectionError.Visibility = ViewStates.Visible;
                layoutConnectionCheck.Visibility = ViewStates.Visible;
                layoutLoading.Visibility = ViewStates.Gone;
            }
        }
        private void SetErrorText(string error)
        {
            txtError.Text = error;
        }
        private void SetDataToSpiner()
        {
            // Passes the SQL Server connection string; the MySQL branch of GetTablesRemoteToLocal
            // builds its own connection string instead.
            GetTablesRemoteToLocal(SqlConnectionHelpers.GetConnectionString(5));
        }
        /// <summary>
        /// Runs on the UI thread after a good check, so the query blocks the screen while it runs.
        /// A failure is shown in a toast and leaves the table spinner empty.
        /// </summary>
        private void GetTablesRemoteToLocal(string connetionString)
        {
            String dbType = XmlHelpers.GetXmlData("SqlServerType");
            // Chooses the client by the stored server type, so it must agree with the branch
            // GetConnectionString tested.
            if (dbType == "MSSQL" || dbType == "")
            {
                System.Data.SqlClient.SqlConnection sqlconn = new System.Data.SqlClient.SqlConnection(connetionString);

                try
                {
                    System.Data.SqlClient.SqlCommand sqlcomm = new System.Data.SqlClient.SqlCommand();
                    String xmlDatabaseName = XmlHelpers.GetXmlData("DatabaseName");
                    // Try to open database
                    sqlcomm.CommandText = "SELECT TABLE_NAME FROM [" + (xmlDatabaseName ?? "").Replace("]", "]]") + "].INFORMATION_SCHEMA.Tables";
                    sqlcomm.CommandType = CommandType.Text;
                    sqlcomm.Connection = sqlconn;

                    sqlconn.Open();

                    System.Data.SqlClient.SqlDataReader dataReader = sqlcomm.ExecuteReader();
                    try
                    {
                        // INFORMATION_SCHEMA.Tables lists views as well as base tables, so both
                        // are offered, and each row read adds one entry.
                        while (dataReader.Read())
                        {
                            string data = (string)dataReader["TABLE_NAME"];

                            mTableList.Add(data);

                        }
                    }
                    finally
                    {
                        // Always call Close when done reading.
                        dataReader.Close();
                        // Binding in finally means any rows read before a reading error still
                        // reach the spinner.
                        mTableListToSpiner();
                    }
                    sqlconn.Close();


                }
                catch (System.Exception ex)
                {
                    // The console log gets the full exception, while the toast shows only its
                    // message.
                    System.Console.WriteLine("Exception information: {0}", ex);
                    Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                    sqlconn.Close();
                }
            }
            else
            {
                MySqlConnection sqlconn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql());
                try
                {
                    MySqlCommand sqlcomm = new MySqlCommand();
                    String xmlDatabaseName = XmlHelpers.GetXmlData("DatabaseName");
                    // Try to open database
                    sqlcomm.CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @schema";
                    sqlcomm.Parameters.AddWithValue("@schema", xmlDatabaseName);
                    sqlcomm.CommandType = CommandType.Text;
                    sqlcomm.Connection = sqlconn;

                    sqlconn.Open();

                    MySql.Data.MySqlClient.MySqlDataReader dataReader = sqlcomm.ExecuteReader();
                    try
                    {
                        while (dataReader.Read())
                        {
                            // The same row loop as the SQL Server branch; each row adds one table
                            // name.
                            string data = (string)dataReader["TABLE_NAME"];

                            mTableList.Add(data);

                        }
                    }
                    finally
                    {
                        // Always call Close when done reading.
                        dataReader.Close();
                        // Binds in finally for the same reason as the SQL Server branch.
                        mTableListToSpiner();
                    }

                    sqlconn.Close();

                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine("Exception information: {0}", ex);
                    Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                    sqlconn.Close();
                }
            }

        }
        private void mTableListToSpiner()
        {
            // The list is sorted in place with the default string comparer before it becomes the
            // spinner's data.
            mTableList.Sort();
            var spinnerItems = mTableList;

            var _adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, spinnerItems);
            SQLSpinerTable.Adapter = _adapter;
        }
        /// <summary>
        /// The list is rebuilt as "-" followed by the columns of the table named tableName.
        /// </summary>
        private void GetColumns(String tableName)
        {
            String dbType = XmlHelpers.GetXmlData("SqlServerType");
            if (dbType == "MSSQL" || dbType == "")
            {
                // Opens a fresh connection for each table selection rather than reusing one.
                System.Data.SqlClient.SqlConnection sqlconn = new System.Data.SqlClient.SqlConnection(SqlConnectionHelpers.GetConnectionString(5));

                try
                {
                    System.Data.SqlClient.SqlCommand sqlcomm = new System.Data.SqlClient.SqlCommand();
                    System.Data.SqlClient.SqlDataReader dataReader;
                    String xmlDatabaseName = XmlHelpers.GetXmlData("DatabaseName");
                    // Try to open database
                    sqlcomm.CommandText = "SELECT COLUMN_NAME FROM [" + (xmlDatabaseName ?? "").Replace("]", "]]") + "].INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tableName";
                    sqlcomm.Parameters.AddWithValue("@tableName", tableName);
                    sqlcomm.CommandType = CommandType.Text;
                    sqlcomm.Connection = sqlconn;

                    sqlconn.Open();

                    dataReader = sqlcomm.ExecuteReader();
                    try
                    {
                        // Draw row
                        mColumnList.Clear();
                        mColumnList.Add("-");
                        while (dataReader.Read())
                        {
                            String data = (String)dataReader["COLUMN_NAME"];

                            mColumnList.Add(data);

                        }
                    }
                    finally
                    {
                        // Always call Close when done reading.
                        dataReader.Close();
                        // Binding in finally refreshes all six spinners even if reading stops
                        // part-way.
                        mColumnListToSpiner();
                    }
                    sqlconn.Close();

                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine("Exception information: {0}", ex);
                    // After the connection is closed, the spinners are rebound with only the "-"
                    // entry.
                    sqlconn.Close();
                    // No columns of another table stay on offer.
                    mColumnList.Clear();
                    mColumnList.Add("-");
                    mColumnListToSpiner();
                }
            }
            else
            {
                MySqlConnection sqlconn = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5));

                try
                {
                    MySqlCommand sqlcomm = new MySqlCommand();
                    MySql.Data.MySqlClient.MySqlDataReader dataReader;
                    String xmlDatabaseName = XmlHelpers.GetXmlData("DatabaseName");
                    // Try to open database
                    sqlcomm.CommandText = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @schema AND TABLE_NAME = @tableName";
                    sqlcomm.Parameters.AddWithValue("@schema", xmlDatabaseName);
                    sqlcomm.Parameters.AddWithValue("@tableName", tableName);
                    sqlcomm.CommandType = CommandType.Text;
                    sqlcomm.Connection = sqlconn;

                    sqlconn.Open();

                    dataReader = sqlcomm.ExecuteReader();
                    try
                    {
                        // Draw row
                        mColumnList.Clear();
                        mColumnList.Add("-");
                        while (dataReader.Read())
                        {
                            String data = (String)dataReader["COLUMN_NAME"];

                            mColumnList.Add(data);

                        }
                    }
                    finally
                    {
                        // Always call Close when done reading.
                        dataReader.Close();
                        // Binds in finally, as the SQL Server branch does.
                        mColumnListToSpiner();
                    }
                    sqlconn.Close();

                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine("Exception information: {0}", ex);
                    sqlconn.Close();
                    // No columns of another table stay on offer.
                    mColumnList.Clear();
                    mColumnList.Add("-");
                    mColumnListToSpiner();
                }
            }

        }
        private void mColumnListToSpiner()
        {
            // All six spinners receive the same new adapter below, so their earlier selections are
            // replaced by the new list.
            spinnerColumn1.Adapter = null;
            spinnerColumn2.Adapter = null;

            //MasterList sort ASC and insert data in list
            mColumnList.Sort();
            var spinnerItems = mColumnList;

            var _adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, spinnerItems);
            spinnerColumn1.Adapter = _adapter;
            spinnerColumn2.Adapter = _adapter;
            spinnerColumn3.Adapter = _adapter;
            spinnerColumn4.Adapter = _adapter;
            spinnerColumn5.Adapter = _adapter;
            spinnerColumn6.Adapter = _adapter;

            // Writes each column name to the console log.
            mColumnList.ForEach(Console.WriteLine);
        }


        private void ShowAlert(string title, string message)
        {
            // The OK handler is empty, so tapping the button only dismisses the dialog.
            string buttonTitle = GetString(Resource.String.alert_ok);
            var alertDialog = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alertDialog.SetTitle(title);
            alertDialog.SetMessage(message);
            alertDialog.SetIcon(Resource.Drawable.Icon);
            alertDialog.SetPositiveButton(buttonTitle, (senderAlert, args) =>
            {
            });
            alertDialog.Show();
        }

    }
}
