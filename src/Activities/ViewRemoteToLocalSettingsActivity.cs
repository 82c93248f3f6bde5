/*
 * Shows the stored local product column names as read-only labels, and opens
 * ConfigureRemoteToLocal so they can be edited. OnCreate looks up the views and wires the buttons
 * once. OnResume reloads the labels from XML-backed settings each time the activity comes to the
 * foreground, so edits made in the configure screen show after returning. The back button finishes
 * the activity and returns to the screen that started it.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Views;
using DroidApp.Helpers;
using Android.Views.InputMethods;

namespace DroidApp.Activities
{
    [Android.App.Activity(Label = "",
                      Theme = "@style/AppTheme",
                      ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ViewRemoteToLocalSettingsActivity : AppCompatActivity
    {
        Button btnRunConfigureActivity;
        Button toolbarBtnBack;
        ScrollView ScreenLayout;

        // UI elementi
        TextView lbl_RTableName;
        TextView lbl_RColumnProductName;
        TextView lbl_RColumnBarcode;
        TextView lbl_RColumnMUnit;
        TextView lbl_RColumnQuantity;
        TextView lbl_RColumnPrice;
        TextView lbl_RColumnCode;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.settings_remote_to_local);

            // The stored KeepScreenOn setting is checked once at creation. When it is true, the
            // window flag keeps the display on while this activity is visible.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            lbl_RTableName = FindViewById<TextView>(Resource.Id.lbl_RTableName);
            lbl_RColumnProductName = FindViewById<TextView>(Resource.Id.lbl_RColumnProductName);
            lbl_RColumnBarcode = FindViewById<TextView>(Resource.Id.lbl_RColumnBarcode);
            lbl_RColumnMUnit = FindViewById<TextView>(Resource.Id.lbl_RColumnMUnit);
            lbl_RColumnQuantity = FindViewById<TextView>(Resource.Id.lbl_RColumnQuantity);
            lbl_RColumnPrice = FindViewById<TextView>(Resource.Id.lbl_RColumnPrice);
            lbl_RColumnCode = FindViewById<TextView>(Resource.Id.lbl_RColumnCode);

            ScreenLayout = FindViewById<ScrollView>(Resource.Id.ScreenLayout);

            //-UI elementi---------------
            btnRunConfigureActivity = FindViewById<Button>(Resource.Id.btnRunConfigureActivity);
            btnRunConfigureActivity.Click += BtnRunConfigureActivity_Click;


            toolbarBtnBack = FindViewById<Button>(Resource.Id.btn_back);

            toolbarBtnBack.Click += delegate
            {
                this.Finish();
            };
        }

        /// <summary>
        /// Opens the editor above this activity, which stays on the back stack. Closing the editor
        /// resumes this screen, and OnResume refreshes the labels.
        /// </summary>
        void BtnRunConfigureActivity_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ConfigureRemoteToLocal));
            StartActivity(intent);
        }
        /// <summary>
        /// This runs on first display and on every return to the foreground. Label values are
        /// therefore reread after the configure screen closes, not only at creation.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            SetRemoteToLocalData();
        }

        /// <summary>
        /// Builds a titled dialog with an alert icon and one ok button. The button's handler just
        /// returns, so tapping ok only dismisses the dialog.
        /// </summary>
        private void ShowAlert(string title, string message)
        {
            var builder = new AlertDialog.Builder(this);

            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetIcon(Resource.Drawable.ic_dialog_alert_black);

            builder.SetPositiveButton("ok", (senderAlert, args) =>
            {
                return;
            });

            builder.Show();
        }

        /// <summary>
        /// This method reads the Local* keys.
        /// </summary>
        private async void SetRemoteToLocalData()
        {
            // A zero delay is already complete, so execution continues synchronously and the
            // labels are filled before OnResume returns.
            await Task.Delay(0);
            lbl_RColumnProductName.Text = XmlHelpers.GetXmlData("LocalColumnProductName");
            lbl_RColumnBarcode.Text = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            lbl_RColumnMUnit.Text = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
            lbl_RColumnQuantity.Text = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
            lbl_RColumnPrice.Text = XmlHelpers.GetXmlData("LocalColumnProductPrice");
            lbl_RColumnCode.Text = XmlHelpers.GetXmlData("LocalColumnProductCode");

        }
    }
}
