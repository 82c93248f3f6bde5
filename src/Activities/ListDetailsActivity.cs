/*
 * Shows the rows of one list, identified by IDInventure and titled by imeInventure from the
 * starting intent, loaded from SQLite into a Telerik RadListView. A long press swaps the main
 * content inside ViewHolder for a control bar whose Delete, Edit and Cancel buttons act on the
 * pressed row. RemoveHeader swaps the content back, and nearly every action ends with RemoveHeader
 * and then EndSelection so the bar and the row highlight clear together. The toolbar popup either
 * opens a sync activity or deletes the whole list after confirmation. OnResume reloads the rows so
 * changes made in AddProductToList appear on return.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using DroidApp.DataModel;
using DroidApp.Helpers;
using Google.Android.Material.FloatingActionButton;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace DroidApp.Activities
{
    [Android.App.Activity(Label = "", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ListDetailsActivity : AppCompatActivity
    {
        private FloatingActionButton? btnAddNewItem;
        private AndroidX.AppCompat.Widget.Toolbar? mToolbar;
        private string? imeInventure;
        private int IDInventure;
        private RadListView listDetailsView;
        private Android.Widget.Button? ListDetailsBtnDelete, ListDetailsBtnEdit;
        private Android.Widget.TextView? title;
        private Android.Widget.Button inventuraToolbarBtn2;
        public Android.Widget.Button ListDetailsBtnCancel;
        public Android.Widget.EditText? txtNewQuantity;
        public ViewGroup ViewHolder;
        public ViewGroup ConteinerHolder;
        public View mainView, kontroleView;
        private List<ListDetails> mListDetails;
        private ListDetailsAdapter listDetailsAdapter;
        private SelectionBehavior selectionBehavior;
        private AlertDialog? dialog;


        private CoordinatorLayout? snackbarCoordinatorLayout;
        /// <summary>
        /// pos is the adapter index of the last long-pressed row, read later by the delete, edit
        /// and removeHeaderControls paths. headerOnPosition is the row that opened the control bar.
        /// </summary>
        private int pos, headerOnPosition;
        /// <summary>
        /// True while kontroleView, rather than mainView, is the child of ViewHolder.
        /// </summary>
        private bool isHeaderKontroleOn;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActivityListDetails);
            // Keeps the display awake while this activity is visible, but only when the
            // KeepScreenOn setting reads true.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn") == true) Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            snackbarCoordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.snackbarCoordinatorLayout);
            var inflater = LayoutInflater.From(this);
            
            // ViewHolder holds one child at a time: mainView here, or kontroleView while the
            // control bar is open.
            ViewHolder = FindViewById<ViewGroup>(Resource.Id.ViewHolder);
            mainView = inflater.Inflate(Resource.Layout.ActivityListDetails_content, null);
            ViewHolder.AddView(mainView);

            imeInventure = Intent.GetStringExtra("ImeInventure");
            IDInventure = Intent.GetIntExtra("IDInventure", 0);

            mToolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(mToolbar);
            SupportActionBar.SetTitle(0);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

           

            // The list name appears in the toolbar's own TextView rather than in the action bar
            // title.
            title = mToolbar.FindViewById<Android.Widget.TextView>(Resource.Id.title);
            title.Text = imeInventure;

            // Loaded synchronously here because the behaviors below need listDetailsView and
            // listDetailsAdapter to exist already.
            SetDetailsList();

            selectionBehavior = new SelectionBehavior();
            var listener = new SelectionListenerDetailsList(null, selectionBehavior, this);
            selectionBehavior.AddListener(listener);
            selectionBehavior.SetSelectionMode(SelectionBehavior.SelectionMode.Single);
            listDetailsView.AddBehavior(selectionBehavior);





            SwipeExecuteBehavior swipeExecuteBehavior = new SwipeExecuteBehavior();

            SwipeExecuteListenerDetailsList swipeExecuteListener = new SwipeExecuteListenerDetailsList(listDetailsAdapter, this);
            swipeExecuteBehavior.AddListener(swipeExecuteListener);
            // With AutoDissolve off, a swiped row stays open after the swipe.
            swipeExecuteBehavior.AutoDissolve = false;


            listDetailsView.AddBehavior(swipeExecuteBehavior);

            var density = this.ApplicationContext.Resources.DisplayMetrics.Density;

            // The swipe limits are 50 dp converted to pixels. For example, at density 2.625 the
            // range is -131.25 to 131.25 px, which rounds to -131 and 131.
            float swipeStart = -50 * density;
            float swipeEnd = 50 * density;

            swipeExecuteBehavior.SwipeLimitStart = (int)Math.Round(swipeStart);
            swipeExecuteBehavior.SwipeLimitEnd = (int)Math.Round(swipeEnd);

            listDetailsView.ItemClick += (s, e) =>
            {
                RemoveHeader();
                selectionBehavior.EndSelection();

            };

            // e.P0 is the adapter position of the pressed row.
            listDetailsView.ItemLongClick += (s, e) =>
            {
                // A second long press on the row that opened the bar acts as a toggle and closes
                // the bar. A long press on a different row moves the bar to that row.
                if (isHeaderKontroleOn == true && headerOnPosition == e.P0)
                {
                    RemoveHeader();
                    return;
                }

                pos = e.P0;

                // These values are captured for the Delete handler, so it deletes the database row
                // that was pressed even after pos changes.
                int itemID = listDetailsAdapter.mListDetails[pos].ListDetailsId;
                string name = listDetailsAdapter.mListDetails[pos].ListDetailsProductName;
                decimal quantity = listDetailsAdapter.mListDetails[pos].ListDetailsProductQuantity;




                ViewHolder = FindViewById<ViewGroup>(Resource.Id.ViewHolder);
                kontroleView = inflater.Inflate(Resource.Layout.list_details_listing_controles, null);
                // Removing mainView first keeps ViewHolder to a single child.
                ViewHolder.RemoveAllViews();
                ViewHolder.AddView(kontroleView);
                isHeaderKontroleOn = true;
                headerOnPosition = e.P0;

                SupportActionBar.Hide();

                // The buttons can only be found once kontroleView is attached, so they are looked
                // up after it is inflated.
                ListDetailsBtnDelete = FindViewById<Android.Widget.Button>(Resource.Id.ListDetailsBtnDelete);
                ListDetailsBtnDelete.Click += (s1, e1) =>
                {
                    // The row leaves the on-screen list before the database delete. A failure in
                    // SQLite would leave the screen and the database out of step until the next
                    // reload.
                    listDetailsAdapter.mListDetails.RemoveAt(pos);
                    listDetailsAdapter.NotifyDataSetChanged();

                    SQLiteConnection conn = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
                    conn.Delete<ListDetails>(itemID);

                    //ažurira broj listinga u ListMenu
                    var ProductsQuery = conn.Table<ListDetails>().Where(v => v.ListId.Equals(IDInventure));
                    int brojListinga;
                    brojListinga = ProductsQuery.Count();
                    string CommandString = "UPDATE List Set ListProductsCount  = ? WHERE ListId = ?";


                    conn.Query<List>(CommandString, brojListinga, IDInventure);
                    conn.Close();
                    RemoveHeader();
                    selectionBehavior.EndSelection();
                };

                ListDetailsBtnEdit = FindViewById<Android.Widget.Button>(Resource.Id.ListDetailsBtnEdit);
                ListDetailsBtnEdit.Click += (s1, e1) =>
                {
                    RemoveHeader();
                    selectionBehavior.EndSelection();
                    // Looks up the id through pos in mListDetails, not through the captured
                    // itemID.
                    EditListing(mListDetails[pos].ListDetailsId);

                };

                ListDetailsBtnCancel = FindViewById<Android.Widget.Button>(Resource.Id.ListDetailsBtnCancel);
                ListDetailsBtnCancel.Click += (s1, e1) =>
                {
                    RemoveHeader();
                    selectionBehavior.EndSelection();

                };

            };

            btnAddNewItem = FindViewById<FloatingActionButton>(Resource.Id.fab);
            btnAddNewItem.Click += (s, e) =>
            {
                var intent = new Intent(this, typeof(AddProductToList));
                intent.PutExtra("IDInventure", IDInventure);
                intent.PutExtra("IntentMode", 0); //mode => add/edit
                StartActivity(intent);


                RemoveHeader();
                selectionBehavior.EndSelection();
            };

            inventuraToolbarBtn2 = FindViewById<Android.Widget.Button>(Resource.Id.inventuraToolbarBtn2);
            inventuraToolbarBtn2.Click += (s, e) =>
            {
                // Reflection reaches PopupMenu's internal popup helper and calls
                // setForceShowIcon(true), so the item icons appear next to their text.
                var popup = new PopupMenu(this, inventuraToolbarBtn2);
                var popupField = popup.Class.GetDeclaredField("mPopup");
                popupField.Accessible = true;
                var popupObject = popupField.Get(popup);
                popupObject.Class.GetDeclaredMethod("setForceShowIcon", Java.Lang.Boolean.Type).Invoke(popupObject, true);
                popup.MenuInflater.Inflate(Resource.Menu.first_menu, popup.Menu);
                popup.MenuItemClick += PopupMenu_MenuItemClick;
                popup.Show();
            };
        }

        private void PopupMenu_MenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            if (e.Item.ItemId == Resource.Id.ListDetailsUploadIcon)
            {
                var intent = new Intent(this, typeof(LocalToRemoteDataSyncActivity));
                // The receiving activity must read the key "IdInventure", which is cased
                // differently from the "IDInventure" key this activity reads.
                intent.PutExtra("IdInventure", IDInventure);
                intent.PutExtra("ImeInventure", imeInventure);
                StartActivity(intent);
                // The activity finishes, so the user does not come back to it after the sync
                // screen.
                Finish();
            }
            if (e.Item.ItemId == Resource.Id.ListDetailsDeleteIcon)
            {
                ShowAlertDialog();
            }
        }

        /// <summary>
        /// Asks for confirmation before deleting the whole list. The dialog cannot be cancelled by
        /// touching outside it. The negative button only closes it, and only the positive button
        /// calls DeleteList. The dialog is stored in a field so OnBackPressed can dismiss it.
        /// </summary>
        private void ShowAlertDialog()
        {
            View alertView = LayoutInflater.Inflate(Resource.Layout.delete_dialog, null);
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetView(alertView);
            string title = GetString(Resource.String.alert_dialog_title);
            string positiveText = GetString(Resource.String.alert_dialog_delete_button);
            string negativeText = GetString(Resource.String.alert_dialog_cancel_delete);
            alert.SetTitle(title);
            alert.SetCancelable(false);
            alert.SetPositiveButton(positiveText, (senderAlert, args) =>
            {
                DeleteList();

            });
            alert.SetNegativeButton(negativeText, (senderAlert, args) =>
            {

            });
            dialog = alert.Create();
            dialog.Show();
        }

        private void DeleteList()
        {

            SQLiteConnection conn = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());

            // Deletes the child ListDetails rows first, then the parent List row by its primary
            // key, so no rows are left pointing to a removed list.
            string ProductsQueryString = "DELETE FROM ListDetails WHERE ListId = ? ";
            conn.Query<ListDetails>(ProductsQueryString, IDInventure);

            conn.Delete<List>(IDInventure);

            conn.Close();
            // The list no longer exists, so the activity closes.
            Finish();
        }

        private void RemoveHeader()
        {
            ViewHolder.RemoveAllViews();
            ViewHolder.AddView(mainView);
            isHeaderKontroleOn = false;
            SupportActionBar.Show();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every menu item reports itself as handled, but only Home (the up arrow) does
            // anything, and it closes the activity.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return true;
        }
        /// <summary>
        /// Public entry that closes the control bar and unselects only the row at pos, without
        /// ending selection mode.
        /// </summary>
        public void removeHeaderControls()
        {
            RemoveHeader();
            selectionBehavior.ChangeIsSelected(pos, false);

        }



        /// <summary>
        /// Performs the same load as SetDetailsList, but as async void called from OnResume.
        /// Task.Delay(0) completes at once, so the rest of the method runs synchronously on the
        /// calling thread.
        /// </summary>
        private async void SetDetailsListAsync()
        {
            await Task.Delay(0);

            listDetailsView = FindViewById<RadListView>(Resource.Id.listDetailsView);
            SQLiteConnection conn = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
            mListDetails = conn.Table<ListDetails>().Where(v => v.ListId.Equals(IDInventure)).ToList();
            // Reverses the order the query returned the rows in, before display.
            mListDetails.Reverse();
            conn.Close();

            // A new adapter replaces the old one on every reload.
            listDetailsAdapter = new ListDetailsAdapter(mListDetails, this, this);
            listDetailsView.SetAdapter(listDetailsAdapter);
            listDetailsAdapter.NotifyDataSetChanged();
        }
        private void SetDetailsList()
        {
            listDetailsView = FindViewById<RadListView>(Resource.Id.listDetailsView);
            SQLiteConnection conn = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData());
            mListDetails = conn.Table<ListDetails>().Where(v => v.ListId.Equals(IDInventure)).ToList();
            mListDetails.Reverse();
            conn.Close();

            listDetailsAdapter = new ListDetailsAdapter(mListDetails, this, this);
            listDetailsView.SetAdapter(listDetailsAdapter);
            listDetailsAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Runs after OnCreate and again each time the activity returns to the foreground, for
        /// example after AddProductToList closes, so edits made there are shown.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            //-> Resume activity here, refresh date
            SetDetailsListAsync();
        }


        /// <summary>
        /// Opens AddProductToList in edit mode with the row id as ListingID, then closes the
        /// control bar and the selection.
        /// </summary>
        public void EditListing(int ListingId)
        {
            var intent = new Intent(this, typeof(AddProductToList));
            intent.PutExtra("ListingID", ListingId);
            intent.PutExtra("IDInventure", IDInventure);
            intent.PutExtra("IntentMode", 1); //mode => add/edit
            StartActivity(intent);



            RemoveHeader();
            selectionBehavior.EndSelection();
        }

        /// <summary>
        /// A Back press closes the delete dialog if it is showing. Otherwise Back takes its default
        /// action, including when no dialog has ever been created.
        /// </summary>
        public override void OnBackPressed()
        {
            if (dialog != null)
            {

                if (dialog.IsShowing) dialog.Dismiss();
                else base.OnBackPressed();
            }

            else base.OnBackPressed();
        }

    }
}
