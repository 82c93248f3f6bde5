/*
 * Fills a Telerik list view with products and gives each row swipe actions. ItemCount and the bind
 * methods read from mItemsList, the same list object the caller passed in, so the caller sees
 * removals made here. Each row shows the name, barcode, code, quantity and price. Swiping reveals
 * an edit action that opens EnterNewItemActivity in edit mode, and a delete action that removes
 * the product from SQLite and from the list. The fragment is kept so the edit action can set its
 * IsEdit flag first.
 */
using Android.Content;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using DroidApp.Activities;
using DroidApp.DataModel;
using DroidApp.Fragments;
using DroidApp.Helpers;
using System;
using System.Collections.Generic;
using static Android.Views.View;

namespace DroidApp.Adapter
{
    public class ItemsListAdapter : Com.Telerik.Widget.List.ListViewAdapter
    {
        Context context;
        ItemsFragment myFragment;
        public List<Product> mItemsList;
        /// <summary>
        /// Holds whichever holder was bound most recently, and is overwritten on every
        /// OnBindListViewHolder call.
        /// </summary>
        public AllItemsListViewHolder viewHolder;

        /// <summary>
        /// The same list is handed to the base adapter and also stored in mItemsList.
        /// </summary>
        public ItemsListAdapter(List<Product> items, ItemsFragment myFragment, Context context) : base(items)
        {
            mItemsList = items;
            this.myFragment = myFragment;
            this.context = context;
        }

        /// <summary>
        /// The count comes from mItemsList, so it drops as soon as a delete removes an entry.
        /// </summary>
        public override int ItemCount
        {
            get { return mItemsList.Count; }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The row is inflated without attaching it to the parent, as a RecyclerView adapter
            // requires; the list view attaches it itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.inventure_mainprecheck_swipe_item, parent, false);
            return new AllItemsListViewHolder(itemView);
        }

        public override void OnBindListViewHolder(Com.Telerik.Widget.List.ListViewHolder holder, int position)
        {
            viewHolder = (AllItemsListViewHolder)holder;
            viewHolder.ItemListViewItem.Text = mItemsList[position].ProductName;
            viewHolder.ItemListViewBarcode.Text = mItemsList[position].ProductBarcode;
            viewHolder.ItemListViewCode.Text = mItemsList[position].ProductCode;
            // Quantity and price are shown with two decimals, so 3.5 becomes "3.50" using the
            // current culture's separator.
            viewHolder.ItemListViewStock.Text = string.Format("{0:F2}", mItemsList[position].ProductQuantity);
            viewHolder.ItemListViewPrice.Text = string.Format("{0:F2}", mItemsList[position].ProductPrice);
        }

        /// <summary>
        /// Builds the swipe area behind a row. Child 0 of the root layout becomes the green edit
        /// panel and child 1 the red delete panel, so the layout must keep that order.
        /// </summary>
        public override void OnBindSwipeContentHolder(Com.Telerik.Widget.List.ListViewHolder holder, int position)
        {

            RelativeLayout mainLayout = (RelativeLayout)holder.ItemView;
            LinearLayout edit_layout = (LinearLayout)mainLayout.GetChildAt(0);
            edit_layout.SetBackgroundResource(Resource.Color.GreenColor);
            LinearLayout delete_layout = (LinearLayout)mainLayout.GetChildAt(1);
            delete_layout.SetBackgroundResource(Resource.Color.RedColor);
            // Each panel is 50 dp wide, converted to pixels: at density 2.0 that is 100 px, and at
            // 1.5 it is 75 px.
            float density = mainLayout.Context.Resources.DisplayMetrics.Density;
            int width = (int)Math.Round(50 * density);
            edit_layout.LayoutParameters.Width = width;
            delete_layout.LayoutParameters.Width = width;

            Button deleteButton = new Button(mainLayout.Context);
            deleteButton.Gravity = GravityFlags.CenterVertical;
            deleteButton.SetBackgroundColor(Android.Graphics.Color.Transparent);

            deleteButton.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.trash, 0);
            deleteButton.SetTextSize(Android.Util.ComplexUnitType.Dip, 42);
            // Deletes the product by ProductId from the database first. It then drops the entry at
            // the bound position from the list and refreshes the whole view.
            deleteButton.Click += delegate {
                SQLite.SQLiteConnection db = new SQLite.SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                db.Delete<Product>(mItemsList[position].ProductId);
                db.Close();
                mItemsList.RemoveAt(position);
                NotifyDataSetChanged();
            };

            Button editButton = new Button(mainLayout.Context);
            editButton.Gravity = GravityFlags.CenterVertical;
            editButton.SetBackgroundColor(Android.Graphics.Color.Transparent);
            editButton.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.pen, 0, 0, 0);
            editButton.SetTextSize(Android.Util.ComplexUnitType.Dip, 42);
            // IsEdit is set on the fragment before the editor starts. The product is passed by id
            // along with the Edit mode value.
            editButton.Click += delegate {
                myFragment.IsEdit = true;
                               
                Intent intent = new Intent(mainLayout.Context, typeof(EnterNewItemActivity));
                intent.PutExtra("INTENT_MODE", (int)DataInputModeEnum.Edit);
                intent.PutExtra("SELECTED_ITEM_ID", mItemsList[position].ProductId);
                mainLayout.Context.StartActivity(intent);

            };

            // Clearing the panels before adding buttons stops a reused row from collecting another
            // button on every bind.
            edit_layout.RemoveAllViews();
            edit_layout.AddView(editButton);
            delete_layout.RemoveAllViews();
            delete_layout.AddView(deleteButton);
        }

        /// <summary>
        /// Looks up the five text views of a row once, so binding only has to assign text.
        /// </summary>
        public class AllItemsListViewHolder : Com.Telerik.Widget.List.ListViewHolder
        {
            public TextView ItemListViewItem;
            public TextView ItemListViewBarcode;

            public TextView ItemListViewCode;
            public TextView ItemListViewStock;
            public TextView ItemListViewPrice;

            public AllItemsListViewHolder(View itemView) : base(itemView)
            {
                ItemListViewItem = (TextView)itemView.FindViewById(Resource.Id.sif_item);
                ItemListViewBarcode = (TextView)itemView.FindViewById(Resource.Id.danabarkod);
                ItemListViewCode = (TextView)itemView.FindViewById(Resource.Id.NormaOsnovnogPakovanja);
                ItemListViewStock = (TextView)itemView.FindViewById(Resource.Id.stanje);
                ItemListViewPrice = (TextView)itemView.FindViewById(Resource.Id.danacena);


            }
        }

        /// <summary>
        /// A holder for a row with name, item count, date and user text views. OnCreateViewHolder
        /// in this adapter only builds AllItemsListViewHolder.
        /// </summary>
        public class MainListViewHolder2 : Com.Telerik.Widget.List.ListViewHolder
        {
            public TextView imeView;
            public TextView brojProizvodaView;
            public TextView datumView;
            public TextView txtUser;

            public MainListViewHolder2(View itemView) : base(itemView)
            {
                imeView = (TextView)itemView.FindViewById(Resource.Id.name);
                brojProizvodaView = (TextView)itemView.FindViewById(Resource.Id.itemCount);
                datumView = (TextView)itemView.FindViewById(Resource.Id.date);
                txtUser = (TextView)itemView.FindViewById(Resource.Id.txtUser);
            }
        }
    }
}
