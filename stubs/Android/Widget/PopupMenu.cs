// Stand-in for Mono.Android's Android.Widget.PopupMenu, shown by the device and answered with Click.
using System;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    public class PopupMenu : Java.Lang.Object
    {
        // As on Android, the helper that draws the menu; the app reaches it by reflection.
        readonly MenuPopupHelper mPopup = new MenuPopupHelper();
        readonly MenuImpl menu = new MenuImpl();

        public PopupMenu(Context context, View anchor) { Anchor = anchor; }

        public View Anchor { get; }
        public IMenu Menu => menu;
        public MenuInflater MenuInflater => new MenuInflater();

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void Show() => Phone.OpenMenu = this;
        public void Dismiss() { if (Phone.OpenMenu == this) Phone.OpenMenu = null; }

        /// <summary>The device chooses the item with this id: MenuItemClick, then the menu closes.</summary>
        public bool Click(int itemId)
        {
            var item = menu.FindItem(itemId) ?? throw new ArgumentException("no menu item " + itemId);
            var e = new MenuItemClickEventArgs(true, item);
            MenuItemClick?.Invoke(this, e);
            Dismiss();
            return MenuItemClick != null && e.Handled;
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        internal sealed class MenuPopupHelper : Java.Lang.Object
        {
            internal bool ForceShowIcon;
            public void setForceShowIcon(bool forceShow) { ForceShowIcon = forceShow; }
        }
    }
}
