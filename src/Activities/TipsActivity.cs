/*
 * Shows the tips layout and closes it when the back button is tapped. The screen can be kept awake
 * by a stored setting.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using Android.Widget;
using DroidApp.Helpers;

namespace DroidApp.Activities
{
    [Activity(Label = "")]
    public class TipsActivity : AppCompatActivity
    {
        Button btnBack;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.app_tips);

            // When the stored KeepScreenOn flag is true, this window flag keeps the display on
            // only while this activity is visible.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            btnBack = FindViewById<Button>(Resource.Id.btn_back);

            btnBack.Click += delegate
            {
                this.Finish();
            };

        }
    }
}
