/*
 * Supplies the rows of an Android list of file entries. Each row shows the entry's FileName and an
 * icon picked by whether its FilePath is a directory on disk, while the indexer hands out the path
 * itself. Row ids are simply positions.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Java.IO;
using System.Collections.Generic;
using Xamarin.Essentials;
using static Android.Provider.DocumentsContract;

namespace DroidApp
{
    class FileManagerAdapter : BaseAdapter<string>
    {
        List<DroidApp.DataModel.FileManagerListData> items;
        Activity context;

        public FileManagerAdapter(Activity context, List<DroidApp.DataModel.FileManagerListData> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// The indexer returns the entry's FilePath, not the FileName that the row displays.
        /// </summary>
        public override string this[int position]
        {
            get { return items[position].FilePath; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            DroidApp.DataModel.FileManagerListData entry = items[position];
            File f = new File(entry.FilePath);
            Drawable ico = null;
            // The file system is checked on every bind. A path that is not a directory, including
            // one that does not exist (Java File.IsDirectory is false then), gets excel_icon.
            if (f.IsDirectory)
            {

                ico = ContextCompat.GetDrawable(context, Resource.Drawable.FolderIcon);

            }
            else
            {
                ico = ContextCompat.GetDrawable(context, Resource.Drawable.excel_icon);
            }
            // The row view handed back by the list is reused, so a new filerow view is inflated
            // only when none is supplied; both fields are rewritten on every call so no stale text
            // or icon survives.
            View v = convertView;
            if (v == null)
            {
                v = context.LayoutInflater.Inflate(Resource.Layout.filerow, null);
            }
            v.FindViewById<TextView>(Resource.Id.txtFileName).Text = entry.FileName;
            v.FindViewById<ImageView>(Resource.Id.icon).SetImageDrawable(ico);
            return v;
        }

    }
}
