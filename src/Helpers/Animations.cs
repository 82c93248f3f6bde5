/*
 * Two helpers that start a slide animation on a view. Each loads its animation resource from the
 * given context, rewinds it, and plays it on the view after cancelling whatever animation the view
 * was running. A null view is skipped, so the animation loads but nothing plays.
 */
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android;

using Xamarin.Essentials;

namespace DroidApp.Helpers
{
    public class Animations
    {

        /// <summary>
        /// Plays the slide_to_bottom animation on mView.
        /// </summary>
        public static void CollapseView(Context context, View mView)
        {
            Android.Views.Animations.Animation animationSlideOut = Android.Views.Animations.AnimationUtils.LoadAnimation(context, Resource.Animation.slide_to_bottom);

            if (animationSlideOut != null)
                animationSlideOut.Reset();
            // ClearAnimation comes first, so a half-finished earlier animation is cancelled rather
            // than left running.
            if (mView != null)
            {
                mView.ClearAnimation();
                mView.StartAnimation(animationSlideOut);
            }
        }

        /// <summary>
        /// The same steps as CollapseView, but with the slide_out_left animation.
        /// </summary>
        public static void HideView(Context context, View mView)
        {
            Android.Views.Animations.Animation animationSlideOut = Android.Views.Animations.AnimationUtils.LoadAnimation(context, Resource.Animation.slide_out_left);

            if (animationSlideOut != null)
                animationSlideOut.Reset();
            if (mView != null)
            {
                mView.ClearAnimation();
                mView.StartAnimation(animationSlideOut);
            }
        }
    }
}
