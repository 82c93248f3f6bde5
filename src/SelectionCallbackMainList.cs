/*
 * Action mode callback for selection in the main list. It shows items_menu, handles no clicks and
 * no menu updates, and ends the selection on the SelectionBehavior it holds when the action mode
 * closes.
 */
using Android.App;
using Android.Views;
using Java.Lang;
using Com.Telerik.Widget.List;

namespace DroidApp
{
    public class SelectionCallbackMainList : Object, ActionMode.ICallback
    {
        SelectionBehavior selectionBehavior;

        public SelectionCallbackMainList(SelectionBehavior behavior)
        {
            this.selectionBehavior = behavior;
        }

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            mode.MenuInflater.Inflate(Resource.Menu.items_menu, menu);
            // True lets the action mode start. False would cancel it.
            return true;
        }

        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            // False means the menu was not changed.
            return false;
        }

        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            // False means no menu item click is handled here.
            return false;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
            // Dismissing the action mode ends the list's selection along with it.
            this.selectionBehavior.EndSelection();
        }
    }
}
