/*
 * Shows the stored remote table name and remote column names as read-only labels, and opens
 * ConfigureLocalToRemote so they can be edited. OnCreate looks up the views and wires the buttons
 * once. OnResume fills every label from XML-backed settings each time the activity comes to the
 * foreground, so values changed in the configure screen appear after returning. The back button
 * finishes the activity.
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
    public class ViewLocalToRemoteSettingsActivity : AppCompatActivity
    {
        Button btnRunConfigureActivity;
        Button toolbarBtnBack;

        ScrollView ScreenLayout;

        // UI elementi
        TextView lbl_R2TableName;
        TextView lbl_LColumnQuantity;
        TextView lbl_LColumnBarcode;
        TextView lbl_LColumnDate;
        TextView lbl_LColumnListName;
        TextView lbl_LColumnDeviceID;
        TextView lbl_LColumnCode;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.settings_local_to_remote);

            // The stored KeepScreenOn setting is read once at creation. When it is true, the
            // window flag keeps the display on while this screen is shown.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            ScreenLayout = FindViewById<ScrollView>(Resource.Id.ScreenLayout);

            //-UI elementi---------------
            lbl_R2TableName = FindViewById<TextView>(Resource.Id.lbl_R2TableName);
            lbl_LColumnQuantity = FindViewById<TextView>(Resource.Id.lbl_LColumnQuantity);
            lbl_LColumnBarcode = FindViewById<TextView>(Resource.Id.lbl_LColumnBarcode);
            lbl_LColumnDate = FindViewById<TextView>(Resource.Id.lbl_LColumnDate);
            lbl_LColumnListName = FindViewById<TextView>(Resource.Id.lbl_LColumnListName);
            lbl_LColumnDeviceID = FindViewById<TextView>(Resource.Id.lbl_LColumnDeviceID);
            lbl_LColumnCode = FindViewById<TextView>(Resource.Id.lbl_LColumnCode);

            btnRunConfigureActivity = FindViewById<Button>(Resource.Id.btnRunConfigureActivity);
            btnRunConfigureActivity.Click += BtnRunConfigureActivity_Click;


            toolbarBtnBack = FindViewById<Button>(Resource.Id.btn_back);

            toolbarBtnBack.Click += delegate
            {
                this.Finish();
            };
        }

        /// <summary>
        /// Starts the editor on top of this activity without finishing it. Back there returns here,
        /// and OnResume then refreshes the labels.
        /// </summary>
        void BtnRunConfigureActivity_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ConfigureLocalToRemote));
            StartActivity(intent);
        }
        /// <summary>
        /// This runs on first display and again on every return, including after
        /// ConfigureLocalToRemote closes. The labels therefore show the settings as they are on
        /// each return, not only as they were at creation.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            SetLocalToRemoteData();
        }

        /// <summary>
        /// Builds a simple titled dialog with an alert icon. Its ok handler just returns, so
        /// tapping ok does nothing beyond the default dismissal.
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
        /// Task.Delay(0) is already complete, so the await continues synchronously and all seven
        /// labels are set before OnResume returns. Because the method is async void, the caller
        /// cannot await it or catch its exceptions.
        /// </summary>
        private async void SetLocalToRemoteData()
        {
            await Task.Delay(0);
            lbl_R2TableName.Text = XmlHelpers.GetXmlData("RemoteTableName");
            lbl_LColumnQuantity.Text = XmlHelpers.GetXmlData("RemoteColumnProductQuantity");
            lbl_LColumnBarcode.Text = XmlHelpers.GetXmlData("RemotColumnProductBarcode");
            lbl_LColumnDate.Text = XmlHelpers.GetXmlData("RemoteColumnDateTime");
            lbl_LColumnListName.Text = XmlHelpers.GetXmlData("RemoteColumnListName");
            lbl_LColumnDeviceID.Text = XmlHelpers.GetXmlData("RemoteColumnDeviceID");
            lbl_LColumnCode.Text = XmlHelpers.GetXmlData("RemoteColumnProductCode");

        }
    }
}
