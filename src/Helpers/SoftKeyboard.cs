using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android;

using Xamarin.Essentials;
using Android.App;
using Android.Views.InputMethods;

// All methods here have to be static. Neither their class nor any enclosing class can implement an interface or inherit another class.

namespace DroidApp.Helpers
{
    // Couldn't or shouldn't have made this an extension method because
    // none of the methods gets and works with an instance of the class that the method belong to.

    public static class SoftKeyboard
    {
        /// <summary>
        /// Focuses the view first so the forced keyboard attaches to it; a null view shows nothing.
        /// </summary>
        public static void ShowSoftKeyboard(View mView, Activity mActivity)
        {
            if (mView != null)
            {
                mView.RequestFocus();

                InputMethodManager inputMethodManager = (InputMethodManager)mActivity.GetSystemService(Context.InputMethodService);
                // Toggle hides the keyboard if it is already shown, so calling this twice closes
                // it again.
                inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
            }
        }

        /// <summary>
        /// Hiding needs the view's window token; a view that is not attached has none and the
        /// keyboard stays open.
        /// </summary>
        public static void HideSoftKeyboard(View mView, Activity mActivity)
        {
            if (mView != null)
            {
                InputMethodManager inputMethodManager = (InputMethodManager)mActivity.GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(mView.WindowToken, HideSoftInputFlags.None);
            }
        }
    }
}
