/*
 * Swipe-execute listener for the item search list. It keeps the adapter and the activity it
 * receives. All four swipe events are empty, so swiping an item triggers nothing here.
 */
using Android.Views;
using Com.Telerik.Widget.List;
using Java.Lang;
using DroidApp.Adapter;
using DroidApp.Activities;

namespace DroidApp.TelerikListBehaviors
{
    public class SwipeExecuteListenerItemsList : Object, SwipeExecuteBehavior.ISwipeExecuteListener
    {
        /// <summary>
        /// Set in the constructor, and not read by any handler below.
        /// </summary>
        ItemSearchListAdapter listViewAdapter;

        ItemSearchActivity myActivity;
        
        public SwipeExecuteListenerItemsList(ItemSearchListAdapter adapter, ItemSearchActivity myActivity)
        {
            listViewAdapter = adapter;
            this.myActivity = myActivity;
        }

        /// <summary>
        /// Unlike the other lists' listeners, starting a swipe changes no header controls here.
        /// </summary>
        public void OnSwipeStarted(int position)
        {
        }

        public void OnSwipeProgressChanged(int position, int offset, View swipeContent)
        {
        }

        public void OnSwipeEnded(int position, int offset)
        {
        }

        /// <summary>
        /// Called after a swipe action runs on the item at position. Nothing responds to it.
        /// </summary>
        public void OnExecuteFinished(int position)
        {
        }
    }
}
