/*
 * Shows a fixed layout with a back button that closes the activity. The screen stays on only when
 * the stored KeepScreenOn setting reads true.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using DroidApp.Helpers;

namespace DroidApp.Activities
{
    [Activity(Label = "")]
    public class AppInfoActivity : AppCompatActivity
    {
        Android.Widget.Button btnBack;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.about);

            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);
            }

            btnBack = FindViewById<Android.Widget.Button>(Resource.Id.btnBack);
            // Finish returns to whichever activity started this one.
            btnBack.Click += (sender, e) =>
            {
                Finish();
            };
        }
    }
}
