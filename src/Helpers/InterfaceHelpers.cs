/*
 * Shows a Material Snackbar whose message has its own text colour and typeface style, plus an
 * action button. The length option picks the snackbar duration. The action handler does nothing,
 * so tapping the button only dismisses the snackbar.
 */
using System.Linq;

using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android;

using Xamarin.Essentials;

using Google.Android.Material.Snackbar;
using Android.Text;
using Android.Text.Style;
using Android.Graphics;

namespace DroidApp.Helpers
{
    public static class InterfaceHelpers
    {
        public static void ShowCustomSnackbar(string message, string buttonText, View mView, Color textColor, Color buttonTextColor, TypefaceStyle textStyle, CustomSnackbarLenght customSnackbarLenght)
        {

            var styledMessage = new SpannableStringBuilder();
            // A null button label becomes "OK". An empty string is kept as it is.
            if(buttonText == null)
            {
                buttonText = "OK";
            }

            // The builder is still empty at this point, so start is 0 and both spans cover the
            // whole message.
            var start = styledMessage.Length();

            styledMessage.Append(message);

            // With ExclusiveExclusive spans, text added later at either end of the message would
            // not pick up the colour or style.
            styledMessage.SetSpan(new ForegroundColorSpan(textColor), start, styledMessage.Length(), SpanTypes.ExclusiveExclusive);
            styledMessage.SetSpan(new StyleSpan(textStyle), start, styledMessage.Length(), SpanTypes.ExclusiveExclusive);

            Snackbar snackbar = null;
            // Each case differs only in the duration constant it passes to Snackbar.Make.
            switch (customSnackbarLenght)
            {
                case CustomSnackbarLenght.LengthShort:
                    // The empty lambda is still needed: Snackbar shows the action button only when
                    // a listener is set.
                    snackbar = Snackbar.Make(mView, styledMessage, Snackbar.LengthShort).SetActionTextColor(buttonTextColor).SetAction(buttonText, (v) => { });
                    break;

                case CustomSnackbarLenght.LengthLong:
                    snackbar = Snackbar.Make(mView, styledMessage, Snackbar.LengthLong).SetActionTextColor(buttonTextColor).SetAction(buttonText, (v) => { });
                    break;

                case CustomSnackbarLenght.LengthIndefinite:
                    snackbar = Snackbar.Make(mView, styledMessage, Snackbar.LengthIndefinite).SetActionTextColor(buttonTextColor).SetAction(buttonText, (v) => { });
                    break;
            }

            snackbar.Show();
        }
    }
}
