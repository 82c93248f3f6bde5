/*
 * Swipe-execute listener for the main list. When a swipe starts it calls the fragment's
 * RemoveFragmentHeaderControles. Progress, end and execute-finished events are ignored.
 */
using Android.Views;
using Com.Telerik.Widget.List;
using Java.Lang;
using DroidApp.Fragments;

namespace DroidApp
{
    public class SwipeExecuteListenerMainList : Object, SwipeExecuteBehavior.ISwipeExecuteListener
    {
        ListViewAdapter listViewAdapter;

        /// <summary>
        /// Public, and never set by this class.
        /// </summary>
        public ListAdapter listAdapter;

        ListsFragment myFragment;

        public SwipeExecuteListenerMainList(ListViewAdapter adapter, ListsFragment myFragment)
        {
            listViewAdapter = adapter;
            this.myFragment = myFragment;
        }

        public void OnSwipeStarted(int position)
        {
            // This runs at the start of each swipe, before any movement is reported.
            myFragment.RemoveFragmentHeaderControles();
        }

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
