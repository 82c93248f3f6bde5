/*
 * Shows the privacy policy layout with one back button that finishes the activity and returns to
 * the screen that started it.
 */
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.App;

namespace DroidApp.Activities
{
    [Android.App.Activity]
    public class PrivacyPolicyActivity : AppCompatActivity
    {
        Button btnBack;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.app_privacy);

            // This returns null if app_privacy has no btn_back, and then the Click subscription
            // below throws.
            btnBack = FindViewById<Button>(Resource.Id.btn_back);

            btnBack.Click += delegate
            {
                this.Finish();
            };
        }

    }
}
