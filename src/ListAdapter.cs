/*
 * Binds List records to a Telerik list view, each row showing title, product count, date and user.
 * Each row's swipe area holds two buttons. Delete asks for confirmation through ShowConfirmDialog,
 * then removes the list's ListDetails rows and the List row from the SQLite database before
 * dropping the item from mListInventura. Send starts LocalToRemoteDataSyncActivity with the list's
 * id and title. The fragment reference supplies the swipe behavior that is closed on a declined
 * delete and the activity the dialog is built on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using DroidApp.DataModel;
using DroidApp.Fragments;
using DroidApp.Helpers;
using SQLite;
using AndroidX.Core.Content;
using Com.Telerik.Widget.List;
using Android.Content.Res;
using Java.Lang.Reflect;
using static Com.Telerik.Widget.List.SwipeExecuteBehavior;

namespace DroidApp
{
    public class ListAdapter : ListViewAdapter
    {
        /// <summary>
        /// This same list is passed to the base adapter, so removing an item here and calling
        /// NotifyDataSetChanged keeps the view and the data in step.
        /// </summary>
        public List<DroidApp.DataModel.List> mListInventura;
        /// <summary>
        /// These are overwritten on every swipe bind and only refer to the buttons created last.
        /// </summary>
        public Button leftButton, rightButton;
        public SQLiteConnection dbConn;
        /// <summary>
        /// Holds whichever holder was bound most recently.
        /// </summary>
        public MainListViewHolder viewHolder;
        public int positionInList;
        public int lastPositionInList;
        public bool isLongClickON;
        Fragments.ListsFragment myFragment;
        public Context context;

        public ListAdapter(List<DroidApp.DataModel.List> inventura, Fragments.ListsFragment myFragment, Context context) : base(inventura)
        {
            mListInventura = inventura;
            this.myFragment = myFragment;
            this.context = context;
        }

        public override int ItemCount => mListInventura.Count;

        #region Implementations
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new MainListViewHolder(Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item, parent, false));
        }

        public override void OnBindListViewHolder(ListViewHolder holder, int position)
        {

            viewHolder = (MainListViewHolder)holder;
            viewHolder.imeView.Text = mListInventura[position].ListTitle;
            // The count is shown with a leading space.
            viewHolder.brojProizvodaView.Text = " " + mListInventura[position].ListProductsCount.ToString();

            string mDateStr = "";
            // Formats the date as day, abbreviated month and year in the current culture, falling
            // back to the en-US short date pattern "d" if that throws.
            try
            {
                mDateStr = mListInventura[position].ListDate.ToString("d MMM, yyyy",
               CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                mDateStr = mListInventura[position].ListDate.ToString("d",
           CultureInfo.CreateSpecificCulture("en-US"));
            }
            viewHolder.datumView.Text = mDateStr;
            viewHolder.txtUser.Text = mListInventura[position].ListUser;
        }


        public override void OnBindSwipeContentHolder(ListViewHolder holder, int position)
        {
            RelativeLayout mainLayout = (RelativeLayout)holder.ItemView;

            var leftSwipeArea = (LinearLayout)mainLayout.GetChildAt(0);
            leftSwipeArea.SetBackgroundResource(Resource.Color.lime_light);

            var rightSwipeArea = (LinearLayout)mainLayout.GetChildAt(1);
            rightSwipeArea.SetBackgroundResource(Resource.Color.deep_orange_lighter);

            // Converts 50 dp to pixels for both swipe areas: density 2.0 gives 100 px, density 1.5
            // gives 75 px.
            float density = mainLayout.Context.Resources.DisplayMetrics.Density;
            int width = (int)Math.Round(50 * density);

            leftSwipeArea.LayoutParameters.Width = width;
            rightSwipeArea.LayoutParameters.Width = width;


            leftButton = new Button(mainLayout.Context);
            leftButton.Gravity = GravityFlags.CenterVertical;
            leftButton.SetBackgroundColor(Android.Graphics.Color.Transparent);
            // The drawable arguments go in the order left, top, right, bottom, so the delete icon
            // sits on the button's right.
            leftButton.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.delete_sweep, 0);
            
            leftButton.SetTextSize(ComplexUnitType.Dip, 42f);
            // Id and title are read at bind time and captured by the click handlers, as is
            // position.
            int idListe = mListInventura[position].ListId;
            string imeListe = mListInventura[position].ListTitle;
            leftButton.Click += async (s, e) =>
            {
                string title = context.Resources.GetString(Resource.String.prompt_deleteInventure);
                string message = context.Resources.GetString(Resource.String.prompt_deleteInventureInfo);
                // A dialog closed without pressing a button also resolves to false, so this branch
                // runs only on an explicit Yes.
                if(await ShowConfirmDialog(title, message))
                {
                    string databaseName = "AppDB.db";
                    string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                    // Each confirmed delete opens its own connection to AppDB.db in the documents
                    // folder and closes it after both deletes.
                    dbConn = new SQLiteConnection(System.IO.Path.Combine(folder, databaseName), true);
                    string query = "DELETE FROM ListDetails WHERE ListId = ? ";
                    // Detail rows are removed first, then the List row by its primary key via
                    // sqlite-net's Delete<T>.
                    dbConn.Query<ListDetails>(query, idListe);
                    dbConn.Delete<DroidApp.DataModel.List>(idListe);
                    dbConn.Close();
                    // The item is removed at the position captured when the swipe content was
                    // bound, followed by a full refresh.
                    mListInventura.RemoveAt(position);
                    this.NotifyDataSetChanged();
                }
                else
                {
                    // On No or dismissal the swipe is ended so the row slides back.
                    myFragment.swipeExecuteBehavior.EndExecute();
                }
            };


            rightButton = new Button(mainLayout.Context);
            rightButton.Gravity = GravityFlags.CenterVertical;
            rightButton.SetBackgroundColor(Android.Graphics.Color.Transparent);
            rightButton.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.send_to_server, 0, 0, 0);
            
            rightButton.SetTextSize(ComplexUnitType.Dip, 42f);
            rightButton.Click += (s, e) =>
            {
                var intent = new Android.Content.Intent(mainLayout.Context, typeof(DroidApp.Activities.LocalToRemoteDataSyncActivity));
                intent.PutExtra("IdInventure", idListe);
                intent.PutExtra("ImeInventure", imeListe);
                // BackToList is passed as false to the sync activity.
                intent.PutExtra("BackToList", false);
                mainLayout.Context.StartActivity(intent);
            };
            // RemoveAllViews stops rebinds from stacking buttons. The buttons are crossed over:
            // the send button goes into child 0 and the delete button into child 1.
            leftSwipeArea.RemoveAllViews();
            leftSwipeArea.AddView(rightButton);

            rightSwipeArea.RemoveAllViews();
            rightSwipeArea.AddView(leftButton);
        }

        #endregion
        /// <summary>
        /// Looks up the four TextViews of list_item once per holder so binding only sets text.
        /// </summary>
        public class MainListViewHolder : ListViewHolder

        {
            public TextView imeView, brojProizvodaView, datumView, txtUser;
            public MainListViewHolder(View itemView) : base(itemView)
            {
                imeView = itemView.FindViewById<TextView>(Resource.Id.listTitle);
                brojProizvodaView = itemView.FindViewById<TextView>(Resource.Id.txtProductsCount);
                datumView = itemView.FindViewById<TextView>(Resource.Id.txtDate);
                txtUser = itemView.FindViewById<TextView>(Resource.Id.txtUser);

            }
        }
        /// <summary>
        /// Turns the AlertDialog's callbacks into a Task&lt;bool&gt;: Yes yields true, No yields
        /// false. Pressing a button also dismisses the dialog, so the dismiss listener uses
        /// TrySetResult, which does nothing once a button has set the result. Calling SetResult
        /// twice would throw. If the activity's root view is not shown, no dialog appears and this
        /// method does not complete the task.
        /// </summary>
        public Task<bool> ShowConfirmDialog(string title, string message)
        {
            var tcs = new TaskCompletionSource<bool>();
            var alert = new AndroidX.AppCompat.App.AlertDialog.Builder(myFragment.Activity);
            string yesNoNo = context.Resources.GetString(Resource.String.prompt_deleteList_button_No);
            string yesNoYes = context.Resources.GetString(Resource.String.prompt_deleteList_button_Yes);


            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetIcon(Resource.Drawable.trashcan64);
            alert.SetPositiveButton(yesNoYes, (senderAlert, args) =>
            {
                tcs.SetResult(true);
            });

            alert.SetNegativeButton(yesNoNo, (senderAlert, args) =>
            {
                tcs.SetResult(false);
            });

            alert.SetOnDismissListener(new OnDismissListener(() =>
            {
                tcs.TrySetResult(false);
            }));
            if (myFragment.Activity.Window.DecorView.RootView.IsShown == true)
            {
                alert.Show();
            }
            return tcs.Task;
        }

        /// <summary>
        /// Adapts a managed Action to Android's dismiss listener interface, since the builder needs
        /// a Java object.
        /// </summary>
        private sealed class OnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            private readonly Action action;

            public OnDismissListener(Action action)
            {
                this.action = action;
            }

            public void OnDismiss(IDialogInterface dialog)
            {
                action.Invoke();
            }
        }
    }
}
