using Android.Views;

using System;
using Android.Widget;
using Android.Content;
using Android.App;

namespace DroidApp
{
    /// <summary>
    /// Context-menu listener that fills the menu with four fixed text entries for whichever view it
    /// is attached to.
    /// </summary>
    public class OnClickMenuItem : Java.Lang.Object, View.IOnCreateContextMenuListener
    {
        /// <summary>
        /// Called when [create context menu].
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="v">The v.</param>
        /// <param name="menuInfo">The menu information.</param>
        public void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            // Each item reuses the anchor view's id as its item id, so a selection handler cannot
            // tell the four entries apart by id alone.
            menu.Add(0, v.Id, 0, "Edit");
            menu.Add(0, v.Id, 0, "Send");
            menu.Add(0, v.Id, 0, "Save");
            menu.Add(0, v.Id, 0, "Settings");
        }
    }
}
