/*
 * Shows the test layout and nothing else; it has no handlers or state.
 */
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;

namespace DroidApp.Activities
{
    [Android.App.Activity(Label = "_testActivity")]
    public class _testActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.test);
        }
    }
}
