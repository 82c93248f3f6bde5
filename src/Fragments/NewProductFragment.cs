/*
 * Form that saves one product typed in by the user to the local SQLite Product table. Tapping the
 * save button, or pressing Done on the price field, calls InsertnewProduct. That method validates
 * every field through IsDataRedy, parses quantity and price after turning commas into dots,
 * inserts the row and clears the form. A toast reports success or failure, and a failed check
 * leaves the typed text in place.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using DroidApp.DataModel;
using DroidApp.Helpers;
using SQLite;
using System;
using System.Globalization;
using Xamarin.Essentials;

namespace DroidApp.Fragments
{
    public class NewProductFragment : AndroidX.Fragment.App.Fragment
    {
        #region controls
        /// <summary>
        /// Assigned in OnCreateView. InsertnewProduct, IsDataRedy and ResetText read them, so those
        /// methods can only run after the view exists.
        /// </summary>
        EditText txtbarcode, txtProizvod, txtJedinicaMjere, txtKolicina, txtCijena, txtProizvodCode;
        Button btnDodajProizvod;
        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your fragment here
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_test3, container, false);

            txtbarcode = view.FindViewById<EditText>(Resource.Id.productBarcode_new);
            txtProizvod = view.FindViewById<EditText>(Resource.Id.productName_new);
            txtJedinicaMjere = view.FindViewById<EditText>(Resource.Id.productMeasurementUnit_new);
            txtKolicina = view.FindViewById<EditText>(Resource.Id.productQuantity_new);
            txtCijena = view.FindViewById<EditText>(Resource.Id.productPrice_new);
            txtProizvodCode = view.FindViewById<EditText>(Resource.Id.productCode_new);

            btnDodajProizvod = view.FindViewById<Button>(Resource.Id.btnFormNewProductSave);
            // Any number of taps each try a separate insert. Nothing stops the same product from
            // being saved twice.
            btnDodajProizvod.Click += (s, e) => InsertnewProduct();

            txtCijena.EditorAction += (s, e) =>
            {
                // Only the Done action saves. Other editor actions on the price field do nothing
                // here.
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
                {
                    // The keyboard is hidden from the focused view before the toast shows.
                    SoftKeyboard.HideSoftKeyboard(Activity.CurrentFocus, Activity);
                    InsertnewProduct();
                }
            };
            return view;
        }

        void InsertnewProduct()
        {
            // A failed check shows the failure toast and touches neither the database nor the
            // fields.
            if (IsDataRedy())
            {
                using SQLiteConnection connection = new SQLiteConnection(SqlConnectionHelpers.SQLiteDatabasePath());
                // These are the same strings IsDataRedy accepted, so the parses below read them by
                // the same rules.
                string productQuantity = txtKolicina.Text;
                string productPrice = txtCijena.Text;

                // Commas become dots and the result is parsed with en-US rules whatever the device
                // culture. For example, "12,5" becomes "12.5", which gives 12.5. The parse cannot
                // fail here, because IsDataRedy already accepted the same text with the same style
                // and culture.
                var Product = new Product()
                {
                    ProductBarcode = txtbarcode.Text,
                    ProductName = txtProizvod.Text,
                    ProductCode = txtProizvodCode.Text,
                    ProductMeasurementUnit = txtJedinicaMjere.Text,
                    ProductQuantity = decimal.Parse(productQuantity.Replace(",", "."), CultureInfo.CreateSpecificCulture("en-US")),
                    ProductPrice = decimal.Parse(productPrice.Replace(",", "."), CultureInfo.CreateSpecificCulture("en-US"))
                };

                // ProductId is left at 0, and SQLite's auto-increment fills it in.
                connection.Insert(Product);
                // The connection is also disposed by the using declaration when the block ends.
                connection.Close();

                // Clearing after the insert means pressing save again with empty fields fails
                // validation instead of adding a duplicate.
                ResetText();
                string toastMessage = GetString(Resource.String.new_product_form_success_toast);
                Toast.MakeText(Activity, toastMessage, ToastLength.Short).Show();
            }
            else
            {
                string toastMessage = GetString(Resource.String.new_product_form_fail_toast);
                Toast.MakeText(Activity, toastMessage, ToastLength.Short).Show();
            }

        }
        /// <summary>
        /// Returns false when any field is empty or exactly one space, or when the quantity or the
        /// price is not a number as InsertnewProduct reads it; two spaces or other whitespace
        /// counts as filled in the text fields.
        /// </summary>
        bool IsDataRedy()
        {
            int counter = 0;
            if (txtbarcode.Text == "" || txtbarcode.Text == " ") counter++;
            if (txtProizvod.Text == "" || txtProizvod.Text == " ") counter++;
            if (txtJedinicaMjere.Text == "" || txtJedinicaMjere.Text == " ") counter++;
            // A value such as "1,234.5" becomes "1.234.5", which has two decimal points and is
            // rejected. So thousands separators cannot be typed with a comma.
            if (!decimal.TryParse(txtKolicina.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.CreateSpecificCulture("en-US"), out _)) counter++;
            if (!decimal.TryParse(txtCijena.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.CreateSpecificCulture("en-US"), out _)) counter++;
            if (txtProizvodCode.Text == "" || txtProizvodCode.Text == " ") counter++;
            if (counter > 0)
                return false;
            else
                return true;

        }

        /// <summary>
        /// Clears five of the six fields. The product code keeps its text for the next entry.
        /// </summary>
        void ResetText()
        {
            txtbarcode.Text = "";
            txtProizvod.Text = "";
            txtJedinicaMjere.Text = "";
            txtKolicina.Text = "";
            txtCijena.Text = "";
        }
    }
}
