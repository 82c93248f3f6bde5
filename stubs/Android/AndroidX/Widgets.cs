// Stand-in for AndroidX widgets: DrawerLayout, CoordinatorLayout, AppCompat Toolbar, SearchView, AppCompatCheckBox.
using System;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    /// <summary>The first child is the content, the others are drawers. An open drawer is the
    /// phone's open menu, so the device shows its items.</summary>
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeLockedClosed = 1;
        public DrawerLayout(Context context) : base(context) { }

        View OpenDrawerView;

        /// <summary>The lock stops the user's edge swipe only, and the device has none; the app may still open the drawer.</summary>
        public void SetDrawerLockMode(int lockMode) { }

        public void OpenDrawer(int gravity)
        {
            var drawer = Children.Skip(1).FirstOrDefault()
                ?? throw new Java.Lang.IllegalArgumentException("No drawer view found with gravity " + (GravityFlags)gravity);
            OpenDrawerView = drawer;
            Phone.OpenMenu = drawer;
        }

        public void CloseDrawers()
        {
            if (OpenDrawerView == null) return;
            if (Phone.OpenMenu == OpenDrawerView) Phone.OpenMenu = null;
            OpenDrawerView = null;
        }
    }
}

namespace AndroidX.CoordinatorLayout.Widget
{
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }

    public class AppCompatCheckBox : Android.Widget.CheckBox
    {
        public AppCompatCheckBox(Context context) : base(context) { }
    }

    /// <summary>A search field: QueryTextChange when its text changes; the device types into it.</summary>
    public class SearchView : Android.Widget.LinearLayout
    {
        public SearchView(Context context) : base(context) { }

        public string Query { get; private set; } = "";
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        /// <summary>The device shows the field open either way.</summary>
        public void SetIconifiedByDefault(bool iconified) { }

        /// <summary>No submit listener is used by the app, so submit only sets the text.</summary>
        public void SetQuery(string query, bool submit)
        {
            if ((query ?? "") == Query) return;
            Query = query ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(false, Query));
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }
    }
}
