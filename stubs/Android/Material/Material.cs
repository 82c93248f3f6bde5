// Stand-in for Google.Android.Material: NavigationView, FloatingActionButton, Snackbar, TextInputLayout/EditText, TabLayout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Google.Android.Material.Navigation
{
    /// <summary>A drawer's menu (app:menu) under its header (app:headerLayout); the device taps items with SelectItem.</summary>
    public class NavigationView : global::Android.Widget.FrameLayout
    {
        public NavigationView(Context context) : base(context) { menu.OnSelected = Selected; }

        readonly MenuImpl menu = new MenuImpl();
        readonly List<View> headers = new List<View>();
        IMenuItem checkedItem;

        public IMenu Menu => menu;
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public View GetHeaderView(int index) => headers[index];

        protected internal override void Inflated(IDictionary<string, string> attrs)
        {
            base.Inflated(attrs);
            if (attrs.TryGetValue("menu", out var m)) menu.Inflate(ResourceTable.Ref(m));
            if (attrs.TryGetValue("headerLayout", out var h))
            {
                var header = LayoutInflater.From(Context).Inflate(ResourceTable.Ref(h), this, false);
                headers.Add(header);
                AddView(header, headers.Count - 1);
            }
        }

        bool Selected(IMenuItem item)
        {
            var e = new NavigationItemSelectedEventArgs(true, item);
            if (NavigationItemSelected == null) return false;
            NavigationItemSelected(this, e);
            return e.Handled;
        }

        /// <summary>Device: the user taps the drawer item with this id; a handled checkable item becomes the checked one.</summary>
        public bool SelectItem(int id)
        {
            var item = menu.FindItem(id);
            if (item == null || !item.IsVisible) return false;
            bool handled = menu.PerformIdentifierAction(id, 0);
            if (handled && ((MenuItemImpl)item).Checkable && checkedItem != item)
            {
                checkedItem?.SetChecked(false);
                checkedItem = item;
                item.SetChecked(true);
            }
            return handled;
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : global::Android.Widget.ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
    }
}

namespace Google.Android.Material.Snackbar
{
    /// <summary>Shown by the device as "snackbar: text" when its view is on a window.</summary>
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2, LengthShort = -1, LengthLong = 0;

        readonly View parent;
        Snackbar(View parent, string text) { this.parent = parent; Text = text; }

        public string Text { get; }

        /// <summary>The snackbar goes into the nearest CoordinatorLayout above the view, else the outermost FrameLayout (the window's content).</summary>
        public static Snackbar Make(View view, Java.Lang.ICharSequence text, int duration)
        {
            View parent = null;
            for (View v = view; v != null; v = (View)v.Parent)
            {
                if (v is AndroidX.CoordinatorLayout.Widget.CoordinatorLayout) { parent = v; break; }
                if (v is global::Android.Widget.FrameLayout || v is Window.DecorRoot) parent = v;
            }
            if (parent == null)
                throw new Java.Lang.IllegalArgumentException("No suitable parent found from the given view. Please provide a valid view.");
            // The duration is dropped here; Material's Snackbar keeps it and dismisses the bar
            // after that time, or never for LengthIndefinite.
            return new Snackbar(parent, text?.ToString() ?? "");
        }

        /// <summary>The device has no action button to tap.</summary>
        public Snackbar SetAction(string text, Action<View> listener) => this;
        /// <summary>
        /// The color is ignored here, whereas Material's Snackbar applies it to the action button's
        /// text.
        /// </summary>
        public Snackbar SetActionTextColor(global::Android.Graphics.Color color) => this;

        public void Show()
        {
            if (parent.RootView is Window.DecorRoot) Phone.Show("snackbar: " + Text);
        }
    }
}

namespace Google.Android.Material.TextField
{
    /// <summary>Error is shown while ErrorEnabled; setting an error enables it.</summary>
    public class TextInputLayout : global::Android.Widget.LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        string error;
        bool errorEnabled;

        public string Error
        {
            get => errorEnabled ? error : null;
            set { if (!string.IsNullOrEmpty(value)) errorEnabled = true; error = string.IsNullOrEmpty(value) ? null : value; }
        }

        public bool ErrorEnabled
        {
            get => errorEnabled;
            set { errorEnabled = value; if (!value) error = null; }
        }
    }

    public class TextInputEditText : global::Android.Widget.EditText
    {
        public TextInputEditText(Context context) : base(context) { }
    }
}

namespace Google.Android.Material.Tabs
{
    /// <summary>Tabs titled by the pager adapter's page titles; the device turns the pager's pages.</summary>
    public class TabLayout : ViewGroup
    {
        public TabLayout(Context context) : base(context) { }
        AndroidX.ViewPager.Widget.ViewPager pager;

        public int SelectedTabPosition => pager?.CurrentItem ?? -1;

        public IReadOnlyList<string> Tabs
        {
            get
            {
                var a = pager?.Adapter;
                if (a == null) return new string[0];
                return Enumerable.Range(0, a.Count).Select(i => a.GetPageTitleFormatted(i)?.ToString() ?? "").ToList();
            }
        }

        /// <summary>
        /// Only the pager is kept here; Material's TabLayout also builds its tabs from the adapter
        /// and follows page changes, while this stub reads the titles and the position from the
        /// pager each time they are asked for.
        /// </summary>
        public void SetupWithViewPager(AndroidX.ViewPager.Widget.ViewPager viewPager) { pager = viewPager; }
    }
}
