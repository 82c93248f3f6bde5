// Stand-in plumbing (not Android): what Android's activity manager does: the task's activity
// stack, starting activities by intent, finishing them and delivering results.
using System;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.Host
{
    public static partial class Phone
    {
        /// <summary>An intent for another app is recorded and shown, nothing more.</summary>
        public static void StartActivity(Context from, Intent intent, int requestCode, Action<int, Result, Intent> deliver = null)
        {
            // Android resolves an intent with no component against the intent filters of installed
            // apps and throws ActivityNotFoundException when none matches; here it is only
            // recorded in Shown.
            if (intent.Component == null)
            {
                Show("intent: " + intent.Describe());
                return;
            }
            var caller = from as Activity;
            if (deliver == null && caller != null) deliver = caller.DeliverResult;
            Loop.Post(() => Launch(intent, deliver, requestCode));
        }

        public static Activity Launch(Intent intent, Action<int, Result, Intent> deliver = null, int requestCode = -1)
        {
            var top = Top;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Deliver = deliver;
            activity.RequestCode = requestCode;
            if (top != null && top.Resumed) top.PerformPause();
            Activities.Add(activity);
            activity.PerformCreate(null);
            if (activity.IsFinishing) return activity;
            activity.PerformResume();
            return activity;
        }

        internal static void Destroy(Activity activity)
        {
            if (!Activities.Contains(activity)) return;
            bool wasTop = Top == activity;
            if (activity.Resumed) activity.PerformPause();
            Activities.Remove(activity);
            if (activity.Deliver != null && activity.RequestCode >= 0)
                activity.Deliver(activity.RequestCode, activity.ResultCode, activity.ResultData);
            var top = Top;
            if (wasTop && top != null && !top.IsFinishing && !top.Resumed)
                top.PerformResume();
        }
    }
}
