/*
 * Exports the app's stored connection and column-mapping settings to an XML file and imports them
 * back from a file the user picks. Export starts from the make button or from the Done key in the
 * title field. BtnMakeXML_Click checks the title, resolves the app's external Documents folder and
 * hands it to SaveXml. SaveXml reads each value through XmlHelpers.GetXmlData and writes them
 * under a Settings root in three sections. Import starts from the import button: the picked file
 * goes to ReadXML, which parses the same three sections and stores each value back through
 * XmlHelpers.InsertXmlData. Both paths report success with a snackbar on ScreenLayout, and errors
 * with a snackbar or an alert.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using DroidApp.Helpers;
using Android.Content;
using DroidApp.DataModel;
using AndroidX.AppCompat.App;
using System.Xml;
using System.IO;
using Android.Provider;
using Xamarin.Essentials;
using Android.Views.InputMethods;
using Android.Graphics;
using Google.Android.Material.Snackbar;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Org.XmlPull.V1;
using AndroidX.CoordinatorLayout.Widget;
using Google.Android.Material.FloatingActionButton;

namespace DroidApp.Activities
{
    /// <summary>
    /// The screen is portrait only. StateHidden keeps the soft keyboard closed when the screen
    /// opens, even though the title field takes focus in OnCreate.
    /// </summary>
    [Activity(Label = "",
        Theme = "@style/AppTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        WindowSoftInputMode = Android.Views.SoftInput.StateHidden)]
    public class ExportXMLActivity : AppCompatActivity
    {
        Button btnBack; 
        /// <summary>
        /// Holds the export file name without its extension; SaveXml turns it into the final file
        /// name.
        /// </summary>
        EditText txtXMLTitle; 
        Button btnMakeXML;
        Button btnImportSettings;
        AndroidX.AppCompat.App.AlertDialog dialog;

        /// <summary>
        /// Root view that every snackbar on this screen is anchored to.
        /// </summary>
        ScrollView ScreenLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_exportimportxml);

            // KeepScreenOn is a stored setting read through XmlHelpers. When it is true, the
            // window flag keeps the display on, but only while this activity is shown.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn"))
            {
                Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            }

            ScreenLayout = FindViewById<ScrollView>(Resource.Id.ExportXmlLayout);

            btnImportSettings = FindViewById<Button>(Resource.Id.btnImportSettings);
            btnImportSettings.Click += BtnImportSettings_Click;

            btnMakeXML = FindViewById<Button>(Resource.Id.btnMakeXML);
            btnMakeXML.Click += BtnMakeXML_Click;

            txtXMLTitle = FindViewById<EditText>(Resource.Id.txtXMLTitle);
            // Focus goes to the title field first, so the Done key can start the export. The
            // keyboard itself is hidden at the end of OnCreate.
            txtXMLTitle.RequestFocus(); 

            // Pressing Done hides the keyboard and then runs the make button's handler, so both
            // paths pass through the same space check in BtnMakeXML_Click.
            txtXMLTitle.EditorAction += (s, e) => { 
            if (e.ActionId == ImeAction.Done)
            {
                    SoftKeyboard.HideSoftKeyboard(txtXMLTitle, this);
                    btnMakeXML.PerformClick();
            }
                    
            };

            // Any tap on the field clears it, so an earlier title is discarded before typing. A
            // field left empty falls back to the default file name in SaveXml.
            txtXMLTitle.Click += (a, b) =>
            {
                txtXMLTitle.Text = "";
            };


            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            // Back closes the activity without setting a result.
            btnBack.Click += (s, e) => {
                Finish();
            };


            // The keyboard is hidden after focus is requested, so the field keeps focus but the
            // keyboard stays down until the user taps the field.
            SoftKeyboard.HideSoftKeyboard(txtXMLTitle, this);
            
        }

        /// <summary>
        /// async void lets the click handler await the picker. PickAsync yields null when the user
        /// cancels, and then nothing is imported.
        /// </summary>
        private async void BtnImportSettings_Click(object sender, EventArgs e)
        {
            var fileImportXml = await FilePicker.PickAsync();

            if (fileImportXml != null)
            {
                ReadXML(fileImportXml);
            }

        }

        private void BtnMakeXML_Click(object sender, EventArgs e)
        {

            
            // Any space in the title, whether leading, inner or trailing, rejects the export with
            // a snackbar and writes nothing. For example, "my list" is refused, while "my_list"
            // becomes my_list.xml.
            if (txtXMLTitle.Text.Contains(" "))
            {
                InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.setSpace_ExportXml), null, ScreenLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
            }
            else
            {
                
                // GetExternalFilesDir with DirectoryDocuments gives a Documents folder inside the
                // app's own external files area. The existence check below creates that folder if
                // it is not there yet.
                String newDirectoryPath = ApplicationContext.GetExternalFilesDir(Android.OS.Environment.DirectoryDocuments).AbsolutePath;//path prikazuje >> /storage/emulated/0/Documents

                if (!Directory.Exists(newDirectoryPath))
                {
                    Directory.CreateDirectory(newDirectoryPath);
                }

                // Only the directory is passed; SaveXml adds the file name built from the title.
                SaveXml(newDirectoryPath);
                                               
            }
        }


        private string GetFilePath(string fileName)
        {
            int sdk = (int)Android.OS.Build.VERSION.SdkInt;

            // -----------------Verziji android 4.4 i novije----------------------------
            if (sdk >= ((int)Android.OS.BuildVersionCodes.Kitkat))
            {
                /*
              ExternalStorageDirectory - path: /0
              AbsolutePath - path: /storage/emulated/0/Documents
              Path - path: /storage/sdcard0/Documents
                */

                return System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath, fileName); //AbsolutePath: /storage/emulated/0/Documents

                //*************************************************************************
            }


            // -----------------Versija android ispod 4.4----------------------------
            if (sdk < ((int)Android.OS.BuildVersionCodes.Kitkat))
            {
                Java.IO.File newDirectory = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory + "/Documents");
                bool isCreated = true;
                if (!newDirectory.Exists())
                {
                    isCreated = newDirectory.Mkdir();
                    System.Console.WriteLine("FOLDER NE POSTOJI __ GENERIRAJ FOLDER __");
                }
                if (isCreated)
                {
                    var filepath = System.IO.Path.Combine(newDirectory.AbsolutePath, fileName);
                    System.Console.WriteLine("Folder Documents postoji verzija androida je < 4.4");
                    return filepath;
                }
                else
                {
                    return string.Empty;
                }
            }
            //*************************************************************************


            return string.Empty;
        }


        /// <summary>
        /// Shows a modal alert with a title, a message and one OK button. The button's handler does
        /// nothing, and the dialog closes on the click the way a positive button does.
        /// </summary>
        private void ShowAlert(string title, string message)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            String btnText = GetString(Resource.String.ok_Label);

            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetIcon(Resource.Drawable.prinorix_alert);
            builder.SetPositiveButton(btnText, delegate (object senderAlert, DialogClickEventArgs args)
            {

                return;
            });
            builder.Show();
        }

        /// <summary>
        /// Builds a dialog from the alert_file_manager layout with two tappable rows that open
        /// store listings. SetCancelable(false) means back or an outside tap does not dismiss it;
        /// only OK does. The built dialog is kept in the dialog field.
        /// </summary>
        private void ShowAlertDialog() 
        {
            View AlertFolderView = LayoutInflater.Inflate(Resource.Layout.alert_file_manager, null);
            AndroidX.AppCompat.App.AlertDialog.Builder builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            builder.SetView(AlertFolderView);

            LinearLayout fileManager1 = (LinearLayout)AlertFolderView.FindViewById(Resource.Id.btnFileManager1);
            fileManager1.Click += FileManager1_Click;


            LinearLayout fileManager2 = (LinearLayout)AlertFolderView.FindViewById(Resource.Id.btnFileManager2);
            fileManager2.Click += FileManager2_Click;


            String attentionLabel = GetString(Resource.String.NoFileManager);
            string okbtnLabel = GetString(Resource.String.ok_Label);

            builder.SetTitle(attentionLabel);
            builder.SetCancelable(false);
            builder.SetPositiveButton(okbtnLabel, delegate (object senderAlert, DialogClickEventArgs args) { return; });

            dialog = builder.Create();
            dialog.Show();
        }

        /// <summary>
        /// Opens a store listing through the market: scheme. If no app handles that scheme,
        /// StartActivity throws, and the catch opens the same listing as an https web page.
        /// </summary>
        private void FileManager2_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse("market://details?id=com.lonelycatgames.Xplore"));
                StartActivity(intent);
            }
            catch (System.Exception e1)
            {
                string message = e1.Message;
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.lonelycatgames.Xplore")));
            }

        }

        /// <summary>
        /// Works the same way as FileManager2_Click, for a different store listing.
        /// </summary>
        private void FileManager1_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse("market://details?id=com.asus.filemanager"));
                StartActivity(intent);
            }
            catch (System.Exception e1)
            {
                string message = e1.Message;
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.asus.filemanager")));
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Code 501 returns a folder path that is read but not used; code 502 passes the
            // returned path to SaveXml as the directory.
            if (resultCode == Result.Ok && requestCode == 501)
            {
                string folderPath = data.GetStringExtra("FILE_PATH");
                return;
            }

            if (resultCode == Result.Ok && requestCode == 502)
            {
                string filePath = data.GetStringExtra("FILE_PATH");
                Android.Net.Uri fileUri = Android.Net.Uri.Parse(filePath);
                string fileName = fileUri.LastPathSegment;

                SaveXml(filePath);
            }

        }

        /// <summary>
        /// Writes the current settings to a file named from the title field inside directoryPath,
        /// then shows that folder in a snackbar. Errors from building the path, opening the file or
        /// writing to it end in an alert rather than a throw.
        /// </summary>
        private void SaveXml(string directoryPath) 
        {

            string fileFinalName = null;
            string fileExtension = ".xml";


            // All eighteen values are read up front and written later in the section order below.
            // The store key names differ from the XML tag names, and ReadXML maps each tag back to
            // the same key.
            string serverIp = XmlHelpers.GetXmlData("ServerIp");
            string databaseName = XmlHelpers.GetXmlData("DatabaseName");
            string user = XmlHelpers.GetXmlData("DatabaseUser");
            string pass = XmlHelpers.GetXmlData("DatabasePass");


            string SQLQuery = XmlHelpers.GetXmlData("SQLQuery");
            string ColumnProductName = XmlHelpers.GetXmlData("LocalColumnProductName");
            string lcolumnbarcode = XmlHelpers.GetXmlData("LocalColumnProductBarcode");
            string ColumnProductCode = XmlHelpers.GetXmlData("LocalColumnProductCode");
            string ColumnMeasurementUnit = XmlHelpers.GetXmlData("LocalColumnProductMUnit");
            string ColumnProductQuantity = XmlHelpers.GetXmlData("LocalColumnProductQuantity");
            string ColumnProductPrice = XmlHelpers.GetXmlData("LocalColumnProductPrice");


            string LtoRTableName = XmlHelpers.GetXmlData("RemoteTableName");
            string LtoRColumnBarcode = XmlHelpers.GetXmlData("RemotColumnProductBarcode");
            string LtoRColumnProductCode = XmlHelpers.GetXmlData("RemoteColumnProductCode");
            string LtoRColumnQuantity = XmlHelpers.GetXmlData("RemoteColumnProductQuantity");
            string LtoRColumnDateTime = XmlHelpers.GetXmlData("RemoteColumnDateTime");
            string LtoRColumnListName = XmlHelpers.GetXmlData("RemoteColumnListName");
            string LtoRColumnDeviceID = XmlHelpers.GetXmlData("RemoteColumnDeviceID");


            try
            {

                // An empty title, or a title that is exactly one space, uses the localized default
                // name from fileNameExportXml. Anything else is used as typed, so "stock" gives
                // stock.xml and "a.xml" gives a.xml.xml.
                if (txtXMLTitle.Text == "" || txtXMLTitle.Text == " ")
                {
                    fileFinalName = GetString(Resource.String.fileNameExportXml) + fileExtension;
                }
                else
                {
                    fileFinalName = txtXMLTitle.Text + fileExtension;
                }

                //--------------------------------------------------------------

                var wholePath = System.IO.Path.Combine(directoryPath, fileFinalName);


                var javaFile = new Java.IO.File(wholePath);

                // A failure here only shows an alert, and the code goes on. The FileStream below
                // opens with FileMode.Create, which creates the file or truncates an existing one,
                // so the write is still attempted.
                try
                {
                    javaFile.CreateNewFile();
                }
                catch (System.Exception e)
                {
                    var titleError_Label = GetString(Resource.String.GeneralErrorAlert);
                    ShowAlert(titleError_Label, e.Message);
                }

                // The stream is closed in finally, after a write error as well.
                var file = new FileStream(wholePath, FileMode.Create);
                // The platform's pull-parser serializer writes through the FileStream. A null
                // encoding in StartDocument leaves the encoding out of the XML declaration, and
                // true adds standalone="yes".
                var serializer = Android.Util.Xml.NewSerializer();
                try
                {
                    serializer.SetOutput(file, "UTF-8");
                    serializer.StartDocument(null, Java.Lang.Boolean.ValueOf(true));
                    serializer.SetFeature("http://xmlpull.org/v1/doc/features.html#indent-output", true);

                    // Layout: Settings holds SettingSQLProperties with 4 children,
                    // SettingRemoteToLocal with 7 and SettingLocalToRemote with 7. ReadXML expects
                    // these exact tag names.
                    serializer.StartTag(null, "Settings");

                    serializer.StartTag(null, "SettingSQLProperties");

                    {
                        serializer.StartTag(null, "ServerIp");
                        serializer.Text(serverIp);
                        serializer.EndTag(null, "ServerIp");

                        serializer.StartTag(null, "DatabaseName");
                        serializer.Text(databaseName);
                        serializer.EndTag(null, "DatabaseName");

                        serializer.StartTag(null, "DatabaseUser");
                        serializer.Text(user);
                        serializer.EndTag(null, "DatabaseUser");

                        serializer.StartTag(null, "DatabasePass");
                        serializer.Text(pass);
                        serializer.EndTag(null, "DatabasePass");
                    }

                    serializer.EndTag(null, "SettingSQLProperties");

                    serializer.StartTag(null, "SettingRemoteToLocal");
                    {
                        serializer.StartTag(null, "SQLQuery");
                        serializer.Text(SQLQuery);
                        serializer.EndTag(null, "SQLQuery");

                        // Local column keys are written under shorter tags; for example,
                        // LocalColumnProductName becomes ColumnName.
                        serializer.StartTag(null, "ColumnName");
                        serializer.Text(ColumnProductName);
                        serializer.EndTag(null, "ColumnName");

                        serializer.StartTag(null, "ColumnBarcode");
                        serializer.Text(lcolumnbarcode);
                        serializer.EndTag(null, "ColumnBarcode");

                        serializer.StartTag(null, "ColumnProductCode");
                        serializer.Text(ColumnProductCode);
                        serializer.EndTag(null, "ColumnProductCode");

                        serializer.StartTag(null, "ColumnMeasurementUnit");
                        serializer.Text(ColumnMeasurementUnit);
                        serializer.EndTag(null, "ColumnMeasurementUnit");

                        serializer.StartTag(null, "ColumnQuantity");
                        serializer.Text(ColumnProductQuantity);
                        serializer.EndTag(null, "ColumnQuantity");

                        serializer.StartTag(null, "ColumnPrice");
                        serializer.Text(ColumnProductPrice);
                        serializer.EndTag(null, "ColumnPrice");
                        
                    }
                    serializer.EndTag(null, "SettingRemoteToLocal");

                    serializer.StartTag(null, "SettingLocalToRemote");
                    {
                        serializer.StartTag(null, "TableName");
                        serializer.Text(LtoRTableName);
                        serializer.EndTag(null, "TableName");

                        // ColumnBarcode, ColumnProductCode and ColumnQuantity appear in both
                        // mapping sections. ReadXML tells them apart only by their parent section.
                        serializer.StartTag(null, "ColumnBarcode");
                        serializer.Text(LtoRColumnBarcode);
                        serializer.EndTag(null, "ColumnBarcode");

                        serializer.StartTag(null, "ColumnProductCode");
                        serializer.Text(LtoRColumnProductCode);
                        serializer.EndTag(null, "ColumnProductCode");

                        serializer.StartTag(null, "ColumnQuantity");
                        serializer.Text(LtoRColumnQuantity);
                        serializer.EndTag(null, "ColumnQuantity");

                        serializer.StartTag(null, "ColumnDateTime");
                        serializer.Text(LtoRColumnDateTime);
                        serializer.EndTag(null, "ColumnDateTime");

                        serializer.StartTag(null, "ColumnListName");
                        serializer.Text(LtoRColumnListName);
                        serializer.EndTag(null, "ColumnListName");

                        serializer.StartTag(null, "ColumnDeviceID");
                        serializer.Text(LtoRColumnDeviceID);
                        serializer.EndTag(null, "ColumnDeviceID");

                        
                    }
                    serializer.EndTag(null, "SettingLocalToRemote");

                    serializer.EndTag(null, "Settings");

                    // EndDocument closes any start tags still open, and Flush pushes buffered text
                    // into the FileStream before the stream is closed.
                    serializer.EndDocument();
                    serializer.Flush();
                    file.Close();
                }
                catch (System.Exception e)
                {
                    var titleError_Label = GetString(Resource.String.GeneralErrorAlert);
                    ShowAlert(titleError_Label, e.Message);
                    return;
                }
                finally
                {
                    file.Close();
                }
                // Reached only when the file was written; a write error returns after its alert.
                InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.fileSavedAt_ExportXml) + " " + directoryPath, null, ScreenLayout, Color.White, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                
            }
            catch (System.Exception e)
            {
                // Catches errors outside the write block, such as an invalid path when the
                // FileStream is opened or a failed CreateNewFile alert.
                var titleError_Label = GetString(Resource.String.GeneralErrorAlert);
                ShowAlert(titleError_Label, e.Message);
            }
        }

        /// <summary>
        /// Import reads the three sections by the same tag names SaveXml writes; if a section
        /// appears more than once, the last one wins, and a missing section or child element
        /// throws, so nothing is stored.
        /// </summary>
        private async void ReadXML(FileResult fileResult) 
        {
            // Definicija stringova koji se traže
            string ServerIP = "";
            // These defaults would be stored if a section loop did not run. The section check
            // below makes every loop run at least once.
            string DatabaseName = "";
            string User = "";
            string Pass = "";
            string LtoRTableName = ""; 
            string LtoRColumnBarcode = "";
            string LtoRColumnProductCode = "";
            string LtoRColumnQuantity = "";
            string LtoRColumnDateTime = "";
            string LtoRColumnListName = "";
            string LtoRColumnDeviceID = "";
            string RToLSQLQuery = "";
            string RToLColumnProductName = "";
            string RToLColumnBarcode = "";
            string RToLColumnProductCode = "";
            string RToLColumnMeasurementUnit = "";
            string RToLColumnQuantity = "";
            string RToLColumnPrice = "";



            try
            {

                // The picked file's stream is disposed when the try block exits. XmlDocument
                // loading throws on malformed XML, which ends in the wrong-file snackbar.
                using var stream = await fileResult.OpenReadAsync();
                System.Xml.Linq.XDocument xDoc = System.Xml.Linq.XDocument.Load(stream);

                // A file that lacks a whole section is refused like one that lacks an element, so
                // no setting is blanked.
                if (!xDoc.Descendants("SettingSQLProperties").Any() || !xDoc.Descendants("SettingRemoteToLocal").Any() || !xDoc.Descendants("SettingLocalToRemote").Any())
                {
                    throw new XmlException("A settings section is missing.");
                }

                // Descendants searches the whole tree, so a section is found at any depth, not
                // only directly under Settings. Element looks only at the direct children of that
                // section.
                foreach (System.Xml.Linq.XElement element in xDoc.Descendants("SettingSQLProperties"))
                {
                    ServerIP = element.Element("ServerIp").Value;
                    DatabaseName = element.Element("DatabaseName").Value;
                    User = element.Element("DatabaseUser").Value;
                    Pass = element.Element("DatabasePass").Value;
                }

                foreach (System.Xml.Linq.XElement element in xDoc.Descendants("SettingRemoteToLocal"))
                {
                    RToLSQLQuery = element.Element("SQLQuery").Value;
                    RToLColumnProductName = element.Element("ColumnName").Value;
                    RToLColumnBarcode = element.Element("ColumnBarcode").Value;
                    RToLColumnProductCode = element.Element("ColumnProductCode").Value;
                    RToLColumnMeasurementUnit = element.Element("ColumnMeasurementUnit").Value;
                    RToLColumnQuantity = element.Element("ColumnQuantity").Value;
                    RToLColumnPrice = element.Element("ColumnPrice").Value;
                }

                foreach (System.Xml.Linq.XElement element in xDoc.Descendants("SettingLocalToRemote"))
                {
                    LtoRTableName = element.Element("TableName").Value;
                    LtoRColumnBarcode = element.Element("ColumnBarcode").Value;
                    LtoRColumnProductCode = element.Element("ColumnProductCode").Value;
                    LtoRColumnQuantity = element.Element("ColumnQuantity").Value;
                    LtoRColumnDateTime = element.Element("ColumnDateTime").Value;
                    LtoRColumnListName = element.Element("ColumnListName").Value;
                    LtoRColumnDeviceID = element.Element("ColumnDeviceID").Value;
                }



                // Each tag maps back to the key SaveXml read it from. For example, ColumnName maps
                // to LocalColumnProductName, and the ColumnBarcode under SettingLocalToRemote maps
                // to RemotColumnProductBarcode. Key spelling here must match SaveXml exactly.
                XmlHelpers.InsertXmlData("ServerIp", ServerIP);
                XmlHelpers.InsertXmlData("DatabaseName", DatabaseName);
                XmlHelpers.InsertXmlData("DatabaseUser", User);
                XmlHelpers.InsertXmlData("DatabasePass", Pass);

                XmlHelpers.InsertXmlData("SQLQuery", RToLSQLQuery);
                XmlHelpers.InsertXmlData("LocalColumnProductName", RToLColumnProductName);
                XmlHelpers.InsertXmlData("LocalColumnProductBarcode", RToLColumnBarcode);
                XmlHelpers.InsertXmlData("LocalColumnProductCode", RToLColumnProductCode);
                XmlHelpers.InsertXmlData("LocalColumnProductMUnit", RToLColumnMeasurementUnit);
                XmlHelpers.InsertXmlData("LocalColumnProductQuantity", RToLColumnQuantity);
                XmlHelpers.InsertXmlData("LocalColumnProductPrice", RToLColumnPrice);


                XmlHelpers.InsertXmlData("RemoteTableName", LtoRTableName);
                XmlHelpers.InsertXmlData("RemotColumnProductBarcode", LtoRColumnBarcode);
                XmlHelpers.InsertXmlData("RemoteColumnProductCode", LtoRColumnProductCode);
                XmlHelpers.InsertXmlData("RemoteColumnProductQuantity", LtoRColumnQuantity);
                XmlHelpers.InsertXmlData("RemoteColumnDateTime", LtoRColumnDateTime);
                XmlHelpers.InsertXmlData("RemoteColumnListName", LtoRColumnListName);
                XmlHelpers.InsertXmlData("RemoteColumnDeviceID", LtoRColumnDeviceID);

                // Success is reported only after all eighteen store calls have returned.
                InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.setImportXml), null, ScreenLayout, Color.White, Color.White, TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
            }
            catch (System.Exception e)
            {
                var titleError_Label = GetString(Resource.String.GeneralErrorAlert);
                // Any failure ends in the WrongFile snackbar, whether it comes from opening the
                // stream, parsing, a missing element or a store call. The exception text goes only
                // to the console.
                InterfaceHelpers.ShowCustomSnackbar(GetString(Resource.String.WrongFile), null, ScreenLayout, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                System.Console.WriteLine(e);
            }
        }
         
    }
}
