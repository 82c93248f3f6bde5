/*
 * Swipe-execute listener for the details list. When a swipe begins it asks the activity to remove
 * its header controls. Progress, end and execute-finished events are ignored.
 */
using Android.Views;
using Com.Telerik.Widget.List;
using Java.Lang;
using DroidApp.Activities;

namespace DroidApp
{
    public class SwipeExecuteListenerDetailsList : Object, SwipeExecuteBehavior.ISwipeExecuteListener
    {
        ListViewAdapter listViewAdapter;

        /// <summary>
        /// Must not be null: every swipe start calls removeHeaderControls on it.
        /// </summary>
        ListDetailsActivity myActivity;
        
        public SwipeExecuteListenerDetailsList(ListViewAdapter adapter, ListDetailsActivity myActivity)
        {
            listViewAdapter = adapter;
            this.myActivity = myActivity;
        }

        public void OnSwipeStarted(int position)
        {
            myActivity.removeHeaderControls();
        }

        /// <summary>
        /// Runs repeatedly while the item moves, and does nothing here.
        /// </summary>
        public void OnSwipeProgressChanged(int position, int offset, View swipeContent)
        {
        }

        public void OnSwipeEnded(int position, int offset)
        {
        }

        public void OnExecuteFinished(int position)
        {
        }
    }
}
