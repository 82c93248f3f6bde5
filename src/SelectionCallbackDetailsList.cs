/*
 * Action mode callback for selection in the details list. It shows the items_menu menu, handles no
 * clicks and no menu updates, and ends the list's selection when the action mode closes. It holds
 * the same SelectionBehavior that the list uses.
 */
using Android.App;
using Android.Views;
using Java.Lang;
using Com.Telerik.Widget.List;

namespace DroidApp
{
    public class SelectionCallbackDetailsList : Object, ActionMode.ICallback
    {
        SelectionBehavior selectionBehavior;

        public SelectionCallbackDetailsList(SelectionBehavior behavior)
        {
            this.selectionBehavior = behavior;
        }

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            mode.MenuInflater.Inflate(Resource.Menu.items_menu, menu);
            // Returning true lets Android create the action mode. Returning false would cancel it.
            return true;
        }

        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            // False tells Android that the menu was not changed.
            return false;
        }

        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            // False means menu item clicks are not handled here.
            return false;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
            // Closing the action bar also ends the list selection, so the list never stays in
            // selection mode without its action bar.
            this.selectionBehavior.EndSelection();
        }
    }
}
