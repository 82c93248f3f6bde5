// Stand-in for AndroidX.RecyclerView: the adapter and view holder that Telerik's ListViewAdapter builds on.
using System;
using Android.Content;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView)); }
            public View ItemView { get; }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            /// <summary>The list showing this adapter lays its rows out again.</summary>
            public void NotifyDataSetChanged() => DataChanged?.Invoke();
            internal event Action DataChanged;
        }
    }
}
