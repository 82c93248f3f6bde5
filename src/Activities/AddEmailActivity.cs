/*
 * Lets the user edit an e-mail address that is stored through XmlHelpers under the "Email" key.
 * OnCreate loads the stored address into the text box and applies the keep-screen-on and keyboard
 * settings. It sends both the Save button and the keyboard's Done action to InsertData. InsertData
 * stores the address and closes the screen only when the text is not blank and fully matches the
 * pattern in emailIsValid.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Widget;
using DroidApp.Helpers;
using System;
using System.Text.RegularExpressions;
using AndroidX.CoordinatorLayout.Widget;

namespace DroidApp.Activities
{

    [Activity(Label = "",
        Theme = "@style/AppTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AddEmailActivity : AppCompatActivity
    {
        private Button btnBack;
        private Button btnSave;
  
        private EditText txtEmail;

        private CoordinatorLayout mailCoordinatorLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AddEmailLayout);

            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            mailCoordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.mailCoordinatorLayout);

            txtEmail = FindViewById<EditText>(Resource.Id.emailTxtBox);
            // The stored address is prefilled so the user edits it instead of retyping it.
            txtEmail.Text = XmlHelpers.GetXmlData("Email");

            txtEmail.Focusable = true;
            txtEmail.RequestFocus();

            //proveriti koji parametar je ukljucen (enable/disable keyboard) u postavkama pa uraditi odgovarajuci status
            if (XmlHelpers.ReadXmlElementValue("DisableAutoOpenkeyboard"))
            {
                //DONJI DEO ISKLJUCUJE AUTOMATSKO OTVARANJE SOFT KEYBOARD-A
                Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
            }
            else
            {
                //DONJI DEO UKLJUCUJE AUTOMATSKO OTVARANJE SOFT KEYBOARD-A
                SoftKeyboard.ShowSoftKeyboard(txtEmail, this);
            }



            //primanje click na softkeyboard

            txtEmail.EditorAction += (s, e) => {
                // Done from the keyboard follows the same path as the Save button.
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
                {
                    InsertData();
                }

            };


            //dodavanje saveBtn u global
            btnSave = FindViewById<Button>(Resource.Id.emailBtnSave);
            btnSave.Click += BtnSave_Click;

            //dugme nazad
            btnBack = FindViewById<Button>(Resource.Id.btnBackEmail);
            // Back throws away any edits. The keyboard is hidden before Finish so it does not stay
            // open.
            btnBack.Click += delegate
            {
                SoftKeyboard.HideSoftKeyboard(txtEmail, this);
                Finish();
            };
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            InsertData();
        }

        /// <summary>
        /// Both checks always run, and a failure of either one shows the single Invalid_email
        /// snackbar. A blank field and a malformed address therefore get the same message.
        /// </summary>
        private void InsertData()
        {
            string email = txtEmail.Text;
            bool isFilled = dataValidation();
            bool isEmailValid = emailIsValid(email);

            if (isFilled && isEmailValid)
            {
                try
                {
                    XmlHelpers.InsertXmlData("Email", email);
                    // Finish runs only after a successful write. On an exception the screen stays
                    // open and the message appears under the Server_info title. The keyboard is
                    // hidden in both cases.
                    this.Finish();
                }
                catch (System.Exception exx)
                {
                    string alert = base.GetString(Resource.String.Server_info);
                    ShowAlert(alert, exx.Message);

                }
                SoftKeyboard.HideSoftKeyboard(txtEmail, this);
            }
            else
            {
                InterfaceHelpers.ShowCustomSnackbar(base.GetString(Resource.String.Invalid_email), null, mailCoordinatorLayout, Android.Graphics.Color.Red, Android.Graphics.Color.White, Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
            }
        }

        /// <summary>
        /// Fails only for an empty string or exactly one space.
        /// </summary>
        private bool dataValidation()
        {
            int checkData = 0;
            if (txtEmail.Text == "" || txtEmail.Text == " ") { checkData = checkData + 1; }

            if (checkData > 0)
            {
                return false;
            }
            return true;
        }

        bool emailIsValid(string email)
        {
            string pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (Regex.IsMatch(email, pattern))
            {
                if (Regex.Replace(email, pattern, String.Empty).Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An informational dialog whose "ok" button only dismisses it.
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
    }
}
