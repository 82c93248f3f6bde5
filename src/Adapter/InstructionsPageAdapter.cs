/*
 * Shows four fixed instruction pages in an AndroidX ViewPager, one layout per position.
 * InstantiateItem inflates the page's layout, adds it to the pager's container and returns that
 * same view as the page key. DestroyItem removes the view again, and IsViewFromObject matches a
 * view to its key by reference. Count fixes the number of pages at four.
 */
using System;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Icu.Text;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DroidApp.DataModel;
using Java.Lang;
using Syncfusion.XlsIO;
using static Android.Icu.Text.CaseMap;
using static Android.Views.View;

namespace DroidApp.Adapter
{
    public class InstructionsPageAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        private Context mContext;

        public InstructionsPageAdapter(Context context)
        {
            mContext = context;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup collection, int position)
        {
            LayoutInflater inflater = LayoutInflater.From(mContext);
            int layoutResource;
            // Positions 0 to 3 map to pages 01 to 04. Any other position falls back to page 01, so
            // a position outside Count still gets a view.
            switch (position)
            {
                case 0:
                    layoutResource = Resource.Layout.activity_data_import_instructions_page_01;
                    break;
                case 1:
                    layoutResource = Resource.Layout.activity_data_import_instructions_page_02;
                    break;
                case 2:
                    layoutResource = Resource.Layout.activity_data_import_instructions_page_03;
                    break;
                case 3:
                    layoutResource = Resource.Layout.activity_data_import_instructions_page_04;
                    break;
                default:
                    layoutResource = Resource.Layout.activity_data_import_instructions_page_01;
                    break;
            }
            
            // Inflating with attachToRoot false and then adding by hand lets the returned object
            // be the page view itself. DestroyItem and IsViewFromObject depend on that.
            var layout = (ViewGroup)inflater.Inflate(layoutResource, collection, false);

            collection.AddView(layout);


            return layout;
        }

        public override void DestroyItem(ViewGroup collection, int position, Java.Lang.Object view)
        {
            // The key object is the view that InstantiateItem returned, so casting it back to View
            // is enough to remove the page.
            collection.RemoveView((View)view);
        }

        public override int Count
        {
            // Must agree with the switch above: positions 0 to 3.
            get { return 4; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            // Reference equality holds because InstantiateItem returns the inflated view as the
            // key.
            return view == objectValue;
        }
    }
}
