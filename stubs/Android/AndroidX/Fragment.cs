// Stand-in for AndroidX.Fragment.App: Fragment and its lifecycle, FragmentManager with
// transactions and the back stack, FragmentPagerAdapter.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        internal FragmentManager Manager;
        internal int ContainerId;
        internal bool Created, Resumed;
        public string Tag { get; internal set; }
        public View View { get; private set; }
        public FragmentActivity Activity => Manager?.Host;
        public Context Context => Activity;
        public bool IsAdded => Manager != null;
        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;
        public LayoutInflater LayoutInflater => new LayoutInflater(Activity);
        public FragmentManager FragmentManager => Manager;
        /// <summary>
        /// The child manager here is a plain manager on the activity, so its fragments are not
        /// paused or resumed with the parent and its containers are looked up in the activity's
        /// content. AndroidX ties both of these to the parent fragment.
        /// </summary>
        public FragmentManager ChildFragmentManager => childManager ??= new FragmentManager(Activity);
        FragmentManager childManager;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        public string GetString(int resId) => ResourceTable.String(resId);
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) =>
            Phone.StartActivity(Activity, intent, requestCode, (rc, result, data) => OnActivityResult(rc, (int)result, data));
        /// <summary>
        /// Every permission comes back Granted here without a prompt, while AndroidX asks the user
        /// and may report Denied.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            Phone.Loop.Post(() => OnRequestPermissionsResult(requestCode, permissions,
                permissions.Select(p => Android.Content.PM.Permission.Granted).ToArray()));

        /// <summary>Creates the view (and the fragment, the first time) and puts it in the container.</summary>
        internal void Attach(FragmentManager manager, ViewGroup container)
        {
            Manager = manager;
            if (!Created) { Created = true; OnCreate(null); }
            View = OnCreateView(new LayoutInflater(Activity), container, null);
            if (View != null) container?.AddView(View);
            Resume();
        }

        internal void Resume() { if (!Resumed) { Resumed = true; OnResume(); } }
        internal void Pause() { if (Resumed) { Resumed = false; OnPause(); } }

        internal void Detach(bool destroy)
        {
            Pause();
            if (View?.Parent is ViewGroup g) g.RemoveView(View);
            View = null;
            if (destroy) Created = false;
            Manager = null;
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager { get; }
        bool resumedOnce;

        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }

        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 0) SupportFragmentManager.PopBackStack();
            else Finish();
        }

        internal override void PerformResume()
        {
            bool again = resumedOnce;
            resumedOnce = true;
            base.PerformResume();
            if (again) SupportFragmentManager.ResumeAll();
        }

        internal override void PerformPause()
        {
            SupportFragmentManager.PauseAll();
            base.PerformPause();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Android.App.Activity HostActivity;
        internal FragmentActivity Host => HostActivity as FragmentActivity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
        readonly List<IOnBackStackChangedListener> listeners = new List<IOnBackStackChangedListener>();

        public FragmentManager(Android.App.Activity host) { HostActivity = host; }

        public int BackStackEntryCount => backStack.Count;
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => Added.LastOrDefault(f => f.Tag == tag);
        public void AddOnBackStackChangedListener(IOnBackStackChangedListener l) => listeners.Add(l);
        public Fragment GetFragment(Bundle bundle, string key) => FindFragmentByTag(bundle.GetString(key));

        /// <summary>Queued as on Android: the pop runs when the UI loop gets to it.</summary>
        public void PopBackStack() => Phone.Loop.Post(() => PopNow());

        bool PopNow()
        {
            if (backStack.Count == 0) return false;
            var t = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            t.Reverse();
            Changed();
            return true;
        }

        internal void Pushed(FragmentTransaction t) { backStack.Add(t); Changed(); }
        void Changed() { foreach (var l in listeners.ToList()) l.OnBackStackChanged(); }

        internal ViewGroup Container(int id) => (ViewGroup)HostActivity.FindViewById(id);

        internal void ResumeAll() { foreach (var f in Added.ToList()) f.Resume(); }
        internal void PauseAll() { foreach (var f in Added.ToList()) f.Pause(); }

        public interface IOnBackStackChangedListener : Android.Runtime.IJavaObject
        {
            void OnBackStackChanged();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(int container, Fragment fragment, string tag)> ops = new List<(int, Fragment, string)>();
        readonly List<Fragment> removed = new List<Fragment>(), added = new List<Fragment>();
        bool toBackStack, committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { ops.Add((containerViewId, fragment, tag)); return this; }
        public FragmentTransaction AddToBackStack(string name) { toBackStack = true; return this; }

        public int CommitAllowingStateLoss()
        {
            if (committed) throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            Phone.Loop.Post(Run);
            // Commit always returns 0 here, while AndroidX returns the back stack entry id, or a
            // negative number when the transaction is not added to the back stack.
            return 0;
        }

        void Run()
        {
            foreach (var op in ops)
            {
                var container = manager.Container(op.container);
                foreach (var old in manager.Added.Where(f => f.ContainerId == op.container).ToList())
                {
                    manager.Added.Remove(old);
                    old.Detach(!toBackStack);
                    removed.Add(old);
                }
                op.fragment.ContainerId = op.container;
                op.fragment.Tag = op.tag;
                manager.Added.Add(op.fragment);
                added.Add(op.fragment);
                op.fragment.Attach(manager, container);
            }
            if (toBackStack) manager.Pushed(this);
        }

        internal void Reverse()
        {
            foreach (var f in added) { manager.Added.Remove(f); f.Detach(true); }
            foreach (var f in removed)
            {
                manager.Added.Add(f);
                f.Attach(manager, manager.Container(f.ContainerId));
            }
        }
    }

    /// <summary>Pages are fragments: the page shown is attached into the pager through the child fragment manager.</summary>
    public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        readonly FragmentManager manager;
        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);

        /// <summary>
        /// DestroyItem is not overridden, so a page that leaves the pager only loses its view and
        /// stays added and resumed, and later gets the same view back. FragmentPagerAdapter
        /// detaches such a page, pausing it and rebuilding its view.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            if (!f.IsAdded)
            {
                f.ContainerId = container.Id;
                manager.Added.Add(f);
                f.Attach(manager, container);
            }
            else if (f.View != null && f.View.Parent == null) container.AddView(f.View);
            return f;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object obj) => ((Fragment)obj).View == view;
    }
}
