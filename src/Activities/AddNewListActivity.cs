/*
 * Creates a new inventory list row in the SQLite database and then opens its details screen.
 * OnCreate wires the title and user fields, a 20-character counter for the title, and the keyboard
 * and keep-screen-on settings. Save and the keyboard's Done on the user field both call
 * InsertNewInventoryList. That method refuses titles containing "/", puts in a default title when
 * the title is empty, and passes the work to InsertNewList. InsertNewList writes the row, reads
 * back an id, and starts ListDetailsActivity with the title and that id.
 */
using Android.App;
using Android.OS;
using AndroidX.Core.Content;
using AndroidX.AppCompat.App;
using Android.Widget;
using DroidApp.DataModel;
using DroidApp.Helpers;
using SQLite;
using System;
using System.Linq;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Text;
using AndroidX.CoordinatorLayout.Widget;
using Android.Content.PM;

namespace DroidApp.Activities
{
    [Activity(Label = "AddNewListActivity",
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class AddNewListActivity : AppCompatActivity
    {
        private Button btnSave;
        private Button btnBack;

        private EditText txtNovaLista;

        private TextView lbl_NewListTextCount;

        private ScrollView scrollView;

        private EditText txtListUser;
        private CoordinatorLayout ViewCoordinatorLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.activity_add_new_list);

            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            // The error snackbars below are anchored to this layout.
            ViewCoordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.newinventurecoordinatorLayout);

            scrollView = FindViewById<ScrollView>(Resource.Id.scrollViewNewInventure);

            txtNovaLista = FindViewById<EditText>(Resource.Id.txt_NewList);

            txtListUser = FindViewById<EditText>(Resource.Id.txt_ListUser);

            //zapocni tekst count
            lbl_NewListTextCount = FindViewById<TextView>(Resource.Id.lbl_NewInventureTextCount);

            //proveriti koji parametar je ukljucen (enable/disable keyboard) u postavkama pa uraditi odgovarajuci status
            if (XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard"))
            {
                //DONJI DEO ISKLJUCUJE AUTOMATSKO OTVARANJE SOFT KEYBOARD-A
                Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
            }
            else
            {
                //DONJI DEO UKLJUCUJE AUTOMATSKO OTVARANJE SOFT KEYBOARD-A
                SoftKeyboard.ShowSoftKeyboard(txtNovaLista, this);
            }

            //dugme nazad
            btnBack = FindViewById<Button>(Resource.Id.btnManualBack);
            // Back leaves the screen without creating a list.
            btnBack.Click += delegate
            {
                SoftKeyboard.HideSoftKeyboard(txtNovaLista, this);
                this.Finish();
            };

            // Done is handled on the user field, the last input, so finishing that field saves the
            // list.
            txtListUser.EditorAction += (s, e) =>
            {
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
                {
                    InsertNewInventoryList();
                }
            };

            //dodavanje saveBtn u global
            btnSave = FindViewById<Button>(Resource.Id.btnSaveManual);
            btnSave.Click += delegate
            {
                InsertNewInventoryList();
            };


            // Only the title field drives the length counter.
            txtNovaLista.TextChanged += TxtNovaLista_TextChanged;


        }

        private void InsertNewInventoryList()
        {

            // A title containing "/" is refused with the Wrong_character snackbar, and nothing is
            // written.
            if (!txtNovaLista.Text.Contains("/"))
            {
                string naslov = txtNovaLista.Text;
                string user = txtListUser.Text;
                bool datacheck = FormatHelpers.CheckStringIsEmpty(naslov);
                bool usercheck = FormatHelpers.CheckStringIsEmpty(user);
                // A non-empty title, as judged by CheckStringIsEmpty, is stored exactly as typed.
                // The user value passes through unchanged on both paths.
                if (datacheck == false)
                {
                    InsertNewList(naslov, user);
                    SoftKeyboard.HideSoftKeyboard(txtNovaLista, this);
                    // InsertNewList has already started the details screen, so finishing here
                    // means Back from that screen does not return to this form.
                    this.Finish();
                }
                else if (datacheck == true)
                {
                    // An empty title is replaced by the New_inventory_def string so the new list
                    // still gets a name.
                    naslov = base.GetString(Resource.String.New_inventory_def);
                    InsertNewList(naslov, user);
                    SoftKeyboard.HideSoftKeyboard(txtNovaLista, this);
                    this.Finish();
                }
                else
                {
                    string alert = base.GetString(Resource.String.Empty_name);
                    Color errorColor = Color.ParseColor(base.GetString(Resource.Color.RedColor));
                    Color white = Color.ParseColor(base.GetString(Resource.Color.WhiteColor));
                    InterfaceHelpers.ShowCustomSnackbar(alert, null, ViewCoordinatorLayout, errorColor, white, Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                }

            }
            else
            {
                string alert = base.GetString(Resource.String.Wrong_character);
                Color errorColor = Color.ParseColor(base.GetString(Resource.Color.RedColor));
                Color white = Color.ParseColor(base.GetString(Resource.Color.WhiteColor));
                InterfaceHelpers.ShowCustomSnackbar(alert, null, ViewCoordinatorLayout, errorColor, white, Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
            }
        }

        /// <summary>
        /// Updates the "n/20" counter from the title length. The label is red at exactly 20
        /// characters and grey otherwise; for example, 12 characters give "12/20" in grey.
        /// </summary>
        private void TxtNovaLista_TextChanged(object sender, TextChangedEventArgs e)
        {
            //promeni boju teksta koda
            if (txtNovaLista.Text.Length == 20)
            {
                lbl_NewListTextCount.SetTextColor(ContextCompat.GetColorStateList(ApplicationContext, Resource.Color.RedColor));
            }
            else
            {
                lbl_NewListTextCount.SetTextColor(ContextCompat.GetColorStateList(ApplicationContext, Resource.Color.GreyColor));
            }


            lbl_NewListTextCount.Text = string.Format("{0}/20", txtNovaLista.Text.Length);
        }


        //upisivanje u bazu novog skenirane liste

        private void InsertNewList(string naslov, string user)
        {


            //otvori konekciju ka bazi
            SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);


            // The row is first inserted with the current time. If that insert throws, the same
            // values are inserted again with the fixed date below. A second failure is not caught
            // and reaches the caller.
            try
            {
                // A new list starts with zero products. ListId is not set here.
                List newList = new List()
                {
                    ListTitle = naslov,
                    ListDate = DateTime.Now,
                    ListProductsCount = 0,
                    ListUser = user,

                };
                db.Insert(newList);
            }
            catch (Exception)
            {

                List newList = new List()
                {
                    ListTitle = naslov,
                    ListDate = new DateTime(2000, 1, 1, 12, 0, 0),
                    ListProductsCount = 0,
                    ListUser = user,

                };
                db.Insert(newList);
            }


            // Reads every row of List and takes the ListId of the last one returned. That id,
            // together with the title, is what the details screen receives.
            int id = db.Query<List>("SELECT * FROM List").Last().ListId;
            // The connection is closed before navigating away.
            db.Close();
            Intent i = new Intent(this, typeof(ListDetailsActivity));
            // The title and id are passed as intent extras under the keys ImeInventure and
            // IDInventure.
            i.PutExtra("ImeInventure", naslov);
            i.PutExtra("IDInventure", id);
            StartActivity(i);
        }

    }
}
