/*
 * Binds a list of Product rows to a Telerik list view as search result cards, each with a swipe
 * layout behind it. OnCreateViewHolder inflates a card and wraps it in
 * SwipeToExecuteCustomViewHolder, which looks up its five text views once. OnBindListViewHolder
 * then fills those views from the product at the bound position. The swipe content is inflated
 * from its own layout, and no data is bound into it.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Icu.Text;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using DroidApp.DataModel;
using DroidApp.Helpers;
using Java.Lang;
using Java.Util;
using static Android.Views.View;

namespace DroidApp.Adapter
{
    public class ItemSearchListAdapter : ListViewAdapter
    {
        /// <summary>
        /// The same list is handed to the base class, so rows added to or removed from it show up
        /// in both.
        /// </summary>
        private List<Product> mList;

        public ItemSearchListAdapter(List<Product> mList) : base(mList)
        {
            this.mList = mList;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_list_card_search_items, parent, false);
            // The bind method below casts every holder to this type, so each item view must be
            // created here.
            return new SwipeToExecuteCustomViewHolder(itemView);
        }

        public override void OnBindListViewHolder(ListViewHolder holder, int position)
        {
            var vh = (SwipeToExecuteCustomViewHolder)holder;
            // Indexes the list that was passed in, so the position must be within its current
            // bounds.
            var item = mList[position];
            vh.ItemListViewItem.Text = item.ProductName;
            vh.ItemListViewBarcode.Text = item.ProductBarcode;
            vh.ItemListViewCode.Text = item.ProductCode;
            // F2 writes two decimals in the current culture, so 3.5 shows as "3.50" under a
            // culture whose decimal point is a dot.
            vh.ItemListViewStock.Text = $"{item.ProductQuantity:F2}";
            vh.ItemListViewPrice.Text = $"{item.ProductPrice:F2}";
        }

        public override ListViewHolder OnCreateSwipeContentHolder(ViewGroup viewGroup)
        {
            // The view revealed under a swiped card. It is shared by the list, not made per item.
            View view = LayoutInflater.From(viewGroup.Context).Inflate(Resource.Layout.item_list_swipelayout_card_action, viewGroup, false);
            return new ListViewHolder(view);
        }

        /// <summary>
        /// Left empty: the swipe layout shows the same content for every position.
        /// </summary>
        public override void OnBindSwipeContentHolder(ListViewHolder viewHolder, int position)
        {
        }
    }

    /// <summary>
    /// Holds the card's five text views, so each bind can set their text without looking the views
    /// up again.
    /// </summary>
    class SwipeToExecuteCustomViewHolder : ListViewHolder
    {
        public TextView ItemListViewItem, ItemListViewBarcode, ItemListViewCode, ItemListViewStock, ItemListViewPrice;

        public SwipeToExecuteCustomViewHolder(View itemView) : base(itemView)
        {

            // Each ID must exist in the card layout, or the field is null and the bind step fails
            // when it sets Text.
            this.ItemListViewItem = (TextView)itemView.FindViewById(Resource.Id.txtItemListViewItem);
            this.ItemListViewBarcode = (TextView)itemView.FindViewById(Resource.Id.txtItemListViewBarcode);
            this.ItemListViewCode= (TextView)itemView.FindViewById(Resource.Id.txtItemListViewItemCode);
            this.ItemListViewStock = (TextView)itemView.FindViewById(Resource.Id.txtItemListViewStock);
            this.ItemListViewPrice = (TextView)itemView.FindViewById(Resource.Id.txtItemListViewPrice);


        }
    }
}
