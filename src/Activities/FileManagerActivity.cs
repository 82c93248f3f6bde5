/*
 * Lets the user browse external storage from its top folder and return either a chosen file's path
 * or the current folder's path to the calling activity, under the FILE_PATH extra. OnCreate first
 * handles storage permission; the screen is built in Create once permission is granted, or at once
 * on versions before Android 6.0. ListDir fills FileManagerList and a new adapter for one folder
 * and records that folder in curFolder. Item taps, the save button and the back key all use
 * curFolder. The INTENT_MODE extra chooses between picking a file of the requested type (1) and
 * picking a folder (2).
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Java.IO;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Webkit;
using DroidApp.Helpers;
using DroidApp.DataModel;
using Google.Android.Material.FloatingActionButton;


namespace DroidApp.Activities
{
    [Activity(Label = "",
    Theme = "@style/AppTheme",
    ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FileManagerActivity : AppCompatActivity
    {
        static readonly string[] PermissionsStorage = new string[] {
            Android.Manifest.Permission.ReadExternalStorage,
            Android.Manifest.Permission.WriteExternalStorage };
        TextView txtMenuTitle;
        TextView txtPathText;
        Button btnBack;
        ListView fileListView;
        List<FileManagerListData> FileManagerList;
        Java.IO.File root;
        Java.IO.File curFolder;
        HorizontalScrollView pathScrollView;
        AndroidX.CoordinatorLayout.Widget.CoordinatorLayout FileManagerView;
        FloatingActionButton btnSaveFolder;
        int intentMode;
        string fileType;

        const int RequestPermissionStorageId = 0;
        private void GetStoragePermission()
        {
            // Below Android 6.0, storage permission comes with installation, so the screen is
            // built right away. From 6.0 on, Create runs only from OnRequestPermissionsResult.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission("android.permission-group.STORAGE") != Android.Content.PM.Permission.Granted)
                {
                    //When permission not granted, get permission (popup will show)
                    RequestPermissions(PermissionsStorage, RequestPermissionStorageId);
                }
            }
            else
            {
                Create();
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == RequestPermissionStorageId)
            {
                // Only the first result, for ReadExternalStorage, is checked. An empty array, as
                // when the request is interrupted, counts as a denial and closes the screen.
                if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    Create();
                }
                else
                {
                    //When permission not granted, display toast
                    var noPermission_Label = GetString(Resource.String.NoStoragePermission);
                    Toast.MakeText(this, noPermission_Label, ToastLength.Long).Show();

                    this.Finish();

                    return;

                }
            }
        }

        
        /// <summary>
        /// OnCreate sets no layout itself; until Create runs, the views, curFolder and the list are
        /// unset.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            GetStoragePermission();
        }

        private void Create()
        {
            SetContentView(Resource.Layout.activity_filemanager);

            Bundle extras = Intent.Extras;
            if (extras != null)
            {
                // INTENT_MODE arrives as a string and is parsed with int.Parse, which throws on a
                // missing or non-numeric value. With no extras at all, intentMode stays 0, so item
                // taps match neither mode.
                string modExtra = extras.GetString("INTENT_MODE");
                fileType = extras.GetString("INRENT_FILE_TYPE");

                intentMode = int.Parse(modExtra);

            }

            txtMenuTitle = FindViewById<TextView>(Resource.Id.txtMenuTitle);
            txtPathText = FindViewById<TextView>(Resource.Id.txtPathText);
            FileManagerView = FindViewById<AndroidX.CoordinatorLayout.Widget.CoordinatorLayout>(Resource.Id.FileManagerView);


            pathScrollView = FindViewById<HorizontalScrollView>(Resource.Id.pathScrollView);
            pathScrollView.HorizontalScrollBarEnabled = false;
            // Subscribed once here; each listing's layout change scrolls the path to its end.
            pathScrollView.LayoutChange += (s, e) => {
                pathScrollView.FullScroll(Android.Views.FocusSearchDirection.Right);
            };


            btnSaveFolder = FindViewById<FloatingActionButton>(Resource.Id.btnSaveFolder);
            btnSaveFolder.Click += BtnDirectorySave_Click;

            // Mode 2 shows the folder-save title and the save button. Every other mode gets the
            // file title and hides the button.
            if (intentMode == 2)
            {
                String labelSaveFolder = GetString(Resource.String.SaveToFolder_FM);
                txtMenuTitle.Text = labelSaveFolder;
            }
            else
            {
                String labelSaveFile = GetString(Resource.String.SaveToFile_FM);
                txtMenuTitle.Text = labelSaveFile;
                btnSaveFolder.Visibility = ViewStates.Gone;
            }


            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnBack.Click += (s, e) => {
                Finish();
            };



            fileListView = FindViewById<ListView>(Resource.Id.fileListView);
            fileListView.ItemClick += FileListView_ItemClick;

            // root is both the starting folder and the lowest folder the back key can climb to in
            // OnBackPressed.
            root = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath);
            curFolder = root;


            FileManagerList = new List<FileManagerListData>();
            ListDir(curFolder);
        }
        
        /// <summary>
        /// Returns the folder currently listed, taken from the path text that ListDir sets. The
        /// result goes to the activity that started this one for a result.
        /// </summary>
        private void BtnDirectorySave_Click(object sender, EventArgs e)
        {
            //Do when save btn clicked
            string path = new Java.IO.File(txtPathText.Text).ToString();

            Intent intent = new Intent(this, typeof(MainActivity));
            intent.PutExtra("FILE_PATH", path);

            // Set request code to identify later on in calling 
            // activity
            SetResult(Result.Ok, intent);
            Finish();
        }

        private void FileListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Java.IO.File choosen = null;
            try
            {

                // e.Position indexes FileManagerList, which lines up with the list rows because
                // ListDir builds the adapter from that same list.
                choosen = new Java.IO.File(FileManagerList[e.Position].FilePath);

                if (intentMode == 1)
                {
                    if (choosen.IsDirectory)
                    {
                        ListDir(choosen);
                    }
                    else if (choosen.IsFile)
                    {
                        //Do when select file with database

                        string path = new Java.IO.File(choosen.ToString()).ToString();

                        //Odvajanje filtera za xlsx, xls, csv

                        // The type is the text after the last dot; a name without one has none.
                        string pSegment = System.IO.Path.GetExtension(path).TrimStart('.').ToLower();



                        // Excel extensions are replaced by the requested type, so .xlsx and .xls
                        // files are accepted whatever fileType holds. A .csv file sets fileType to
                        // csv and is accepted too. Any other extension must equal fileType: with
                        // fileType "xml", settings.XML gives "xml" and is returned, while data.txt
                        // gives "txt" and shows the WrongFile snackbar.
                        if ((pSegment == "xlsx") || (pSegment == "xls"))
                        {
                            pSegment = fileType;
                        }
                        else if( pSegment == "csv")
                        {
                            fileType = pSegment;
                        }



                        if (fileType == pSegment)// filtriranje filea po tipu odabira
                        {
                            Intent intent = new Intent(this, typeof(MainActivity));
                            intent.PutExtra("FILE_PATH", path);

                            // Set request code to identify later on in calling 
                            // activity
                            SetResult(Result.Ok, intent);
                            Finish();
                        }
                        else
                        {
                            var wrongFileAlert = GetString(Resource.String.WrongFile);
                            InterfaceHelpers.ShowCustomSnackbar(wrongFileAlert, null, FileManagerView, Android.Graphics.Color.Red, Android.Graphics.Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);

                        }

                    }
                }
                else if (intentMode == 2)
                {
                    // In folder mode, files are never returned; tapping one only shows the Folder
                    // snackbar. Folders are chosen with the save button.
                    if (choosen.IsDirectory)
                    {
                        ListDir(choosen);
                    }
                    else
                    {
                        var folderAlert = GetString(Resource.String.Folder);
                        InterfaceHelpers.ShowCustomSnackbar(folderAlert, null, FileManagerView, Android.Graphics.Color.Red, Android.Graphics.Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any error from a tap shows its message in a toast and leaves the screen open.
                string message = ex.Message;
                Toast.MakeText(this, message, ToastLength.Long).Show();
            }
        }

        private void BtnDirectoryUp_Click(object sender, EventArgs e)
        {
            ListDir(curFolder.ParentFile);
        }

        /// <summary>
        /// curFolder and the path text change before the folder is read, so if reading fails they
        /// already name the new folder while the toast shows the error. Entries are added in the
        /// order the file system returns them, with folders and files mixed, and anything that is
        /// neither is left out.
        /// </summary>
        private void ListDir(Java.IO.File f)
        {

            try
            {
                
                curFolder = f;
                txtPathText.Text = f.Path;

                var fileListing = new List<System.IO.FileSystemInfo>();

                // The listing is read from the path text that was just set, which is f.Path.
                var directory = new System.IO.DirectoryInfo(txtPathText.Text);

                FileManagerList.Clear();

                foreach (var item in directory.GetFileSystemInfos().Where(item => item.Exists))
                {
                    System.Console.WriteLine(item.FullName);

                    Android.Net.Uri uri = Android.Net.Uri.Parse(item.FullName);

                    Java.IO.File choosenItem = new Java.IO.File(item.FullName);

                    if (choosenItem.IsDirectory)
                    {
                        FileManagerList.Add(new FileManagerListData { FileName = item.Name, FilePath = item.FullName });
                    }

                    else if (choosenItem.IsFile)
                    {
                        FileManagerList.Add(new FileManagerListData { FileName = item.Name, FilePath = item.FullName });

                    }

                }


                // A new adapter is made for every listing.
                FileManagerAdapter adapter = new FileManagerAdapter(this, FileManagerList);
                fileListView.Adapter = adapter;
            }
            catch(System.Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        public override void OnBackPressed()
        {
            // Back climbs one folder at a time until root is reached, then leaves the screen the
            // usual way, which sets no result.
            if (!curFolder.Equals(root))
            {
                ListDir(curFolder.ParentFile);
            }
            else
            {
                base.OnBackPressed();
            }
        }

    }
}
