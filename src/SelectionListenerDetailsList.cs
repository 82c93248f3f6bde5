/*
 * Receives selection events from the details list's SelectionBehavior. The constructor stores the
 * activity and the behavior, and builds a SelectionCallbackDetailsList around that same behavior.
 * All three event handlers are empty, so starting, changing or ending a selection has no effect
 * here.
 */
using Android.Views;
using Android.Widget;
using Com.Telerik.Widget.List;
using Android.App;
using Java.Lang;
using DroidApp.Fragments;
using DroidApp.Activities;

namespace DroidApp
{
    public class SelectionListenerDetailsList : Object, SelectionBehavior.ISelectionChangedListener
    {
        Android.Views.ActionMode.ICallback callback;
        Android.App.Activity activity;
        SelectionBehavior selectionBehavior;

        ListDetailsActivity myActivity;

        public SelectionListenerDetailsList(Activity activity, SelectionBehavior selectionBehavior, ListDetailsActivity myActivity)
        {
            // The callback gets the same behavior instance, so closing its action mode ends the
            // selection on this list.
            callback = new SelectionCallbackDetailsList(selectionBehavior);
            this.activity = activity;

            this.myActivity = myActivity;

            this.selectionBehavior = selectionBehavior;
        }

        public void OnSelectionStarted()
        {
        }

        /// <summary>
        /// newValue is true when the item at position becomes selected and false when it is
        /// deselected.
        /// </summary>
        public void OnItemIsSelectedChanged(int position, bool newValue)
        {
        }

        public void OnSelectionEnded()
        {
        }
    }
}
