/*
 * Binds ListDetails records to a Telerik list view, each row showing product name, barcode,
 * quantity and measurement unit. Each row's swipe area holds a delete button and an edit button.
 * Delete removes the record from the SQLite database named by Constants.DatabaseName, recounts the
 * records left for the same list and stores that count in the List table's ListProductsCount, then
 * drops the item from mListDetails and refreshes. Edit hands the record's id to
 * myActivity.EditListing. Unlike ListAdapter, delete asks for no confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DroidApp.DataModel;
using DroidApp.Helpers;
using SQLite;
using AndroidX.Core.Content;
using Com.Telerik.Widget.List;
using Android.Views.InputMethods;
using Android.Graphics.Drawables;

namespace DroidApp
{
    public class ListDetailsAdapter : ListViewAdapter
    {
        /// <summary>
        /// The same list object backs the base adapter, so removals here followed by
        /// NotifyDataSetChanged keep the view in step.
        /// </summary>
        public List<DroidApp.DataModel.ListDetails> mListDetails;
        public Button leftButton, rightButton;
        LayoutInflater inflater;
        public SQLiteConnection dbConn;
        public MainListViewHolder viewHolder;
        public int positionInList;
        public int lastPositionInList;
        DroidApp.Activities.ListDetailsActivity myActivity;
        public ListDetailsAdapter(List<ListDetails> inventuraDetails, Android.Content.Context context, Activities.ListDetailsActivity myActivity) : base(inventuraDetails)
        {
            mListDetails = inventuraDetails;
            this.myActivity = myActivity;
        }

        public override int ItemCount => mListDetails.Count;

        #region Implementations
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The inflater is taken from the parent's context on every holder creation.
            inflater = LayoutInflater.From(parent.Context);

            return new MainListViewHolder(inflater.Inflate(Resource.Layout. listdetails_item, parent, false));
        }

        public override void OnBindListViewHolder(ListViewHolder holder, int position)
        {
            viewHolder = (MainListViewHolder)holder;
            viewHolder.imeProizvodaView.Text = mListDetails[position].ListDetailsProductName;
            viewHolder.barcodeProizvodaView.Text = mListDetails[position].ListDetailsProductBarcode;
            viewHolder.kolicinaView.Text = mListDetails[position].ListDetailsProductQuantity.ToString();
            viewHolder.JmjeraProizvodaView.Text = mListDetails[position].ListDetailsProductMeasurementUnit;
        }

        public override void OnBindSwipeContentHolder(ListViewHolder holder, int position)
        {
            RelativeLayout mainLayout = (RelativeLayout)holder.ItemView;

            var leftSwipeArea = (LinearLayout)mainLayout.GetChildAt(0);
            leftSwipeArea.SetBackgroundResource(Resource.Color.lime_light);

            var rightSwipeArea = (LinearLayout)mainLayout.GetChildAt(1);
            rightSwipeArea.SetBackgroundResource(Resource.Color.deep_orange_lighter);

            float density = mainLayout.Context.Resources.DisplayMetrics.Density;
            // 50 dp in pixels for both swipe areas, for example 100 px at density 2.0.
            int width = (int)Math.Round(50 * density);

            leftSwipeArea.LayoutParameters.Width = width;
            rightSwipeArea.LayoutParameters.Width = width;


            leftButton = new Button(mainLayout.Context);
            leftButton.SetBackgroundColor(Android.Graphics.Color.Transparent);
            // The drawable arguments go in the order left, top, right, bottom, placing the delete
            // icon on the right.
            leftButton.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.delete_sweep,0);
            leftButton.SetTextSize(ComplexUnitType.Dip, 42f);
            // The id and parent list id are read at click time, from the position captured when
            // the swipe content was bound.
            leftButton.Click += (s, e) =>
            {
                string databaseName = Constants.DatabaseName;
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                dbConn = new SQLiteConnection(System.IO.Path.Combine(folder, databaseName), true);
                int idListeDetails = mListDetails[position].ListDetailsId;
                int IDInventure = mListDetails[position].ListId;
                dbConn.Delete<DroidApp.DataModel.ListDetails>(idListeDetails);
                // Counts the records still stored for the same ListId after the delete. If a list
                // had 5 records, 4 are counted and written to ListProductsCount, which is the
                // figure ListAdapter shows.
                int countProducts = dbConn.Table<DroidApp.DataModel.ListDetails>().Where(v => v.ListId.Equals(IDInventure)).Count();
                dbConn.Query<List>("UPDATE List Set ListProductsCount  = ? WHERE ListId = ?", countProducts, IDInventure);
                dbConn.Close();
                // Only after the database is updated is the item removed in memory and the whole
                // list refreshed.
                mListDetails.RemoveAt(position);
                this.NotifyDataSetChanged();
            };

            rightButton = new Button(mainLayout.Context);
            rightButton.SetBackgroundColor(Android.Graphics.Color.Transparent);
            rightButton.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.edit_circle, 0, 0, 0);
            rightButton.SetTextSize(ComplexUnitType.Dip, 42f);
            rightButton.Click += (s, e) =>
            {
                // Editing is left to the owning activity, which receives only the record's id.
                myActivity.EditListing(mListDetails[position].ListDetailsId);
            };

            // RemoveAllViews stops rebinds from stacking buttons. The buttons are crossed over:
            // edit goes into child 0 and delete into child 1.
            leftSwipeArea.RemoveAllViews();
            leftSwipeArea.AddView(rightButton);

            rightSwipeArea.RemoveAllViews();
            rightSwipeArea.AddView(leftButton);
        }

        #endregion
        /// <summary>
        /// Caches the four TextViews of listdetails_item so binding only sets their text.
        /// </summary>
        public class MainListViewHolder : ListViewHolder

        {
            public TextView imeProizvodaView, barcodeProizvodaView, kolicinaView, JmjeraProizvodaView;

            public MainListViewHolder(View itemView) : base(itemView)
            {
                imeProizvodaView = itemView.FindViewById<TextView>(Resource.Id.ln_ime);
                barcodeProizvodaView = itemView.FindViewById<TextView>(Resource.Id.ln_barcode);
                kolicinaView = itemView.FindViewById<TextView>(Resource.Id.ln_kolicina);
                JmjeraProizvodaView = itemView.FindViewById<TextView>(Resource.Id.ln_jmjera);
            }
        }
    }
}
