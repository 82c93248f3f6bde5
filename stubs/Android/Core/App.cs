// Stand-in for Mono.Android's Android.App: Activity and its lifecycle on the device's activity
// stack, Application, the [Activity] attribute.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }

    public class Application : ContextWrapper
    {
        /// <summary>
        /// Here the context is the top activity when there is one, while Android gives the
        /// application's own context.
        /// </summary>
        public static Context Context => Phone.Top ?? (Context)new ContextWrapper();
    }

    /// <summary>LayoutInflater.FromContext called on an activity's LayoutInflater property.</summary>
    public static class LayoutInflaterExtensions
    {
        public static LayoutInflater FromContext(this LayoutInflater inflater, Context context) => new LayoutInflater(context);
    }

    public class Activity : ContextWrapper
    {
        /// <summary>
        /// A new Application is made on each read, while Android returns the same application
        /// object.
        /// </summary>
        public Application Application => new Application();
        internal Action<int, Result, Intent> Deliver;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Resumed;
        View content;

        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public bool IsFinishing { get; private set; }
        public virtual string Title { get; set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public View CurrentFocus => content == null ? null : FindFocus(content);

        static View FindFocus(View v)
        {
            if (v.IsFocused && v.Shown) return v;
            if (v is ViewGroup g) foreach (var c in g.Children) { var f = FindFocus(c); if (f != null) return f; }
            return null;
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void SetContentView(View view)
        {
            Window.Decor.RemoveAllViews();
            Window.Decor.AddView(view);
            content = view;
        }
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);
        public View FindViewById(int id) => content?.FindViewById(id);

        public void RunOnUiThread(Action action)
        {
            if (Phone.Loop.IsUiThread) action(); else Phone.Loop.Post(action);
        }

        public void StartActivityForResult(Intent intent, int requestCode) => Phone.StartActivity(this, intent, requestCode);
        public void SetResult(Result resultCode) { ResultCode = resultCode; }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // The device answers as a user tapping Allow.
            Phone.Loop.Post(() => OnRequestPermissionsResult(requestCode, permissions,
                permissions.Select(p => Android.Content.PM.Permission.Granted).ToArray()));
        }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Phone.Loop.Post(() => Phone.Destroy(this));
        }

        /// <summary>
        /// Every activity on the stack is finished here, while Android finishes only this activity
        /// and those below it in the task with the same affinity.
        /// </summary>
        public void FinishAffinity()
        {
            foreach (var a in Phone.Activities.ToList()) a.Finish();
        }

        internal virtual void PerformCreate(Bundle b) { OnCreate(b); }
        internal virtual void PerformResume() { Resumed = true; OnResume(); }
        internal virtual void PerformPause() { Resumed = false; OnPause(); }
        internal void DeliverResult(int requestCode, Result result, Intent data) => OnActivityResult(requestCode, result, data);
    }
}
