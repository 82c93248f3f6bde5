/*
 * Supplies Android list rows for a list of Product objects, one row per product at its list
 * position. For each row, GetView reads column headings through XmlHelpers, fills the name,
 * barcode, quantity and price labels, and leaves a label empty when its heading is "-".
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using DroidApp.DataModel;
using DroidApp.Helpers;

namespace DroidApp
{
    public class ProductsListAdapter : BaseAdapter<Product>
    {
        /// <summary>
        /// The caller's list is stored without copying, so the indexer, Count and GetView all see
        /// later changes made to it.
        /// </summary>
        List<Product> mProductList;
        Activity context;
        public ProductsListAdapter(Activity context, List<Product> mProductList) : base()
        {
            this.context = context;
            this.mProductList = mProductList;
        }
        public override Product this[int position]
        {
            get { return mProductList[position]; }
        }
        public override int Count
        {
            get { return mProductList.Count; }
        }
        /// <summary>
        /// The row position serves as the id, so an id follows the slot rather than the product if
        /// the list is reordered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            // Headings are read on every GetView call, so a changed configuration takes effect on
            // the next row drawn; unitColumn is fetched but no field depends on it.
            String nameColumn = XmlHelpers.GetXmlData("LocalColumnProductName");
            String barcodeColumn = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            String unitColumn = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
            String quantityColumn = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
            String priceColumn = XmlHelpers.GetXmlData("LocalColumnProductPrice");

            String Barcode_txt = "";
            String Name_txt = "";
            String Quantity_txt = "";
            String Price_txt = "";

            Product item = mProductList[position];

            // A heading of "-" hides that field: its label stays in the layout but gets empty
            // text.
            if (nameColumn != "-")
            {
                Name_txt = item.ProductName;
            }

            if (barcodeColumn != "-")
            {
                Barcode_txt = item.ProductBarcode;
            }

            if (quantityColumn != "-")
            {
                // F2 gives two decimals in the current culture, e.g. 3.456 becomes "3.46".
                Quantity_txt = String.Format("{0:F2}", item.ProductQuantity);
            }

            if (priceColumn != "-")
            {
                Price_txt = String.Format("{0:F2}", item.ProductPrice);
            }

            // A recycled row is reused; a new one is inflated only when none is passed in.
            View view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.dt_sec_product_list_adapter, null);
            }

            // All four labels are set on every call, so a recycled row never keeps text from the
            // product it showed before.
            view.FindViewById<TextView>(Resource.Id.lblBarcode).Text = Barcode_txt;
            view.FindViewById<TextView>(Resource.Id.lblName).Text = Name_txt;
            view.FindViewById<TextView>(Resource.Id.lblQuantity).Text = Quantity_txt;
            view.FindViewById<TextView>(Resource.Id.lblPrice).Text = Price_txt;
            return view;
        }
    }
}
