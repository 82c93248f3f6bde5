// Stand-in for AndroidX.ViewPager: a pager showing its adapter's current page as its child.
using System;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object obj);

        /// <summary>Puts the page's view into the container and returns its key object.</summary>
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) =>
            throw new NotSupportedException("Required method instantiateItem was not overridden");

        /// <summary>Takes the page's views out of the container.</summary>
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            foreach (var v in container.Children.Where(v => IsViewFromObject(v, obj)).ToList()) container.RemoveView(v);
        }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
    }

    /// <summary>Only the current page is instantiated into the pager; the others are destroyed.
    /// Pages are laid out on the UI loop after the adapter is set, as on a layout pass.</summary>
    public class ViewPager : ViewGroup
    {
        public ViewPager(Context context) : base(context) { }

        PagerAdapter adapter;
        Java.Lang.Object page;
        int pagePosition = -1, current;
        bool layoutPosted;

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                DestroyPage();
                adapter = value;
                current = 0;
                PostLayout();
            }
        }

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, false);
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0) return;
            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            if (item == current && (page != null || layoutPosted)) return;
            current = item;
            if (page != null) Populate(); else PostLayout();
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        void PostLayout()
        {
            if (layoutPosted) return;
            layoutPosted = true;
            Phone.Loop.Post(() => { layoutPosted = false; Populate(); });
        }

        void Populate()
        {
            if (page != null && pagePosition == current) return;
            DestroyPage();
            if (adapter == null || adapter.Count <= 0) return;
            pagePosition = current;
            page = adapter.InstantiateItem(this, current);
        }

        void DestroyPage()
        {
            if (page != null) adapter.DestroyItem(this, pagePosition, page);
            page = null;
            pagePosition = -1;
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}
