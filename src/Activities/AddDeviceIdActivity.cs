/*
 * Lets the user edit a device identifier that is stored through XmlHelpers under the "DeviceId"
 * key. OnCreate wires the views, applies the keep-screen-on and keyboard settings, and calls
 * SetData to prefill the text box. The prefill is the stored value, or the device model cut to ten
 * characters when nothing is stored. Typing updates a counter label. Both the Save button and the
 * keyboard's Done action go through InsertData, which validates the text, stores it and closes the
 * screen.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Widget;
using Android.Text;
using AndroidX.CoordinatorLayout.Widget;
using DroidApp.Helpers;

namespace DroidApp.Activities
{
    [Activity(Label = "",
        Theme = "@style/AppTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AddDeviceIdActivity : AppCompatActivity
    {
        private Button btnBack;
        private Button btnSave;

        private EditText txtDeviceId;

        private TextView lblDeviceIdTextCount;

        private CoordinatorLayout deviceCordinatorLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AddDeviceIdLayout);

            // The window flag is applied only when the stored KeepScreenOn setting is true, and
            // that setting is read once, here on creation.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            txtDeviceId = FindViewById<EditText>(Resource.Id.deviceIdTxtBox1);

            lblDeviceIdTextCount = FindViewById<TextView>(Resource.Id.lblDeviceIdTextCount);

            deviceCordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.deviceCordinatorLayout);

            // The handler is attached before SetData, so the counter already listens when the
            // prefilled text is written.
            txtDeviceId.TextChanged += TxtDeviceId_TextChanged;

            SetData();

            // Focus goes to the text box before the keyboard decision below, so a keyboard that
            // opens automatically targets this field.
            txtDeviceId.Focusable = true;
            txtDeviceId.RequestFocus();

            if (XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard"))
            {
                //ISKLJUCUJU SOFT KEYBOARD
                Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
            }
            else
            {
                //AUTOMATSKO OTVARANJE KEYBOARDA
                SoftKeyboard.ShowSoftKeyboard(txtDeviceId, this);
            }

            // Done on the soft keyboard saves in exactly the same way as the Save button.
            txtDeviceId.EditorAction += (s, e) =>
            {
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
                {
                    InsertData();
                }
            };

            //dugme sacuvaj
            btnSave = FindViewById<Button>(Resource.Id.deviceIdBtnSave);
            btnSave.Click += BtnSave_Click;

            //dugme nazad
            btnBack = FindViewById<Button>(Resource.Id.btnBackDeviceId);
            // Back closes the screen without saving. The keyboard is hidden first so it does not
            // stay open over the previous screen.
            btnBack.Click += delegate
            {
                SoftKeyboard.HideSoftKeyboard(txtDeviceId, this);
                Finish();
            };
        }

        /// <summary>
        /// Rebuilds the counter label from the current text length. The sender and event arguments
        /// are never read, which is why SetData can call it with null. The label turns red at
        /// exactly 10 characters and is grey otherwise; for example, 7 characters show "7/10" in
        /// grey.
        /// </summary>
        private void TxtDeviceId_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtDeviceId.Text.Length == 10)
            {
                lblDeviceIdTextCount.SetTextColor(AndroidX.Core.Content.ContextCompat.GetColorStateList(ApplicationContext, Resource.Color.RedColor));
            }
            else
            {
                lblDeviceIdTextCount.SetTextColor(AndroidX.Core.Content.ContextCompat.GetColorStateList(ApplicationContext, Resource.Color.GreyColor));
            }
            lblDeviceIdTextCount.Text = string.Format("{0}/10", txtDeviceId.Text.Length);
        }

        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            InsertData();           
        }
        /// <summary>
        /// Saves only if dataValidation passes. Otherwise a red snackbar with the Missing_info text
        /// appears and the screen stays open.
        /// </summary>
        private void InsertData()
        {
            string device_id = txtDeviceId.Text;

            if (dataValidation())
            {
                try
                {
                    XmlHelpers.InsertXmlData("DeviceId", device_id);
                    // Finish runs only after a successful write. If InsertXmlData throws, the
                    // activity stays open and the exception message appears in an alert titled
                    // with the Server_info string.
                    this.Finish();
                }
                catch (System.Exception exx)
                {
                    string alert = base.GetString(Resource.String.Server_info);
                    ShowAlert(alert, exx.Message);
                }
                // The keyboard is hidden whether the write succeeded or failed.
                SoftKeyboard.HideSoftKeyboard(txtDeviceId, this);
            }
            else
            {
                InterfaceHelpers.ShowCustomSnackbar(base.GetString(Resource.String.Missing_info), null, deviceCordinatorLayout, Android.Graphics.Color.Red, Android.Graphics.Color.White, Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
            }
        }

        /// <summary>
        /// Returns false only for an empty string or a single space. Any other text passes,
        /// including several spaces.
        /// </summary>
        private bool dataValidation()
        {
            int checkData = 0;
            if (txtDeviceId.Text == "" || txtDeviceId.Text == " ") { checkData = checkData + 1; }

            if (checkData > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A plain informational dialog whose "ok" button only dismisses it.
        /// </summary>
        private void ShowAlert(string title, string message)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetIcon(Resource.Drawable.info);

            alert.SetPositiveButton("ok", (senderAlert, args) =>
            {

            });
            alert.Show();
        }

        //povuci podatke
        private void SetData()
        {
            // A stored value that is empty or a single space counts as unset and is replaced by a
            // name built from the device model. Nothing is written back until the user saves.
            string device_id = XmlHelpers.GetXmlData("DeviceId");

            if(device_id == "" || device_id == " ")
            {
                txtDeviceId.Text = GetDeviceName();
            }
            else
            {
                txtDeviceId.Text = device_id;
            }
            
            // The counter is refreshed explicitly after the prefill so the label matches the
            // loaded text.
            TxtDeviceId_TextChanged(txtDeviceId, null);
        }

        /// <summary>
        /// Trims Build.Model to fit the ten-character limit that the counter shows. A 14-character
        /// model string keeps its first 10 characters, and an 8-character one is returned
        /// unchanged.
        /// </summary>
        private string GetDeviceName()
        {
            string model = Android.OS.Build.Model;
            string deviceName;

            if (model.Length > 10)
            {
                deviceName = model.Substring(0, 10);
            }
            else
            {
                deviceName = model;
            }
            return deviceName;
        }
    }
}
