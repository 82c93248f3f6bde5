/*
 * Shows the stored products in a list that is read from SQLite on background threads, filtered as
 * the user types, and lets one long-pressed row be deleted or opened for editing. Each database
 * read opens its own connection on a new thread and then passes the rows to the UI thread, where
 * ShowList or the search callback puts them into the adapter. Two lists are kept: mItemsList comes
 * from the full load, and mItemsListNew from a search or reload. Once mItemsListNew is set, the
 * code treats it as the list on screen, so product ids and deletes are read from it by the
 * long-pressed position. IsEdit is set when the edit screen opens, and it makes the next ShowList
 * reuse the adapter instead of building a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using ARadListView = Com.Telerik.Widget.List.RadListView;
using DroidApp.Activities;
using DroidApp.Adapter;
using DroidApp.DataModel;
using DroidApp.Helpers;
using Google.Android.Material.FloatingActionButton;
using Com.Telerik.Widget.List;
using Android.Provider;
using Android.App;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using Android.Graphics;
using Android.Content.Res;

namespace DroidApp.Fragments
{
    public class ItemsFragment : AndroidX.Fragment.App.Fragment,
                                 SwipeExecuteBehavior.ISwipeExecuteListener,
                                 SelectionBehavior.ISelectionChangedListener
    {
        /// <summary>
        /// btnCancel, btnEdit and btnDelete are visible only in selection mode, and btnDrawerMenu
        /// only outside it; SetToolbarSelectionMode switches between the two sets.
        /// </summary>
        Button btnDrawerMenu, btnCancel, btnEdit, btnDelete;
        TextView itemsTitle;
        private ARadListView ListView;
        /// <summary>
        /// Rows from the unfiltered load, ordered by name; assigned on background threads and read
        /// on the UI thread.
        /// </summary>
        List<Product> mItemsList;
        /// <summary>
        /// Result of the latest search or reload, null until one has run; while it is non-null,
        /// GetProductId and the delete handler index this list instead of mItemsList.
        /// </summary>
        List<Product> mItemsListNew;
        ItemsListAdapter listAdapter;
        SwipeExecuteBehavior seb;
        SelectionBehavior selectionB;
        SearchView searchView;

        AndroidX.AppCompat.Widget.Toolbar mToolbar;

        private LinearLayout loadingDataIntoList;

        /// <summary>
        /// Adapter position of the last long-pressed row, set in ListView_ItemLongClick; it stays
        /// -1 until a row has been long-pressed.
        /// </summary>
        private int SELECTED_ITEM = -1;

        FloatingActionButton fabAddNewItem;

        /// <summary>
        /// Set when the edit screen is opened, so that the reload started in OnResume keeps the
        /// existing adapter in ShowList, which then clears the flag.
        /// </summary>
        public bool IsEdit = false;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_items, container, false);

            ((AndroidX.AppCompat.App.AppCompatActivity)Activity).SupportActionBar.Hide();

            ListView = view.FindViewById<ARadListView>(Resource.Id.radLV);
            searchView = view.FindViewById<SearchView>(Resource.Id.searchView);
            itemsTitle = view.FindViewById<TextView>(Resource.Id.itemsTitle);
            itemsTitle.Text = GetString(Resource.String.MainMenuItemsTitle);

            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            btnDelete = view.FindViewById<Button>(Resource.Id.btnDelete);
            btnEdit = view.FindViewById<Button>(Resource.Id.btnEdit);

            mToolbar = view.FindViewById<Toolbar>(Resource.Id.toolbarItems);

            loadingDataIntoList = view.FindViewById<LinearLayout>(Resource.Id.loadingData);

            fabAddNewItem = view.FindViewById<FloatingActionButton>(Resource.Id.fabAddNewItem);
            fabAddNewItem.Click += FabAddNewItem_Click;

            // Keeps the search field expanded after it is tapped, instead of letting it fall back
            // to an icon.
            searchView.Click += delegate (object a, EventArgs b)
            {
                this.searchView.SetIconifiedByDefault(false);
            };

            seb = new SwipeExecuteBehavior();
            seb.AddListener(this);
            seb.AutoDissolve = false;
            ListView.AddBehavior(seb);

            // Swipe limits are set in density-independent pixels, so with a density of 2.0 a row
            // can move from -100 to 100 pixels, rounded to whole pixels.
            float dip = Context.Resources.DisplayMetrics.Density;

            var leftSwipeValue = -50f * dip;
            var rightSwipeValue = 50f * dip;

            seb.SwipeLimitStart = (int)Math.Round(leftSwipeValue);
            seb.SwipeLimitEnd = (int)Math.Round(rightSwipeValue);

            selectionB = new SelectionBehavior();
            selectionB.AddListener(this);
            // Single selection matches the one SELECTED_ITEM position that the toolbar buttons act
            // on.
            selectionB.SetSelectionMode(SelectionBehavior.SelectionMode.Single);

            ListView.AddBehavior(selectionB);

            // Starts the first unfiltered load on a background thread; the adapter is created only
            // when it finishes, so listAdapter is null until then.
            LoadMainList();

            searchView.QueryTextChange += SearchView_QueryTextChange;

            // A long press enters selection mode and records the row; a plain tap leaves selection
            // mode.
            ListView.ItemLongClick += ListView_ItemLongClick;
            ListView.ItemClick += ListView_ItemClick;

            btnDrawerMenu = (Button)view.FindViewById(Resource.Id.btnDrawerMenu);
            btnDrawerMenu.Click += (object sender, System.EventArgs e) =>
            {
                ((MainActivity)Activity).OpenDrawer();
                SoftKeyboard.HideSoftKeyboard(searchView, Activity);
            };

            btnCancel.Click += BtnCancel_Click;
            btnDelete.Click += delegate (object a, EventArgs b)
            {
                // The row is deleted from the database by primary key, and then the same position
                // is removed from the list on screen; GetProductId has to run before RemoveAt,
                // because afterwards that position would name the next row.
                SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                conn.Delete<Product>(GetProductId());
                conn.Close();

                // Uses the same list that GetProductId chose, so the removed entry is the one that
                // was deleted.
                if (mItemsListNew != null)
                    mItemsListNew.RemoveAt(SELECTED_ITEM);
                else
                    mItemsList.RemoveAt(SELECTED_ITEM);

                SetToolbarSelectionMode(false);

                listAdapter.NotifyDataSetChanged();

                selectionB.EndSelection();

            };
            btnEdit.Click += BtnEdit_Click;

            return view;
        }

        /// <summary>
        /// Reads the id of the product at SELECTED_ITEM from mItemsListNew once a search or reload
        /// has set it, and from mItemsList otherwise; the position has to be a valid index into
        /// that list.
        /// </summary>
        private int GetProductId()
        {
            int productId = -1;
            if (mItemsListNew != null)
            {
                productId = mItemsListNew[SELECTED_ITEM].ProductId;
                string produktName = mItemsListNew[SELECTED_ITEM].ProductName;
            }
            else
            {
                productId = mItemsList[SELECTED_ITEM].ProductId;
                string produktName = mItemsList[SELECTED_ITEM].ProductName;
            }
            return productId;
        }

        private void FabAddNewItem_Click(object sender, EventArgs e)
        {
            // Clearing the search text means the reload in OnResume, which filters by that text,
            // brings back every product when the new-item screen closes.
            searchView.SetQuery(string.Empty, false);
            searchView.ClearFocus();

            Intent newItem = new Intent(Activity, typeof(EnterNewItemActivity));

            // The new-item screen reads INTENT_MODE to choose between creating and editing.
            newItem.PutExtra("INTENT_MODE", (int)DataInputModeEnum.New);

            SoftKeyboard.HideSoftKeyboard(searchView, Activity);

            StartActivity(newItem);
        }

        /// <summary>
        /// Tapping any row cancels selection mode.
        /// </summary>
        private void ListView_ItemClick(object sender, ARadListView.ItemClickEventArgs e)
        {
            SetToolbarSelectionMode(false);
            selectionB.EndSelection();
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Set before the edit screen opens, so the reload on return updates the current
            // adapter instead of replacing it.
            IsEdit = true;

            Intent newItem = new Intent(Activity, typeof(EnterNewItemActivity));

            // The id is read now, while SELECTED_ITEM still indexes the list on screen.
            newItem.PutExtra("SELECTED_ITEM_ID", GetProductId());
            newItem.PutExtra("INTENT_MODE", (int)DataInputModeEnum.Edit);

            StartActivity(newItem);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            selectionB.EndSelection();
            SetToolbarSelectionMode(false);
        }

        private void ListView_ItemLongClick(object sender, ARadListView.ItemLongClickEventArgs e)
        {
            SetToolbarSelectionMode(true);
            // e.P0 is the adapter position of the pressed row, later used as an index into the
            // list on screen.
            SELECTED_ITEM = e.P0;
        }

        private void SetToolbarSelectionMode(bool SetSelectionMode)
        {
            if(SetSelectionMode)
            {
                mToolbar.SetBackgroundResource(Resource.Color.colorFireBrick);
                btnDrawerMenu.Visibility = ViewStates.Gone;
                btnCancel.Visibility = ViewStates.Visible;
                btnDelete.Visibility = ViewStates.Visible;
                btnEdit.Visibility = ViewStates.Visible;
            }
            else
            {
                // The toolbar is restored only when selection mode is showing, so repeated calls
                // from OnPause, search, taps and swipes leave it unchanged.
                if (btnCancel.Visibility == ViewStates.Visible)
                {
                    mToolbar.SetBackgroundResource(Resource.Color.colorLightSlateBlue);
                    btnDrawerMenu.Visibility = ViewStates.Visible;
                    btnCancel.Visibility = ViewStates.Gone;
                    btnDelete.Visibility = ViewStates.Gone;
                    btnEdit.Visibility = ViewStates.Gone;
                }
            }
        }

        //DEBUG
        private void InsertTestData()
        {
            // Empties the Product table and then inserts 30000 generated rows one Insert at a time
            // on a background thread, showing a toast on the UI thread when done; for i = 5 the
            // row gets barcode "1005", code "S05", price 15.99 and quantity 5.
            Thread bulkThread = new Thread(delegate ()
            {
                //Database
                SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                conn.Query<Product>("DELETE FROM Product");
                for (int i = 0; i < 30000; ++i)
                {

                    Product item = new Product()
                    {
                        ProductBarcode = "100" + i.ToString(),
                        ProductCode = "S0" + i.ToString(),
                        ProductMeasurementUnit = "kom",
                        ProductName = "Novi Proizvod " + i.ToString(),
                        ProductPrice = Convert.ToDecimal(10.99 + i),
                        ProductQuantity = Convert.ToDecimal(i)
                    };
                    System.Console.WriteLine("Inserted item " + item.ProductName + " to database!");
                    conn.Insert(item);
                }
                conn.Close();

                Activity.RunOnUiThread(() =>
                {
                    Toast.MakeText(Activity, "Testni podaci upisani", ToastLength.Long).Show();
                });

            });

            bulkThread.Start();
        }

        #region PRODUCT LIST PROCESSING

        private void SearchView_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // Typing ends any selection, since positions change when the list is filtered.
            selectionB.EndSelection();
            SetToolbarSelectionMode(false);
            try
            {
                // The query runs on a new thread for every keystroke, and the threads are not
                // cancelled. A result is shown only while its text is still the search box's, so a
                // slower query for older text does not replace the latest one.
                Thread threadLoadList = new Thread(delegate ()
                {
                    SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                    List<Product> items = mItemsListNew;

                    // Empty text matches every row because Contains("") is true, and no Take is
                    // applied, so the whole table shows; non-empty text returns at most the first
                    // 30 matches by name; null text keeps the current list.
                    if ((e.NewText != null) && (e.NewText == string.Empty))
                    {
                        items = conn.Table<Product>()
                        .Where(x => x.ProductName.ToLower().Contains(e.NewText.ToLower()) ||
                        x.ProductBarcode.ToLower().Contains(e.NewText.ToLower()) ||
                        x.ProductCode.ToLower().Contains(e.NewText.ToLower()))
                        .OrderBy(x => x.ProductName).ToList();
                    }
                    else if ((e.NewText != null) && (e.NewText != string.Empty))
                    {
                        items = conn.Table<Product>()
                        .Where(x => x.ProductName.ToLower().Contains(e.NewText.ToLower()) ||
                        x.ProductBarcode.ToLower().Contains(e.NewText.ToLower()) ||
                        x.ProductCode.ToLower().Contains(e.NewText.ToLower()))
                        .OrderBy(x => x.ProductName).Take(30).ToList();
                    }
                    conn.Close();

                    Activity?.RunOnUiThread(() =>
                    {
                        // Before the first load has made the adapter, ShowList shows that load instead.
                        if (e.NewText != searchView.Query || listAdapter == null) return;
                        mItemsListNew = items;
                        listAdapter.mItemsList = mItemsListNew;
                    });

                    // Both posts run in order on the UI thread, so the refresh follows the list
                    // swap; it also runs when the first post returned early, and then redraws the
                    // unchanged list.
                    Activity?.RunOnUiThread(() =>
                    {
                        listAdapter?.NotifyDataSetChanged();
                    });
                    
                });

                threadLoadList.Start();
            }
            catch (Exception)
            {
            }
        }

        private void LoadMainList()
        {
            // The loading indicator stays up until ShowList hides it.
            loadingDataIntoList.Visibility = ViewStates.Visible;
            Thread threadLoadList = new Thread(LoadListFromDB);
            threadLoadList.Start();
        }

        /// <summary>
        /// Runs on the background thread started by LoadMainList, so mItemsList is assigned off the
        /// UI thread.
        /// </summary>
        private void LoadListFromDB()
        {
            //Database
            SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);

            mItemsList = conn.Table<Product>().OrderBy(x => x.ProductName).ToList();

            conn.Close();

            // Null once the fragment has left its activity; the list is then not shown.
            Activity?.RunOnUiThread(() =>
            {
                ShowList();
            });
        }

        /// <summary>
        /// Runs only while the loading indicator is attached to a window, that is, while this view
        /// is still shown; otherwise the rows stay in the fields and nothing is drawn. Without
        /// IsEdit a new adapter is built over mItemsList; with IsEdit the existing adapter gets the
        /// new list and the flag is cleared.
        /// </summary>
        private void ShowList()
        {
            if (loadingDataIntoList != null)
            {
                if (loadingDataIntoList.IsAttachedToWindow)
                {
                    if (!IsEdit)
                    {
                        listAdapter = new ItemsListAdapter(mItemsList, this, Activity);
                        ListView.SetAdapter(listAdapter);
                        listAdapter.NotifyDataSetChanged();
                    }
                    else
                    {
                        IsEdit = false;
                        listAdapter.mItemsList = mItemsList;
                        listAdapter.NotifyDataSetChanged();
                    }

                    loadingDataIntoList.Visibility = ViewStates.Gone;
                }
            }
        }

        #endregion

        public override void OnResume()
        {
            base.OnResume();
            // The adapter exists only after the first load, so this reload runs only when the user
            // returns to the screen, for example from the new-item or edit screen, and brings in
            // added or changed products filtered by the current search text.
            if (listAdapter != null)
            {
                ReloadItem(searchView.Query);

                searchView.ClearFocus();
            }
        }

        /// <summary>
        /// Both lists are set to the same result, so later deletes and id lookups by position use
        /// the list that ShowList gives the adapter.
        /// </summary>
        private void ReloadItem(string Query)
        {
            Thread threadLoadList = new Thread(delegate ()
            {
                //Database
                SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);

                // As in the search: an empty query shows every product, a search at most 30.
                mItemsListNew = conn.Table<Product>().Where(x => x.ProductName.ToLower().Contains(Query.ToLower()) ||
                x.ProductBarcode.ToLower().Contains(Query.ToLower()) || 
                x.ProductCode.ToLower().Contains(Query.ToLower())).OrderBy(x => x.ProductName).Take(Query == string.Empty ? int.MaxValue : 30).ToList();

                conn.Close();

                mItemsList = mItemsListNew;

                Activity?.RunOnUiThread(() =>
                {
                    ShowList();
                });
            });
            // The indicator is shown on the UI thread before the thread starts, and ShowList hides
            // it when the rows arrive.
            loadingDataIntoList.Visibility = ViewStates.Visible;
            threadLoadList.Start();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Leaving the screen restores the normal toolbar; the selection behavior itself is not
            // ended here.
            SetToolbarSelectionMode(false);
        }

        #region INTERFACE IMPLEMENTED METHODS

        /// <summary>
        /// The swipe and selection listeners need these methods, but only OnSwipeStarted acts.
        /// </summary>
        public void OnExecuteFinished(int p0)
        {
        }

        public void OnSwipeEnded(int p0, int p1)
        {
        }

        public void OnSwipeProgressChanged(int p0, int p1, View p2)
        {
        }

        public void OnSwipeStarted(int p0)
        {
            // Starting a swipe cancels selection mode and unselects the row at SELECTED_ITEM.
            SetToolbarSelectionMode(false);
            selectionB.ChangeIsSelected(SELECTED_ITEM, false);
        }

        public void OnItemIsSelectedChanged(int p0, bool p1)
        {
        }

        public void OnSelectionEnded()
        {
        }

        public void OnSelectionStarted()
        {
        }

        #endregion

    }
}
