/*
 * Edits the title and user of one saved list in the local SQLite database. OnCreate takes the list
 * id, title and user from the intent extras, fills the two text fields and keeps a live character
 * counter for the title. Saving, from the button or the Done key on the user field, rejects titles
 * containing a slash and substitutes a default title when the title is empty. It then updates the
 * row by id and closes the screen.
 */
using System;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Text;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.Content;
using DroidApp.DataModel;
using DroidApp.Helpers;
using Google.Android.Material.Snackbar;
using SQLite;

namespace DroidApp.Activities { 
[Activity(Label = "EditListNameActivity", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    class EditListNameActivity : AppCompatActivity
    {
        Button btnFragmentSave;
        Button btnFragment2Back;
        EditText txtNovaLista;
        TextView lbl_NewListTextCount;
        ScrollView scrollView;
        EditText txtListUser;

        string nazivListe;
        string korisnikListe;
        int listaId;

        CoordinatorLayout ViewCoordinatorLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The extras are read before base.OnCreate; a missing ListaId defaults to 0.
            nazivListe = Intent.GetStringExtra("NazivListe");
            korisnikListe = Intent.GetStringExtra("KorisnikListe");
            listaId = Intent.GetIntExtra("ListaId", 0);

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.EditList);

            // Ovdje biramo da se ekran ne gasi 
            if (Helpers.XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);
            }

            ViewCoordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.coordinatorLayout);

            scrollView = FindViewById<ScrollView>(Resource.Id.scrollView1);
            txtNovaLista = FindViewById<EditText>(Resource.Id.txt_novaLista);
            txtNovaLista.Text = nazivListe;
            txtListUser = FindViewById<EditText>(Resource.Id.txt_user);
            txtListUser.Text = korisnikListe;

            lbl_NewListTextCount = FindViewById<TextView>(Resource.Id.txt_newList_counter);

            //// disable soft keyboard autofocus
            if (Helpers.XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard"))
            {
                Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
            }
            else
            {
                SoftKeyboard.ShowSoftKeyboard(txtNovaLista, this);
            }

            btnFragment2Back = FindViewById<Button>(Resource.Id.button_fragment2_back);
            btnFragment2Back.Click += (s, e) =>
            {
                SoftKeyboard.HideSoftKeyboard(txtNovaLista, this);
                Finish();
            };

            //
            // On entry key is pressed
            //
            txtListUser.EditorAction += (s, e) =>
            {
                // 6 = ImeAction.Done, enter key is pressed
                // 5 = ImeAction.Next, tab key is pressed
                if (e.ActionId == ImeAction.Done)
                {
                    // Only Done saves; other editor actions, such as Next, are ignored.
                    SaveChangesInventoryList();
                }
            };
            //
            // btn_Save on click
            //
            btnFragmentSave = FindViewById<Button>(Resource.Id.btn_save_fragment2);
            btnFragmentSave.Click += (s, e) =>
            {
                SaveChangesInventoryList();
            };

            // The counter starts from the prefilled title, and the handler below keeps it in sync;
            // a 7-character title shows 7/20.
            lbl_NewListTextCount.Text = string.Format("{0}/20", txtNovaLista.Text.Length);
            txtNovaLista.TextChanged += TxtNovaLista_TextChanged;

        }

        void SaveChangesInventoryList()
        {
            // uzimamo varijable iz textboxa
            if (!txtNovaLista.Text.Contains("/"))
            {
                // Reaching here means the title has no slash; a title with one gets the red
                // snackbar instead, and nothing is saved.
                var nazivListe = txtNovaLista.Text;
                var user = txtListUser.Text;
                // Only the title's emptiness picks the path; the user value is saved as typed
                // either way.
                var checkListEmpaty = FormatHelpers.CheckStringIsEmpty(nazivListe);
                var checkListUserEmpaty = FormatHelpers.CheckStringIsEmpty(user);

                // ako nije prazan naslov liste
                if (!checkListEmpaty)
                {
                    SaveChangesList(nazivListe, user);

                    SoftKeyboard.HideSoftKeyboard(txtNovaLista, this);
                    // The screen closes right after saving. SaveChangesList reports its own
                    // failures in a toast, so Finish runs either way.
                    Finish();
                }
                else if (checkListEmpaty)
                {
                    // An empty title is replaced by the localized default title, so this path
                    // never stores an empty name.
                    nazivListe = GetString(Resource.String.list_add_AddTitle);
                    SaveChangesList(nazivListe, user);

                    SoftKeyboard.HideSoftKeyboard(txtNovaLista, this);
                    Finish();
                }
            }
            else
            {
                string message = GetString(Resource.String.list_add_continiusIlegal);
                // The colour resources are read as strings and parsed, so they must resolve to
                // parseable colour text such as #RRGGBB.
                Android.Graphics.Color backColor = Android.Graphics.Color.ParseColor(GetString(Resource.Color.colorRed));

                Android.Graphics.Color textColor = Android.Graphics.Color.ParseColor(GetString(Resource.Color.colorWhite));
                InterfaceHelpers.ShowCustomSnackbar(
                    message,
                    null,
                    ViewCoordinatorLayout,
                    backColor,
                    textColor,
                    Android.Graphics.TypefaceStyle.Bold,
                    CustomSnackbarLenght.LengthLong);

            }
        }

        private void TxtNovaLista_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Red marks exactly 20 characters; any other length shows grey.
            if (txtNovaLista.Text.Length == 20)
            {
                lbl_NewListTextCount.SetTextColor(ContextCompat.GetColorStateList(ApplicationContext, Resource.Color.colorRed));
            }
            else
            {
                lbl_NewListTextCount.SetTextColor(ContextCompat.GetColorStateList(ApplicationContext, Resource.Color.colorGreyLight));
            }


            lbl_NewListTextCount.Text = string.Format("{0}/20", txtNovaLista.Text.Length);
        }

        private void SaveChangesList(string naslov, string user)
        {
            // spremamo naslov liste s id-om

            using (var db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true))
            {
                try
                {
                    // Finds the row by id through a bound parameter. When no row matches,
                    // FirstOrDefault gives null, the assignment below throws, the catch shows the
                    // message, and nothing is updated.
                    var Data = (from inventoryList in db.Query<DataModel.List>("SELECT * FROM List WHERE ListId = ?", listaId)
                                select inventoryList
              ).FirstOrDefault();

                    Data.ListTitle = naslov;
                    Data.ListUser = user;

                    // Writes the changed title and user back to the row found above.
                    db.Update(Data);
                }
                catch (Exception e)
                {
                    Toast.MakeText(this, e.Message, ToastLength.Long).Show();
                }

            }
        }

    }
}
