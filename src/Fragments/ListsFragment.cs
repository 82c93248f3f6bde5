/*
 * Shows the stored lists from the local SQLite database in a RadListView and lets the user open,
 * add, rename, send or delete them. OnCreateView inflates a holder layout, fills the adapter
 * through LoadMainList, and wires swipe, single-selection, click and long-click handling. A long
 * click swaps the holder's content for a header bar of action buttons, and RemoveHeader swaps it
 * back and shows the action bar again. A flag is set before each child activity starts, and
 * OnResume reloads the whole list only when a flag or the sync activity's static status is set,
 * then clears them all.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.FloatingActionButton;
using SQLite;
using Com.Telerik.Widget.List;
using Syncfusion.XlsIO;
using System.Collections.Generic;
using Environment = System.Environment;
using Android.Content;
using System.Threading.Tasks;
using Android.Content.Res;
using System.Linq;
using DroidApp.Helpers;
using DroidApp.DataModel;
using AndroidX.AppCompat.App;
using System;
using Android.Net;
using Android.Media;

namespace DroidApp.Fragments
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class ListsFragment : AndroidX.Fragment.App.Fragment
    {
        #region deklaracija varijabli
        //fragment1 tj prvi fragment u tabu
        Button Fragment1BtnDelete, Fragment1BtnSend, Fragment1BtnEdit;
        public Button Fragment1BtnCancel;
        FloatingActionButton btnAddToList;
        TextView frag1HeaderTitle;
        /// <summary>
        /// Rebuilt on every reload; its mListInventura is the list that item indexes from the click
        /// events refer to.
        /// </summary>
        ListAdapter listAdapter;
        RadListView listView;
        SelectionBehavior selectionBehavior;
        List<DroidApp.DataModel.List> mListInventura;
        /// <summary>
        /// ViewHolder hosts either fragView, the list layout, or fragKontroleView, the action
        /// header, with only one of them as its child at a time.
        /// </summary>
        public ViewGroup ViewHolder, ConteinerHolder;
        public View view, fragView, fragKontroleView,fragAddListView;
        public SwipeExecuteBehavior swipeExecuteBehavior;
        /// <summary>
        /// pos is the item index from the last long click and is read later by the header buttons
        /// and by RemoveFragmentHeaderControles; headerOnPosition records where the header was
        /// opened so that a second long click there can close it.
        /// </summary>
        int pos,headerOnPosition;
        /// <summary>
        /// addList, enterList and changeList are set just before the add, details and rename
        /// activities start, so that the next resume reloads the list.
        /// </summary>
        bool isHeaderKontroleOn,addList,enterList,changeList;
        RelativeLayout bannerLayout;
        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The holder layout is inflated first and the list layout is added into it as a child,
            // so the header can later replace the list layout without replacing the fragment's
            // root view.
            view = inflater.Inflate(Resource.Layout.Fragment_Holder, container, false);

            ViewHolder = (ViewGroup)view.FindViewById(Resource.Id.Fragment_Holder_ID);
            fragView = inflater.Inflate(Resource.Layout.Fragment1, null);
            ViewHolder.AddView(fragView);

            // Found through the outer view, which works because fragView has already been added to
            // the holder.
            listView = view.FindViewById<RadListView>(Resource.Id.listView1);

            //popunjavanje lokalne liste sa podacima koji se kasnije ažuriraju            
            LoadMainList();

            //oznacavanje itema
            swipeExecuteBehavior = new SwipeExecuteBehavior();
            SwipeExecuteListenerMainList swipeListener = new SwipeExecuteListenerMainList(listAdapter,this);
            swipeExecuteBehavior.AddListener(swipeListener);
            swipeExecuteBehavior.AutoDissolve = false;
            listView.AddBehavior(swipeExecuteBehavior);

            float pixelDensity = Context.Resources.DisplayMetrics.Density;

            // Converts 50 dp to pixels in both directions; at a density of 2.0 the swipe limits
            // become -100 and 100 pixels.
            float swipeRight = -50 * pixelDensity;
            float swipeLeft = 50 * pixelDensity;

            swipeExecuteBehavior.SwipeLimitStart = (int)System.Math.Round(swipeRight);
            swipeExecuteBehavior.SwipeLimitEnd = (int)System.Math.Round(swipeLeft);



            selectionBehavior = new SelectionBehavior();
            SelectionListenerMainList selListener = new SelectionListenerMainList(Activity,selectionBehavior,this);
            selectionBehavior.AddListener(selListener);
            // Single mode keeps at most one item marked, matching the one item the header buttons
            // act on.
            selectionBehavior.SetSelectionMode(SelectionBehavior.SelectionMode.Single);
            listView.AddBehavior(selectionBehavior);

            listView.ItemClick += (s, e) =>
            {
                // e.P0 is the clicked position, used as an index into the adapter's list.
                string nazivInventure = listAdapter.mListInventura[e.P0].ListTitle;
                var listID = listAdapter.mListInventura[e.P0].ListId;
                // ovdje je stavljen INTENT tako da se otvara lista
                var listActivity = new Intent(Activity, typeof(DroidApp.Activities.ListDetailsActivity));
                listActivity.PutExtra("ImeInventure", nazivInventure);
                listActivity.PutExtra("IDInventure", listID);
                StartActivity(listActivity);
                // Makes the next OnResume reload the list when the details activity returns.
                enterList = true;
                RemoveHeader();
                selectionBehavior.EndSelection();
            };

            listView.ItemLongClick += (s, e) =>
            {
                // A second long click on the item whose header is already open closes the header
                // and ends selection instead of opening it again.
                if (isHeaderKontroleOn && headerOnPosition == e.P0)
                {
                    RemoveHeader();
                    selectionBehavior.EndSelection();
                    return;
                }

                pos = e.P0;
                // itemID is captured here, so the delete and send handlers act on this item even
                // if pos changes later; the edit handler reads pos only when it is clicked.
                var itemID = listAdapter.mListInventura[pos].ListId;
                ViewHolder = (ViewGroup)view.FindViewById(Resource.Id.Fragment_Holder_ID);
                // A fresh header view is inflated on every long click, so the button handlers
                // below attach to new buttons rather than piling up on old ones.
                fragKontroleView = inflater.Inflate(Resource.Layout.ListHeaderControles, null);
                ViewHolder.RemoveAllViews();
                ViewHolder.AddView(fragKontroleView);
                isHeaderKontroleOn = true;
                headerOnPosition = e.P0;

                var naslov = listAdapter.mListInventura[pos].ListTitle;
                frag1HeaderTitle = (TextView)view.FindViewById(Resource.Id.frag1HeaderTitle);
                frag1HeaderTitle.Text = naslov;

                ((AppCompatActivity)Activity).SupportActionBar.Hide();

                Fragment1BtnDelete = (Button)view.FindViewById(Resource.Id.Fragment1BtnDelete);
                Fragment1BtnDelete.Click += async (s1, e1) =>
                {
                    string title = GetString(Resource.String.deleteList);
                    string message = GetString(Resource.String.deleteListMessage);
                    var result = await ShowConfirmDialog(title, message);
                    if (result)
                    {
                        // The item is removed from the adapter's list first so the row disappears
                        // at once; then the list's detail rows are deleted, and finally the list
                        // row itself is deleted by its primary key.
                        listAdapter.mListInventura.RemoveAt(pos);
                        listAdapter.NotifyDataSetChanged();
                        var con = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                        var strQuery = "DELETE FROM ListDetails WHERE ListId = ? ";
                        con.Query<ListDetails>(strQuery, itemID);
                        con.Delete<List>(itemID);
                        con.Close();
                        RemoveHeader();
                        selectionBehavior.EndSelection();

                    }
                    else
                    {
                        RemoveHeader();
                        selectionBehavior.EndSelection();
                    }
                };

                Fragment1BtnSend = (Button)view.FindViewById(Resource.Id.Fragment1BtnSend);
                Fragment1BtnSend.Click += (s1, e1) =>
                {
                    var syncActivity = new Intent(Activity, typeof(DroidApp.Activities.LocalToRemoteDataSyncActivity));
                    // The sync activity receives the list id and title captured at the long click.
                    syncActivity.PutExtra("IdInventure",itemID);
                    syncActivity.PutExtra("ImeInventure", naslov);
                    StartActivity(syncActivity);
                    RemoveHeader();
                    selectionBehavior.EndSelection();
                };

                Fragment1BtnEdit = (Button)view.FindViewById(Resource.Id.Fragment1BtnEdit);
                Fragment1BtnEdit.Click += (s1, e1) =>
                {
                    // Set before starting the rename activity so the renamed title is reloaded on
                    // return.
                    changeList = true;
                    var editList = new Intent(Activity, typeof(DroidApp.Activities.EditListNameActivity));
                    var naziv = listAdapter.mListInventura[pos].ListTitle;
                    editList.PutExtra("NazivListe", naziv);
                    var user = listAdapter.mListInventura[pos].ListUser;
                    editList.PutExtra("KorisnikListe", user);
                    var listId = listAdapter.mListInventura[pos].ListId;
                    editList.PutExtra("ListaId", listId);
                    StartActivity(editList);
                    RemoveHeader();
                    selectionBehavior.EndSelection();
                };

                Fragment1BtnCancel = (Button)view.FindViewById(Resource.Id.Fragment1BtnCancel);
                Fragment1BtnCancel.Click += (s1, e1) =>
                {
                    RemoveHeader();
                    selectionBehavior.EndSelection();
                };
            };

            btnAddToList = view.FindViewById<FloatingActionButton>(Resource.Id.btnAddToList);

            btnAddToList.Click += (s, e) =>
            {
                // Closes any open header before the add activity starts; addList then triggers a
                // reload on return.
                RemoveHeader();
                selectionBehavior.EndSelection();
                addList = true;
                var addNewList = new Intent(Activity, typeof(DroidApp.Activities.AddNewListActivity));
                StartActivity(addNewList);
            };

            // Tapping the banner opens a store page through OpenNewAppInGooglePlay.
            bannerLayout = (RelativeLayout)view.FindViewById(Resource.Id.reklamnaTraka);
            bannerLayout.Click += (s, e) => 
            {
                OpenNewAppInGooglePlay();
            };
            


            return view;
        }

        private void LoadMainList()
        {
            // Reads every row of the List table, reverses the returned order and binds a new
            // adapter over it; called on creation and on each refresh, so every refresh replaces
            // the adapter.
            var con = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);

            mListInventura = con.Table<DroidApp.DataModel.List>().ToList();
            mListInventura.Reverse();
            con.Close();
            listAdapter = new ListAdapter(mListInventura,this,Activity);            
            listView.SetAdapter(listAdapter);            
            listAdapter.NotifyDataSetChanged();
        }
    
        public override void OnResume()
        {
            base.OnResume();

            // The list is reloaded here only when RefreshDataList finds a flag that marks a
            // change.
            RefreshDataList();            
        }


        async void RefreshDataList()
        {
            await Task.Delay(0);
            // The sync activity reports through its static status field rather than through this
            // fragment; all four flags are cleared together after one reload, so several changes
            // cost only one reload.
            if (addList || enterList || DroidApp.Activities.LocalToRemoteDataSyncActivity.status || changeList)
            {
                RefreshList();
                addList = false;
                enterList = false;
                DroidApp.Activities.LocalToRemoteDataSyncActivity.status = false;
                changeList = false;
                ((AppCompatActivity)Activity).SupportActionBar.Show();
            }
        }
        /// <summary>
        /// Restores the list layout in the holder and shows the action bar hidden by the long
        /// click; ending the selection is left to the callers.
        /// </summary>
        private void RemoveHeader()
        {
            ViewHolder.RemoveAllViews();
            ViewHolder.AddView(fragView);
            isHeaderKontroleOn = false;
            ((AppCompatActivity)Activity).SupportActionBar.Show();
        }

        public void RefreshList()
        {
            LoadMainList();
        }

        /// <summary>
        /// Does the same as RemoveHeader and also clears the selection of the item at pos, for
        /// callers that do not end the selection themselves.
        /// </summary>
        public void RemoveFragmentHeaderControles()
        {
            ViewHolder.RemoveAllViews();
            ViewHolder.AddView(fragView);
            isHeaderKontroleOn = false;
            ((AppCompatActivity)Activity).SupportActionBar.Show();
            selectionBehavior.ChangeIsSelected(pos, false);
        }

        /// <summary>
        /// Wraps the dialog in a task: Yes completes it with true, No with false, and dismissing
        /// without pressing a button completes it with false.
        /// </summary>
        public Task<bool> ShowConfirmDialog(string title, string message)
        {
            var tcs = new TaskCompletionSource<bool>();

            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);

            string strYes = GetString(Resource.String.YesString);
            string strNo = GetString(Resource.String.NoString);

            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetIcon(Resource.Mipmap.garbage);

           
                builder.SetPositiveButton(strYes, (senderAlert, args) => tcs.SetResult(true));
                builder.SetNegativeButton(strNo, (senderAlert, args) => tcs.SetResult(false));

                // Dismiss also fires after a button press; TrySetResult then leaves the button's
                // result in place instead of throwing on the already completed task.
                builder.SetOnDismissListener(new OnDismissListener(() =>
                {
                    tcs.TrySetResult(false);
                }));

                // The dialog is shown only while the activity's root view is on screen.
                if (Activity.Window.DecorView.RootView.IsShown)
                {
                    builder.Show();
                }            
           
            return tcs.Task;
        }
       
        public void OpenNewAppInGooglePlay() 
        {
            // Opens the store page through the market scheme; if no activity handles that scheme,
            // the catch opens the same page over https instead.
            var uri = Android.Net.Uri.Parse("market://details?id=com.zalterex.MobileInventory");
            var intent = new Android.Content.Intent(Intent.ActionView, uri);
            // NoHistory keeps the opened page out of the back stack, and NewDocument with
            // MultipleTask opens it as a separate task.
            intent.AddFlags(ActivityFlags.NoHistory
                    | ActivityFlags.NewDocument
                            | ActivityFlags.MultipleTask);
            try
            {
                StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.zalterex.MobileInventory")));
            }
        }

        /// <summary>
        /// Adapts a managed Action to the Java dismiss-listener interface, so that a lambda can be
        /// passed to SetOnDismissListener.
        /// </summary>
        private sealed class OnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            readonly Action action;

            public OnDismissListener(Action action)
            {
                this.action = action;
            }

            public void OnDismiss(IDialogInterface dialog)
            {
                action();
            }
        }
    }
}
