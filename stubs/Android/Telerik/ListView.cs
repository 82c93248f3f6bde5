// Stand-in for Telerik's RadListView (Com.Telerik.Widget.List): rows from the app's ListViewAdapter, item clicks, swipe-to-execute and selection behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Com.Telerik.Widget.List
{
    public class ListViewHolder : RecyclerView.ViewHolder
    {
        public ListViewHolder(View itemView) : base(itemView) { }
    }

    public class ListViewAdapter : RecyclerView.Adapter
    {
        readonly IList items;
        public ListViewAdapter(IList items) { this.items = items; }

        public override int ItemCount => items?.Count ?? 0;

        /// <summary>
        /// This throws where Telerik's ListViewAdapter supplies a default row, so each adapter used
        /// with this list must override it.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) =>
            throw new NotImplementedException("ListViewAdapter's default row");

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) =>
            OnBindListViewHolder((ListViewHolder)holder, position);

        public virtual void OnBindListViewHolder(ListViewHolder holder, int position) { }

        /// <summary>The default swipe content: a RelativeLayout holding a left and a right LinearLayout.</summary>
        public virtual ListViewHolder OnCreateSwipeContentHolder(ViewGroup parent)
        {
            var root = new Android.Widget.RelativeLayout(parent.Context);
            for (int i = 0; i < 2; i++)
                root.AddView(new Android.Widget.LinearLayout(parent.Context),
                    new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent));
            return new ListViewHolder(root);
        }

        public virtual void OnBindSwipeContentHolder(ListViewHolder holder, int position) { }
    }

    public abstract class ListViewBehavior : Java.Lang.Object
    {
        internal RadListView Owner;
        internal virtual void OnTap(int position) { }
        internal virtual void OnLongPress(int position) { }
        internal virtual void OnDataChanged() { }
        internal virtual void OnAdapterChanged() => OnDataChanged();
        internal virtual void OnRowBound(int position, View row) { }
    }

    /// <summary>Rows are the adapter's holders' item views, laid out on the UI loop after a data change
    /// (as on a layout pass). The device uses ClickItem, LongClickItem and Swipe.</summary>
    public class RadListView : ViewGroup
    {
        public RadListView(Context context) : base(context) { }

        ListViewAdapter adapter;
        readonly List<RecyclerView.ViewHolder> holders = new List<RecyclerView.ViewHolder>();
        readonly List<ListViewBehavior> behaviors = new List<ListViewBehavior>();
        bool layoutPosted;

        /// <summary>The stand-in screen's width in pixels: how far a full swipe goes.</summary>
        public const int ScreenWidth = 1080;

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public ListViewAdapter GetAdapter() => adapter;

        public void SetAdapter(ListViewAdapter value)
        {
            if (adapter != null) adapter.DataChanged -= DataChanged;
            foreach (var b in behaviors.ToList()) b.OnAdapterChanged();
            foreach (var h in holders) RemoveView(h.ItemView);
            holders.Clear();
            adapter = value;
            if (adapter != null) adapter.DataChanged += DataChanged;
            DataChanged();
        }

        public void AddBehavior(ListViewBehavior behavior)
        {
            behavior.Owner = this;
            behaviors.Add(behavior);
        }

        void DataChanged()
        {
            foreach (var b in behaviors.ToList()) b.OnDataChanged();
            if (layoutPosted) return;
            layoutPosted = true;
            Phone.Loop.Post(() => { layoutPosted = false; Layout(); });
        }

        /// <summary>Binds a row for each position, reusing the holders already made.</summary>
        void Layout()
        {
            int count = adapter?.ItemCount ?? 0;
            while (holders.Count > count)
            {
                RemoveView(holders[holders.Count - 1].ItemView);
                holders.RemoveAt(holders.Count - 1);
            }
            // Every position is created and bound on each layout, not only the rows on screen as
            // in a RecyclerView. Each holder is made with view type 0 and reused for whatever
            // position it lands on, whereas a RecyclerView asks the adapter for each position's
            // view type.
            for (int i = 0; i < count; i++)
            {
                if (i == holders.Count)
                {
                    var h = adapter.OnCreateViewHolder(this, 0);
                    holders.Add(h);
                    AddView(h.ItemView, i);
                }
                adapter.OnBindViewHolder(holders[i], i);
                foreach (var b in behaviors) b.OnRowBound(i, holders[i].ItemView);
            }
        }

        internal View RowAt(int position) => position >= 0 && position < holders.Count ? holders[position].ItemView : null;

        void CheckRow(int position)
        {
            if (RowAt(position) == null) throw new ArgumentOutOfRangeException(nameof(position), "The list shows no row " + position);
        }

        /// <summary>Device: the user taps the row.</summary>
        public void ClickItem(int position)
        {
            CheckRow(position);
            foreach (var b in behaviors.ToList()) b.OnTap(position);
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        }

        /// <summary>Device: the user presses and holds the row.</summary>
        public void LongClickItem(int position)
        {
            CheckRow(position);
            foreach (var b in behaviors.ToList()) b.OnLongPress(position);
            ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(position));
        }

        /// <summary>Device: the user swipes the row across the screen to the left (negative offsets) or right,
        /// within the swipe limits. False when the list has no swipe behaviour.</summary>
        public bool Swipe(int position, bool left)
        {
            CheckRow(position);
            var swipe = behaviors.OfType<SwipeExecuteBehavior>().FirstOrDefault();
            if (swipe == null) return false;
            swipe.Swipe(position, left ? -ScreenWidth : ScreenWidth);
            return true;
        }

        internal ListViewAdapter Adapter => adapter;

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int p0) { P0 = p0; }
            public int P0 { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(int p0) { P0 = p0; }
            public int P0 { get; }
        }
    }

    /// <summary>A swipe shows the adapter's swipe content behind the row (just before it among the
    /// list's children) until EndExecute, or at once when AutoDissolve.</summary>
    public class SwipeExecuteBehavior : ListViewBehavior
    {
        readonly List<ISwipeExecuteListener> listeners = new List<ISwipeExecuteListener>();
        ListViewHolder content;
        ListViewAdapter contentAdapter;

        public bool AutoDissolve { get; set; } = true;
        /// <summary>The furthest offset of a swipe to the start (negative); unset, none.</summary>
        public int SwipeLimitStart { get; set; } = int.MinValue;
        public int SwipeLimitEnd { get; set; } = int.MaxValue;

        /// <summary>The swiped row's position (-1: none).</summary>
        public int SwipedPosition { get; private set; } = -1;

        public void AddListener(ISwipeExecuteListener listener) => listeners.Add(listener);

        internal void Swipe(int position, int offset)
        {
            EndExecute();
            var adapter = Owner.Adapter;
            if (content == null || contentAdapter != adapter) { content = adapter.OnCreateSwipeContentHolder(Owner); contentAdapter = adapter; }
            adapter.OnBindSwipeContentHolder(content, position);
            SwipedPosition = position;
            Owner.AddView(content.ItemView, Owner.Children.IndexOf(Owner.RowAt(position)));
            offset = Math.Max(SwipeLimitStart, Math.Min(SwipeLimitEnd, offset));
            foreach (var l in listeners.ToList()) l.OnSwipeStarted(position);
            for (int step = 1; step <= 4; step++)
                foreach (var l in listeners.ToList()) l.OnSwipeProgressChanged(position, offset * step / 4, content.ItemView);
            foreach (var l in listeners.ToList()) l.OnSwipeEnded(position, offset);
            if (AutoDissolve) EndExecute();
        }

        /// <summary>The swiped row slides back over its swipe content.</summary>
        public void EndExecute()
        {
            if (SwipedPosition < 0) return;
            int position = SwipedPosition;
            SwipedPosition = -1;
            (content.ItemView.Parent as ViewGroup)?.RemoveView(content.ItemView);
            foreach (var l in listeners.ToList()) l.OnExecuteFinished(position);
        }

        internal override void OnDataChanged() => EndExecute();

        public interface ISwipeExecuteListener : Android.Runtime.IJavaObject
        {
            void OnSwipeStarted(int position);
            void OnSwipeProgressChanged(int position, int offset, View swipeContent);
            void OnSwipeEnded(int position, int finalOffset);
            void OnExecuteFinished(int position);
        }
    }

    /// <summary>A long press starts selecting; while selecting, taps toggle rows. Selected rows are activated.</summary>
    public class SelectionBehavior : ListViewBehavior
    {
        readonly List<ISelectionChangedListener> listeners = new List<ISelectionChangedListener>();
        readonly SortedSet<int> selected = new SortedSet<int>();
        SelectionMode mode = SelectionMode.Multiple;

        public enum SelectionMode { None, Single, Multiple }

        public bool InSelection { get; private set; }

        public void AddListener(ISelectionChangedListener listener) => listeners.Add(listener);
        public void SetSelectionMode(SelectionMode value) { mode = value; }

        public void ChangeIsSelected(int position, bool value)
        {
            if (value == selected.Contains(position)) return;
            if (value)
            {
                if (!InSelection) { InSelection = true; foreach (var l in listeners.ToList()) l.OnSelectionStarted(); }
                if (mode == SelectionMode.Single) foreach (var p in selected.ToList()) Set(p, false);
                Set(position, true);
            }
            else
            {
                Set(position, false);
                if (selected.Count == 0) End();
            }
        }

        public void EndSelection()
        {
            foreach (var p in selected.ToList()) Set(p, false);
            End();
        }

        void Set(int position, bool value)
        {
            if (value) selected.Add(position); else selected.Remove(position);
            var row = Owner?.RowAt(position);
            if (row != null) row.Activated = value;
            foreach (var l in listeners.ToList()) l.OnItemIsSelectedChanged(position, value);
        }

        void End()
        {
            if (!InSelection) return;
            InSelection = false;
            foreach (var l in listeners.ToList()) l.OnSelectionEnded();
        }

        internal override void OnLongPress(int position)
        {
            if (mode == SelectionMode.None) return;
            ChangeIsSelected(position, !InSelection || !selected.Contains(position));
        }

        internal override void OnTap(int position)
        {
            if (InSelection && mode != SelectionMode.None) ChangeIsSelected(position, !selected.Contains(position));
        }

        internal override void OnRowBound(int position, View row) => row.Activated = selected.Contains(position);

        /// <summary>The selection belonged to the old adapter's items.</summary>
        internal override void OnAdapterChanged() => selected.Clear();

        public interface ISelectionChangedListener : Android.Runtime.IJavaObject
        {
            void OnSelectionStarted();
            void OnItemIsSelectedChanged(int position, bool newValue);
            void OnSelectionEnded();
        }
    }
}
