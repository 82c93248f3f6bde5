/*
 * Receives selection events from the main list's SelectionBehavior. It stores the activity, the
 * fragment and the behavior, and builds a SelectionCallbackMainList around that behavior. The only
 * work it does is remember the position of the most recent selection change.
 */
using Android.Views;
using Android.Widget;
using Com.Telerik.Widget.List;
using Android.App;
using Java.Lang;
using DroidApp.Fragments;

namespace DroidApp
{
    class SelectionListenerMainList : Object, SelectionBehavior.ISelectionChangedListener
    {
        Android.Views.ActionMode.ICallback callback;
        Android.App.Activity activity;
        SelectionBehavior selectionBehavior;

        ListsFragment myFragment;

        /// <summary>
        /// Holds the position of the last item whose selection changed, whether it was selected or
        /// deselected. It is 0 before any change.
        /// </summary>
        int pos;

        public SelectionListenerMainList(Activity activity, SelectionBehavior selectionBehavior, ListsFragment myFragment)
        {
            callback = new SelectionCallbackMainList(selectionBehavior);
            this.activity = activity;

            this.myFragment = myFragment;

            this.selectionBehavior = selectionBehavior;
        }

        public void OnSelectionStarted()
        {
            
        }

        public void OnItemIsSelectedChanged(int position, bool newValue)
        {
            // newValue is ignored, so a deselection overwrites pos just as a selection does.
            pos = position;
        }

        public void OnSelectionEnded()
        {
            
        }
    }
}
