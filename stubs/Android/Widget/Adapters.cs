// Stand-in for Mono.Android's Android.Widget adapters and adapter views (ListView, Spinner).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        internal static Java.Lang.Object Wrap(object o) => o == null ? null : o as Java.Lang.Object ?? new Java.Lang.String(o.ToString());
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => Wrap(this[position]);
    }

    /// <summary>Holds a copy of the items, as Xamarin's list conversion does.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly List<object> items;

        /// <summary>
        /// The textViewResourceId argument is ignored in this stub; Android's ArrayAdapter inflates
        /// that layout for each row.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, System.Collections.IList objects)
        {
            this.context = context;
            items = objects.Cast<object>().ToList();
        }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(context, textViewResId, ResourceTable.Array(textArrayResId));

        /// <summary>
        /// Does nothing in this stub, unlike Android, which uses the resource to draw the rows of
        /// the drop-down list.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => Wrap(items[position]);
        public override long GetItemId(int position) => position;
        /// <summary>
        /// Always makes a new TextView and ignores convertView, where Android reuses the recycled
        /// view when one is given.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) =>
            new TextView(context) { Text = items[position]?.ToString() };
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
            : base(context, textViewResourceId, objects.ToList()) { }
    }

    public abstract class AdapterView : ViewGroup
    {
        internal IAdapter RawAdapter;
        bool layoutPosted;

        protected AdapterView(Context context) : base(context) { }

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter == null || position < 0 ? null : RawAdapter.GetItem(position);

        internal void RequestLayout()
        {
            if (layoutPosted) return;
            layoutPosted = true;
            Phone.Loop.Post(() => { layoutPosted = false; Layout(); });
        }

        internal abstract void Layout();

        internal void Fill(IEnumerable<int> positions)
        {
            foreach (var c in Children) c.ParentGroup = null;
            Children.Clear();
            foreach (var p in positions)
            {
                var v = RawAdapter.GetView(p, null, this);
                (v.ParentGroup)?.RemoveView(v);
                v.ParentGroup = this;
                Children.Add(v);
            }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IListAdapter Adapter
        {
            get => (IListAdapter)RawAdapter;
            set { RawAdapter = value; RequestLayout(); }
        }

        /// <summary>
        /// Makes a child view for every item, where Android's ListView only makes the rows that fit
        /// on the screen.
        /// </summary>
        internal override void Layout() => Fill(Enumerable.Range(0, RawAdapter?.Count ?? 0));

        /// <summary>The device taps a row.</summary>
        public bool PerformItemClick(int position)
        {
            // A position out of range throws here, where Android's performItemClick does no range
            // check.
            if (RawAdapter == null || position < 0 || position >= RawAdapter.Count) throw new ArgumentOutOfRangeException(nameof(position));
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, GetChildAt(position), position, RawAdapter.GetItemId(position)));
            return true;
        }
    }

    /// <summary>The (posted) layout after an adapter or selection is set raises ItemSelected when the
    /// selection differs from the one last reported, so also once for each adapter set.</summary>
    public class Spinner : AdapterView
    {
        int selected = -1, next = -1, reported = -1;

        public Spinner(Context context) : base(context) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public ISpinnerAdapter Adapter
        {
            get => (ISpinnerAdapter)RawAdapter;
            set
            {
                RawAdapter = value;
                reported = -1;
                selected = next = (value?.Count ?? 0) > 0 ? 0 : -1;
                RequestLayout();
            }
        }

        public int SelectedItemPosition => next;
        public Java.Lang.Object SelectedItem => RawAdapter != null && RawAdapter.Count > 0 && next >= 0 ? RawAdapter.GetItem(next) : null;

        public void SetSelection(int position)
        {
            next = position;
            RequestLayout();
        }

        internal override void Layout()
        {
            int count = RawAdapter?.Count ?? 0;
            if (count == 0) { selected = next = -1; Fill(new int[0]); return; }
            if (next >= 0) selected = next;
            selected = Math.Min(Math.Max(selected, 0), count - 1);
            next = selected;
            Fill(new[] { selected });
            if (selected == reported) return;
            reported = selected;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), selected, RawAdapter.GetItemId(selected)));
        }

        protected internal override void Inflated(IDictionary<string, string> attrs)
        {
            base.Inflated(attrs);
            if (attrs.TryGetValue("entries", out var e))
                Adapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleSpinnerItem, ResourceTable.Array(ResourceTable.Id("Array", e.Split('/')[1])));
        }
    }
}
