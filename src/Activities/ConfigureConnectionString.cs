/*
 * Lets the user edit, test and save the server address, database name, user and password for a SQL
 * Server or MySQL database. OnCreate fills the fields from stored values, wires the toolbar
 * buttons and restores the server-type spinner, whose choice is written to storage and read back
 * by the test. Testing builds a connection string from the current, unsaved text and shows a modal
 * loading dialog. It opens the connection on a background thread and posts the result and the
 * dialog dismissal back to the UI thread. Saving stores the four fields only when none is blank,
 * then closes the activity.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using MySql.Data.MySqlClient;
using DroidApp.Helpers;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace DroidApp.Activities
{
    [Activity(Label = "ConfigureConnectionString", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ConfigureConnectionString : AppCompatActivity
    {
        // From Layout...
        private EditText txtIPadresa, txtBazaIme, txtKorisnikIme, txtLozinka;
        private Button toolbarBtnSave, toolbarBtnTestConnection, toolbarBtnBack;
        /// <summary>
        /// Anchor view for every snackbar shown by this activity.
        /// </summary>
        private ScrollView ConnectionStringLayout;
        /// <summary>
        /// Holds the loading dialog from the latest ShowAlertDialog call. It is null until the
        /// first test, which is why DismissDialog checks for null.
        /// </summary>
        private AlertDialog dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ConfigureConnectionString);

            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);
            }
            ConnectionStringLayout = FindViewById<ScrollView>(Resource.Id.ConnectionStringLayout);
            // InportanntButtonsOnDisplay Buttons... ... ...
            txtIPadresa = FindViewById<EditText>(Resource.Id.txtIPadresa);
            txtBazaIme = FindViewById<EditText>(Resource.Id.txtBazaIme);
            txtKorisnikIme = FindViewById<EditText>(Resource.Id.txtKorisnikIme);
            txtLozinka = FindViewById<EditText>(Resource.Id.txtLozinka);
            // Must come after the four FindViewById calls, because it writes into those fields.
            SetStringData();

            // Toolbar buttons ... ... ...
            toolbarBtnSave = FindViewById<Button>(Resource.Id.toolbarBtnSave);
            toolbarBtnSave.Click += ToolbarBtnSave_Click;

            toolbarBtnTestConnection = FindViewById<Button>(Resource.Id.toolbarBtnTestConnection);
            toolbarBtnTestConnection.Click += BtnTestirajKonekciju_Click;

            toolbarBtnBack = FindViewById<Button>(Resource.Id.btnBack);
            toolbarBtnBack.Click += (s, e) =>
            {
                Finish();
            };

            // Pressing Done on the password field hides the keyboard and runs the same test as the
            // toolbar button, without the blank check that saving applies.
            txtLozinka.EditorAction += (s, e) =>
            {
                if (e.ActionId == ImeAction.Done)
                {
                    SoftKeyboard.HideSoftKeyboard(CurrentFocus, this);
                    BtnTestirajKonekciju_Click(s, e);
                }
            };

            if (XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard"))
            {
                // StateHidden keeps the soft keyboard closed when the activity opens, even if a
                // text field takes focus.
                Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
            }

            Android.Widget.Spinner serverTypeSpinner = FindViewById<Android.Widget.Spinner>(Resource.Id.serverTypeSpinner);
            // Each selection the spinner reports stores the chosen item's text as SqlServerType.
            // The test reads that stored value, not the spinner.
            serverTypeSpinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(Spinner_ItemSelected);
            Android.Widget.ArrayAdapter adapter = Android.Widget.ArrayAdapter.CreateFromResource(this, Resource.Array.SqlServerTypes, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            serverTypeSpinner.Adapter = adapter;

            string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
            // A stored value of MSSQL, or an empty one when nothing was saved yet, selects
            // position 0. Any other value selects position 1.
            if (SqlServerType == "MSSQL" || SqlServerType == "")
            {
                serverTypeSpinner.SetSelection(0);
            }
            else
            {
                serverTypeSpinner.SetSelection(1);
            }
        }

        private void ToolbarBtnSave_Click(object sender, EventArgs e)
        {
            InsertData();
        }

        private void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Android.Widget.Spinner spinner = (Android.Widget.Spinner)sender;
            // The item text becomes the stored type, so the test treats it as SQL Server only when
            // it equals MSSQL exactly or is empty.
            string serverType = (string)spinner.GetItemAtPosition(e.Position);
            
            XmlHelpers.InsertXmlData("SqlServerType", serverType);
        }

        /// <summary>
        /// Tests the typed values, not the saved ones, so a connection can be checked before
        /// saving. No blank check runs here, so empty values go to the provider and its error
        /// appears in the alert.
        /// </summary>
        private void BtnTestirajKonekciju_Click(object sender, EventArgs e)
        {
            string IPadressa = txtIPadresa.Text;
            string BazaPodataka = txtBazaIme.Text;
            string ImeKorisnika = txtKorisnikIme.Text;
            string Lozinka = txtLozinka.Text;

            // Read from storage rather than from the spinner, relying on Spinner_ItemSelected
            // having written the current choice.
            string SqlServerType = XmlHelpers.GetXmlData("SqlServerType");
            if (SqlServerType == "MSSQL" || SqlServerType == "")
            {
                // A five-second timeout keeps the loading dialog from blocking for the provider's
                // default wait when the server is unreachable. The builder quotes a value that
                // holds ';' or '=', so it stays one value.
                string connetionString = new DbConnectionStringBuilder { { "Server", IPadressa }, { "Database", BazaPodataka }, { "User Id", ImeKorisnika }, { "Password", Lozinka }, { "Connection Timeout", 5 } }.ConnectionString;

                // Shown before the thread starts so the user cannot interact during the attempt.
                // The final RunOnUiThread closes it whether the attempt succeeds or fails.
                ShowAlertDialog();

                new Thread(new ThreadStart(() =>
                {
                    if (connetionString != null && connetionString != "")
                    {
                        try
                        {
                            // GetString is called on the worker thread before posting, so the
                            // UI-thread lambda only captures the finished string.
                            string snackbarText = GetString(Resource.String.connectedSuccessfuly);
                            SqlConnection mConnection = new SqlConnection(connetionString);
                            // Open blocks this background thread, not the UI, for up to the
                            // five-second timeout when the server does not answer.
                            mConnection.Open();
                            RunOnUiThread(() =>
                            {
                                InterfaceHelpers.ShowCustomSnackbar(snackbarText, null, ConnectionStringLayout, Color.ForestGreen, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                            });
                            mConnection.Close();
                        }
                        catch (Exception ex)
                        {
                            string alertType = GetString(Resource.String.connectionError);
                            RunOnUiThread(() =>
                            {
                                // The provider's exception message is shown unchanged, so the user
                                // sees the driver's own reason for the failure.
                                ShowAlert(alertType, ex.Message);
                            });
                        }
                    }
                    // Runs after the try/catch, so the loading dialog closes after success, after
                    // failure, or when no attempt was made.
                    RunOnUiThread(() =>
                    {
                        DismissDialog();
                    });
                })).Start();
            }
            else
            {
                string connetionString = "";
                if (IPadressa.IndexOf(':') != -1)
                {
                    string IPPrvi = IPadressa.Substring(0, IPadressa.IndexOf(':'));
                    string IPDrugi = IPadressa.Substring(IPadressa.IndexOf(':') + 1);
                    // SslMode Preferred lets the provider use TLS when the server offers it and
                    // connect without it otherwise.
                    connetionString = new DbConnectionStringBuilder { { "server", IPPrvi }, { "port", IPDrugi }, { "user id", ImeKorisnika }, { "password", Lozinka }, { "database", BazaPodataka }, { "SslMode", "Preferred" } }.ConnectionString;
                }
                else
                {
                    connetionString = new DbConnectionStringBuilder { { "server", IPadressa }, { "user id", ImeKorisnika }, { "password", Lozinka }, { "database", BazaPodataka }, { "SslMode", "Preferred" } }.ConnectionString;
                }

                ShowAlertDialog();

                // Same flow as the SQL Server branch, but with MySqlConnection. No timeout key is
                // set here, so the provider's default wait applies.
                new Thread(new ThreadStart(() =>
                {
                    if (connetionString != null && connetionString != "")
                    {
                        try
                        {
                            string snackbarText = GetString(Resource.String.connectedSuccessfuly);
                            MySqlConnection mConnection = new MySqlConnection(connetionString);
                            mConnection.Open();
                            RunOnUiThread(() =>
                            {
                                InterfaceHelpers.ShowCustomSnackbar(snackbarText, null, ConnectionStringLayout, Color.ForestGreen, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                            });
                            mConnection.Close();
                        }
                        catch (Exception ex)
                        {
                            string alertType = GetString(Resource.String.connectionError);
                            RunOnUiThread(() =>
                            {
                                ShowAlert(alertType, ex.Message);
                            });
                        }
                    }
                    RunOnUiThread(() =>
                    {
                        DismissDialog();
                    });
                })).Start();
            }
        }

        /// <summary>
        /// Writes the values under the same keys SetStringData reads, so the next time the screen
        /// opens it shows them again.
        /// </summary>
        private void InsertData()
        {
            if (DataValidation())
            {
                string IPadressa = txtIPadresa.Text;
                string BazaPodataka = txtBazaIme.Text;
                string ImeKorisnika = txtKorisnikIme.Text;
                string Lozinka = txtLozinka.Text;
                XmlHelpers.InsertXmlData("ServerIp", IPadressa);
                XmlHelpers.InsertXmlData("DatabaseName", BazaPodataka);
                XmlHelpers.InsertXmlData("DatabaseUser", ImeKorisnika);
                XmlHelpers.InsertXmlData("DatabasePass", Lozinka);

                string toastText = GetString(Resource.String.dataSaved);
                Toast.MakeText(this, toastText, ToastLength.Short).Show();

                // The activity closes only after a successful save. A failed check keeps it open
                // with the red snackbar.
                Finish();
                return;
            }
            else
            {
                InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.checkIfEmptyString), null, ConnectionStringLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
            }
        }

        /// <summary>
        /// Checks the fields in order and stops at the first blank one, so counter only ever ends
        /// at 0 or 1. Blank means empty or exactly one space, so a field holding two spaces passes.
        /// </summary>
        private bool DataValidation()
        {
            int counter = 0;
            if (txtIPadresa.Text == "" || txtIPadresa.Text == " ")
            {
                counter += 1;
            }
            else
            {
                if (txtBazaIme.Text == "" || txtBazaIme.Text == " ")
                {
                    counter += 1;
                }
                else
                {
                    if (txtKorisnikIme.Text == "" || txtKorisnikIme.Text == " ")
                    {
                        counter += 1;
                    }
                    else
                    {
                        if (txtLozinka.Text == "" || txtLozinka.Text == " ")
                        {
                            counter += 1;
                        }
                    }
                }
            }
            if (counter == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Used only for connection errors, hence the fixed error icon. The OK button's empty
        /// handler is enough, because pressing the button closes the dialog.
        /// </summary>
        private void ShowAlert(string title, string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            var okBtnString = GetString(Resource.String.positiveBtn);

            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetIcon(Resource.Drawable.connectionError);
            alert.SetPositiveButton(okBtnString, (senderAlert, args) =>
            {
            });

            // If the activity is no longer on screen when the background result arrives, the alert
            // is skipped.
            if (Window.DecorView.RootView.IsShown)
            {
                alert.Show();
            }
        }

        /// <summary>
        /// Does nothing before the first test, while dialog is null, or once the dialog has already
        /// been closed, for example by its button.
        /// </summary>
        public void DismissDialog()
        {
            if (dialog != null && dialog.IsShowing)
            {
                dialog.Dismiss();
            }
        }

        /// <summary>
        /// Fills the four text fields from storage. OnCreate calls it right after the fields are
        /// found.
        /// </summary>
        public void SetStringData()
        {
            string IPadresa = XmlHelpers.GetXmlData("ServerIp");
            string BazaPodataka = XmlHelpers.GetXmlData("DatabaseName");
            string ImeKorisnika = XmlHelpers.GetXmlData("DatabaseUser");
            string Lozinka = XmlHelpers.GetXmlData("DatabasePass");

            txtIPadresa.Text = IPadresa;
            txtBazaIme.Text = BazaPodataka;
            txtKorisnikIme.Text = ImeKorisnika;
            txtLozinka.Text = Lozinka;
        }

        public void ShowAlertDialog()
        {
            Android.Views.View view = LayoutInflater.Inflate(Resource.Layout.dialog_LoadingLayout, null);
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetView(view);
            var TitleString = GetString(Resource.String.testConnection);
            var cancelBtnString = GetString(Resource.String.cancel);

            builder.SetTitle(TitleString);
            // Not cancelable, so the back key and touches outside leave it open. Only its button
            // or DismissDialog closes it. The button just closes the dialog: the background
            // attempt keeps running and still reports its result.
            builder.SetCancelable(false);
            builder.SetPositiveButton(cancelBtnString, (senderAlert, args) =>
            {
            });
            dialog = builder.Create();
            dialog.Show();
        }
    }
}
