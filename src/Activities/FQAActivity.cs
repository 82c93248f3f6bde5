/*
 * Shows a static help screen from the activity_fqa layout; the back button only closes it.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using DroidApp.Helpers;

namespace DroidApp.Activities
{
    [Activity(Label = "")]
    public class FQAActivity : AppCompatActivity
    {
        Button btnBack;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_fqa);

            // When the stored KeepScreenOn setting, read through XmlHelpers, is true, the display
            // stays on while this screen is shown.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);

            }

            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnBack.Click += (sender, e) => {

                Finish();
            };
        }
    }
}
