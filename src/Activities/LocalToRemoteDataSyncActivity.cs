/*
 * Takes one locally stored inventory list, named by the id and name in the starting intent, and
 * either inserts its rows into a remote SQL Server or MySQL table or writes them to CSV and/or
 * Excel files and hands them to a mail app. Both paths read the rows from the local SQLite
 * database and, unless a setting says otherwise, merge rows that share every descriptive field and
 * sum their quantities. Both run their slow work on a background thread behind a non-cancelable
 * progress dialog and post results back with RunOnUiThread. Settings read through XmlHelpers
 * choose the remote table and column names, the server kind, the header row, the summing and
 * whether the local list is deleted afterwards. The file generators store the chosen file names in
 * fields that the mail step reads later, so generation has to finish before mailing.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using DroidApp.DataModel;
using DroidApp.Helpers;
using Java.IO;
using MySql.Data.MySqlClient;
using SQLite;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace DroidApp.Activities
{
    /// <summary>
    /// Portrait-only screen. Its state lives in fields set in OnCreate and then shared by the sync,
    /// export and mail handlers.
    /// </summary>
    [Activity(Label = "LocalToRemoteDataSyncActivity", Theme = "@style/AppTheme", 
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class LocalToRemoteDataSyncActivity : AppCompatActivity
    {
        TextView txtListName = null;
        Button btnSyncBack;
        Button btnSync;
        Button btnSendMail;
        AppCompatCheckBox chBoxRemoveHeaders;
        LinearLayout syncDataLayout1;
        /// <summary>
        /// Opened by GenerateCSVFile and used by WriteCsvHeader and WriteCsvData. Those two assume
        /// it is open, so they may only be called between its creation and the Close at the end of
        /// that generator.
        /// </summary>
        Java.IO.FileWriter writer;
        /// <summary>
        /// Progress dialog created by ShowAlertDialog and closed by DismissDialog. Only the most
        /// recently created one is held.
        /// </summary>
        AlertDialog dialog;
        /// <summary>
        /// Placed between every pair of CSV fields by both CSV writers, never at the end of a line.
        /// </summary>
        string _CSVSeparator = ";";
        /// <summary>
        /// List id from the "IdInventure" intent extra, 0 when the extra is absent. Every query
        /// filters ListDetails rows by it, and the delete paths remove the List row with this key.
        /// </summary>
        int idListe;
        string listName;
        /// <summary>
        /// Set by the generators to the file name they actually used. SendMail(bool,bool) reads
        /// them to find the attachments, so they are only meaningful after a generator has run.
        /// </summary>
        string CSVFileName;
        string EXCELFileName;
        /// <summary>
        /// Filled from the "Email" setting each time a mail is built.
        /// </summary>
        string emailAdress;
        /// <summary>
        /// Public static flag. It is set true in OnCreate and nothing in this class resets it.
        /// </summary>
        public static bool status = false;
        /// <summary>
        /// Read from the intent, true by default. When false, the back button only closes this
        /// screen instead of opening the list details screen.
        /// </summary>
        bool BackToList = true;
        /// <summary>
        /// Set by DeleteList so the back button does not reopen a list that has just been removed.
        /// </summary>
        bool IsListDeleted;
        /// <summary>
        /// Both storage permissions are requested together. OnRequestPermissionsResult checks only
        /// the first result, which belongs to the read permission.
        /// </summary>
        readonly string[] PermissionsStorage = { Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage };
        /// <summary>
        /// Request code that OnRequestPermissionsResult matches to recognize the answer to this
        /// request.
        /// </summary>
        const int RequestPermissionStorageId = 0;
        RelativeLayout bannerLayout;
        /// <summary>
        /// Reads the list name, id and back behavior from the intent, wires the three buttons and
        /// the banner, and restores the header checkbox from the stored setting.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_local_to_remote_sync);
            // When the KeepScreenOn setting is on, the display stays awake while this screen is
            // shown.
            if (XmlHelpers.ReadXmlElementValue("KeepScreenOn") == true)
            {
                Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);
            }

            var intent = Intent;
            listName = intent.GetStringExtra("ImeInventure");
            idListe = intent.GetIntExtra("IdInventure", 0);
            BackToList = intent.GetBooleanExtra("BackToList", true);
            txtListName = FindViewById<TextView>(Resource.Id.txtInventuraName);
            txtListName.Text = listName;
            syncDataLayout1 = FindViewById<LinearLayout>(Resource.Id.syncDataContainer1);
            btnSyncBack = FindViewById<Button>(Resource.Id.buttonSyncBack);
            btnSyncBack.Click += (s, e) =>
            {
                // Three outcomes: a deleted list, or BackToList false, simply closes the screen.
                // Otherwise the list details screen is opened for the same list and this one
                // closes, so it does not stay on the back stack.
                if (IsListDeleted == true)
                {
                    Finish();
                }
                else if (BackToList == false)
                {
                    Finish();
                }
                else
                {
                    var listDetailsIntent = new Intent(this, typeof(ListDetailsActivity));
                    listDetailsIntent.PutExtra("ImeInventure", listName);
                    listDetailsIntent.PutExtra("IDInventure", idListe);
                    StartActivity(listDetailsIntent);
                    Finish();
                }
            };

            btnSync = FindViewById<Button>(Resource.Id.saveToRemoteServer);
            btnSync.Click += LocalToRemoreSync_Click;

            btnSendMail = FindViewById<Button>(Resource.Id.sendMailBtn);
            btnSendMail.Click += BtnSendMail_Click;
            // Set every time the screen is created.
            status = true;

            // Set fFilling header row when exporting excel file
            chBoxRemoveHeaders = FindViewById<AppCompatCheckBox>(Resource.Id.RemoveHeadersFromCSVandExcel);
            var xmlRemoveheaderExport = XmlHelpers.GetXmlData("RemoveHeadersFromCSVandExcel"); // ovo je ono sho se snima u XML kao novi podatak
            // Only the exact stored string "true" checks the box. A missing value or any other
            // text leaves it unchecked.
            if (xmlRemoveheaderExport != "true")
            {
                chBoxRemoveHeaders.Checked = false;
            }
            else
            {
                chBoxRemoveHeaders.Checked = true;
            }

            // Attached after the initial Checked assignment, so restoring the saved state does not
            // fire the handler and write the same value back.
            chBoxRemoveHeaders.CheckedChange += ChBoxRemoveHeaders_CheckedChange;

            // Initialize banner layout 
            bannerLayout = FindViewById<RelativeLayout>(Resource.Id.relLayMasterSQLNetBanner);
            bannerLayout.Click += delegate
            {
                // Open new app in Google Play
                OpenNewAppInGooglePlay();
            };
        }


        /// <summary>
        /// Entry point of the mail button. Below API level 23, permissions are granted at install,
        /// so the mail flow starts at once. From 23 up, a missing storage permission triggers a
        /// request, and the mail flow continues from OnRequestPermissionsResult if the user grants
        /// it.
        /// </summary>
        private void GetStoragePermission()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission("android.permission-group.STORAGE") !=
                    Permission.Granted)
                {
                    RequestPermissions(PermissionsStorage, RequestPermissionStorageId);
                }
            }
            else
            {
                //PERMISSIONS is already granted
                SendMail();
            }
        }

        /// <summary>
        /// Continues the mail flow once the user answers the storage request. A denial shows a long
        /// toast and stops.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == RequestPermissionStorageId)
            {
                // Only the first entry is checked. It belongs to ReadExternalStorage, the first
                // permission in PermissionsStorage.
                if (grantResults[0] == Permission.Granted)
                {
                    SendMail();
                }
                else
                {
                    string DeniedWriteExternalStorageText = GetString(Resource.String.AppDeniedWriteExternalStoragePermission);
                    Android.Widget.Toast.MakeText(this, DeniedWriteExternalStorageText, ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Delegates to the permission check, which decides whether and when SendMail runs.
        /// </summary>
        private void BtnSendMail_Click(object sender, EventArgs e)
        {
            GetStoragePermission();
        }

        /// <summary>
        /// Validates the choices, then generates the selected files on a background thread and
        /// opens the mail chooser with them. The checkboxes are looked up here, not kept in fields.
        /// </summary>
        private void SendMail()
        {
            AppCompatCheckBox chBoxExcel = FindViewById<AppCompatCheckBox>(Resource.Id.CBExcel);
            AppCompatCheckBox chBoxCsv = FindViewById<AppCompatCheckBox>(Resource.Id.CBcsv);

            try
            {
                // Read before the checkbox test, so the database is queried even when no file type
                // is selected.
                bool hasData = ListHaveData();

                // Checks run in order: with no file type selected, a white snackbar asks for one.
                // With an empty list, a red snackbar reports that nothing was scanned.
                if (chBoxExcel.Checked == false && chBoxCsv.Checked == false)
                {
                    string msg = GetString(Resource.String.SelectFileText);
                    InterfaceHelpers.ShowCustomSnackbar(msg, null, syncDataLayout1, Android.Graphics.Color.White, Android.Graphics.Color.White, Android.Graphics.TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                }
                else if (hasData == false)
                {
                    string msg = GetString(Resource.String.NoScannedItemsLabelText);
                    InterfaceHelpers.ShowCustomSnackbar(msg, null, syncDataLayout1, Android.Graphics.Color.Red, Android.Graphics.Color.White, Android.Graphics.TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong);
                }
                else
                {
                    // Shown before the thread starts and dismissed from it through RunOnUiThread,
                    // on success and on error alike.
                    ShowAlertDialog(GetString(Resource.String.PleaseWaitLabelText));
                    // File generation runs off the UI thread. The dialog, the toast, the mail and
                    // a generation error are sent back with RunOnUiThread.
                    new Thread(() =>
                    {
                        try
                        {
                            bool sendCSV = false;
                            bool sendExcel = false;
                            // Excel is generated before CSV. If the Excel step throws, the CSV
                            // step is skipped, and the catch below reports the error instead of
                            // mailing.
                            if (chBoxExcel.Checked == true)
                            {
                                GenerateEXCELFile();
                                sendExcel = true;
                            }
                            if (chBoxCsv.Checked == true)
                            {
                                GenerateCSVFile();
                                sendCSV = true;
                            }
                            // These three posts run in order on the UI thread: the dialog closes,
                            // a toast shows the Export folder path, then the mail intent is built
                            // from the flags.
                            RunOnUiThread(() => { DismissDialog(); });
                            RunOnUiThread(() => { ShowFilesSavedToast(GetFilePath().AbsolutePath); });

                            RunOnUiThread(() => { SendMail(sendCSV, sendExcel); });
                        }
                        catch (System.Exception ex)
                        {
                            // A generation error closes the dialog and shows its message. No mail
                            // is started.
                            RunOnUiThread(() => { DismissDialog(); ShowAlert("Error", ex.Message); });
                        }
                    }).Start();
                }
            }
            catch (System.Exception ex)
            {
                // Catches failures before the thread starts, such as the database read in
                // ListHaveData. Exceptions inside the thread are handled by its own catch.
                RunOnUiThread(() => { DismissDialog(); });
                ShowAlert("Error", ex.Message);
            }//END TRY CATCH

        }


        /// <summary>
        /// Writes the list's rows to a new, uniquely named CSV file in the Export folder through
        /// the writer field, and leaves the chosen name in CSVFileName for the mail step.
        /// </summary>
        private void GenerateCSVFile()
        {
            List<ListDetails> queryResult = new List<ListDetails>();
            Java.IO.File filePath = GetFilePath();
            string CSVExtensionFile = ".csv";
            int fileIndex = 1;
            // Overwritten by the loop below before it is ever checked.
            CSVFileName = listName + CSVExtensionFile;

            Java.IO.File file = new Java.IO.File(Path.Combine(filePath.Path, CSVFileName));
            // The body runs before the test, so the name without a number is never used. For list
            // "Stock" with Stock(1).csv already present, Stock(1).csv is tried first, then
            // Stock(2).csv, and the first name that does not exist is kept.
            do
            {
                CSVFileName = listName + "(" + fileIndex.ToString() + ")" + CSVExtensionFile;
                fileIndex++;
                file = new Java.IO.File(Path.Combine(filePath.Path, CSVFileName));
            } while (file.Exists());

            // The Export folder must exist before FileWriter can create a file inside it.
            Java.IO.File myDirectory = new Java.IO.File(ApplicationContext.GetExternalFilesDir("Export").AbsolutePath);

            if (!myDirectory.Exists())
            {
                myDirectory.Mkdir();
            }

            // Opening the writer creates the file. From here until Close, the writer field points
            // at it.
            writer = new Java.IO.FileWriter(file);

            // if field RemoveHeadersFromCSVandExcel is not "checked" the header row is written in Csv 
            if (XmlHelpers.GetXmlData("RemoveHeadersFromCSVandExcel") != "true")
            {
                // The header is written unless the stored setting is exactly "true". The checkbox
                // handler keeps that setting in step with the box.
                WriteCsvHeader(GetString(Resource.String.BarcodeType), GetString(Resource.String.QuantityText),
                    GetString(Resource.String.Barcode1Dimension), GetString(Resource.String.Barcode2Dimension),
                    GetString(Resource.String.LocalToRemoteSync_KolTableHeader), GetString(Resource.String.NameText),
                    GetString(Resource.String.datetimelabel));
            }

            // handle database operations.
            SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);

            // if "Do not sum quantity when exporting" is "checked" 
            if (XmlHelpers.GetXmlData("DoNotSumQuantityExport") == "1")
            {
                // With DoNotSumQuantityExport set to "1", every stored row is exported as it is.
                queryResult = db.Table<ListDetails>().Where(v => v.ListId.Equals(idListe)).ToList();
            }
            else
            {
                // Rows equal in name, code, barcode, unit, price and note collapse into one row
                // whose quantity is the group's sum. For example, two scans of the same product
                // with quantities 2 and 3 export as one row with 5. Fields outside the key, such
                // as ListId, keep their default values in the result.
                queryResult = db.Table<ListDetails>().Where(v => v.ListId.Equals(idListe)) //this selects the current list of products by list id
                            .GroupBy(v => new { v.ListDetailsProductName, v.ListDetailsProductCode, v.ListDetailsProductBarcode,v.ListDetailsProductMeasurementUnit, v.ListDetailsProductPrice, v.ListDetailsProductNote }).Select(v => new ListDetails
                            {
                                ListDetailsProductName = v.First().ListDetailsProductName,
                                ListDetailsProductCode = v.First().ListDetailsProductCode,
                                ListDetailsProductBarcode = v.First().ListDetailsProductBarcode,
                                ListDetailsProductMeasurementUnit = v.First().ListDetailsProductMeasurementUnit,
                                ListDetailsProductQuantity = v.Sum(q => q.ListDetailsProductQuantity),  // here we are sumemrizing the quantity of same products
                                ListDetailsProductPrice = v.First().ListDetailsProductPrice,
                                ListDetailsProductNote = v.First().ListDetailsProductNote,
                            }).ToList();
            }

            // One line per row, with the fields in the order name, code, barcode, unit, quantity,
            // price, note.
            foreach (var item in queryResult)
            {
                WriteCsvData(item.ListDetailsProductName, item.ListDetailsProductCode, item.ListDetailsProductBarcode,
                    item.ListDetailsProductMeasurementUnit, item.ListDetailsProductQuantity.ToString(),
                    item.ListDetailsProductPrice.ToString(), item.ListDetailsProductNote);
            }

            // The SQLite connection is opened and closed within this call.
            db.Close();

            // Flush and Close complete the file on disk before SendMail(bool,bool) checks that it
            // exists and is readable.
            writer.Flush();
            writer.Close();
        }


        //method for Creating Header in the CSV
        void WriteCsvHeader(string h1, string h2, string h3, string h4, string h5, string h6, string h7)
        {
            // Placeholder 6 is the separator and placeholder 7 is the seventh argument. Arguments
            // "A" to "G" produce "A;B;C;D;E;F;G" followed by a newline.
            string toCsvString = String.Format("{0}{6}{1}{6}{2}{6}{3}{6}{4}{6}{5}{6}{7}\n", h1, h2, h3, h4, h5, h6, _CSVSeparator, h7);
            writer.Write(toCsvString);
        }

        //method for Creating Data in the CSV
        //separator character can also be declared
        void WriteCsvData(string name, string code, string barcode, string unit, string quantity, string price, string note)
        {
            // Same layout as the header. For example, Milk, M1, 123, pc, 3, 1.5, x becomes
            // "Milk;M1;123;pc;3;1.5;x" plus a newline. Quantity and price arrive already converted
            // by ToString.
            string toCsvString = String.Format("{0}{6}{1}{6}{2}{6}{3}{6}{4}{6}{5}{6}{7}\n", name, code, barcode, unit, quantity, price, _CSVSeparator, note);
            writer.Write(toCsvString);
        }

        /// <summary>
        /// Builds a one-sheet workbook in memory with the same columns and rows as the CSV export,
        /// picks a free .xlsx name in the Export folder and hands the bytes to SaveAndroid under
        /// that name, storing it in EXCELFileName.
        /// </summary>
        private void GenerateEXCELFile()
        {
            List<ListDetails> queryResult = new List<ListDetails>();
            ExcelEngine excelEngine = new ExcelEngine();
            excelEngine.Excel.DefaultVersion = ExcelVersion.Excel2013;
            // Create(1) makes a single worksheet, and all data goes to index 0.
            IWorkbook workbook = excelEngine.Excel.Workbooks.Create(1);
            IWorksheet worksheet = workbook.Worksheets[0];
            // Next row to fill, 1-based like the A1 addressing used below.
            int rowCount = 1;
           
            // if field RemoveHeadersFromCSVandExcel is not "checked" the header row is written in Excel
            if (XmlHelpers.GetXmlData("RemoveHeadersFromCSVandExcel") != "true")
            {
                worksheet.Range["A1"].Text = GetString(Resource.String.BarcodeType);
                worksheet.Range["B1"].Text = GetString(Resource.String.QuantityText);
                worksheet.Range["C1"].Text = GetString(Resource.String.Barcode1Dimension);
                worksheet.Range["D1"].Text = GetString(Resource.String.Barcode2Dimension);
                worksheet.Range["E1"].Text = GetString(Resource.String.LocalToRemoteSync_KolTableHeader);
                worksheet.Range["F1"].Text = GetString(Resource.String.NameText);
                worksheet.Range["G1"].Text = GetString(Resource.String.datetimelabel);
                // With a header in row 1, data starts on row 2.
                rowCount = 2;
            }
           
            // handle database operations.
            SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);

            // if "Do not sum quantity when exporting" is "checked" 
            if (XmlHelpers.GetXmlData("DoNotSumQuantityExport") == "1")
            {
                // Unsummed export, as in the CSV generator.
                queryResult = db.Table<ListDetails>().Where(v => v.ListId.Equals(idListe)).ToList();
            }
            else
            {
                // Same grouping and summing as the CSV export, so both files carry identical rows.
                queryResult = db.Table<ListDetails>()
                     .Where(v => v.ListId.Equals(idListe))                                
                     .GroupBy(v => new { v.ListDetailsProductName, v.ListDetailsProductCode, v.ListDetailsProductBarcode,v.ListDetailsProductMeasurementUnit, v.ListDetailsProductPrice, v.ListDetailsProductNote })
                     .Select(v => new ListDetails
                     {
                         ListDetailsProductName = v.First().ListDetailsProductName,
                         ListDetailsProductCode = v.First().ListDetailsProductCode,
                         ListDetailsProductBarcode = v.First().ListDetailsProductBarcode,
                         ListDetailsProductMeasurementUnit = v.First().ListDetailsProductMeasurementUnit,
                         ListDetailsProductQuantity = v.Sum(q => q.ListDetailsProductQuantity),  // here we are sumemrizing the quantity of same products
                         ListDetailsProductPrice = v.First().ListDetailsProductPrice,
                         ListDetailsProductNote = v.First().ListDetailsProductNote,
                     }).ToList();
            }

            // Each item fills columns A to G of one row, and rowCount advances once per item. With
            // a header, the third item lands in row 4.
            foreach (var item in queryResult)
            {
                //get The selected item's name &barcode for the excel file
                worksheet.Range["A" + rowCount.ToString()].Text = item.ListDetailsProductName;
                worksheet.Range["B" + rowCount.ToString()].Text = item.ListDetailsProductCode;
                worksheet.Range["C" + rowCount.ToString()].Text = item.ListDetailsProductBarcode;
                worksheet.Range["D" + rowCount.ToString()].Text = item.ListDetailsProductMeasurementUnit;
                // Quantity and price are assigned through Value as strings. The other columns go
                // through Text.
                worksheet.Range["E" + rowCount.ToString()].Value = item.ListDetailsProductQuantity.ToString();
                worksheet.Range["F" + rowCount.ToString()].Value = item.ListDetailsProductPrice.ToString();
                worksheet.Range["G" + rowCount.ToString()].Text = item.ListDetailsProductNote;
                rowCount++;
            }

            //create memory stream and save file into excel 
            MemoryStream stream = new MemoryStream();
            // The workbook is serialized into the memory stream. Then the workbook, the engine and
            // the database are closed before the file is named.
            workbook.SaveAs(stream);
            workbook.Close();
            excelEngine.Dispose();
            db.Close();
            if (stream != null)
            {
                SaveAndroid saveAndroid = new SaveAndroid();

                string EXCELExtensionFile = ".xlsx";
                // As in the CSV generator, the loop replaces this name before it is checked, so
                // the first free name from listName(1).xlsx upward is chosen.
                EXCELFileName = listName + EXCELExtensionFile;
                int fileIndex = 1;

                // variabla file path name se koristi i kod pohranjvanja i slanja mail-a te tako se provjerava dali postoji datoteka znaci da se propusti i provjerava sljedeca
                Java.IO.File filePath = GetFilePath(); 
                Java.IO.File file = new Java.IO.File(Path.Combine(filePath.Path, EXCELFileName));
                do
                {
                    EXCELFileName = listName + "(" + fileIndex.ToString() + ")" + EXCELExtensionFile;
                    fileIndex++;
                    file = new Java.IO.File(Path.Combine(filePath.Path, EXCELFileName));
                } while (file.Exists());

                // SaveAndroid receives the name, the MIME type, the stream and this activity, and
                // does the writing. The mail step later looks for EXCELFileName in the Export
                // folder.
                saveAndroid.Save(EXCELFileName, "application/msexcel", stream, this);
            }
        }

        // Send mail with attachment
        private void SendMail(bool SendCSV, bool SendExcel)
        {
            // Builds one send-multiple intent with the generated files as attachments. Each flag
            // says whether that generator ran, and the matching file name field is read here.
            emailAdress = XmlHelpers.GetXmlData("Email");
            Java.IO.File filePath = GetFilePath();
            // Combining a single path element returns it unchanged, so path is the Export folder.
            string path = Path.Combine(new string[] { filePath.Path });

            // ActionSendMultiple lets the CSV and Excel files travel in one mail.
            Intent emailIntent = new Intent(Android.Content.Intent.ActionSendMultiple);
            emailIntent.SetType("text/csv");
            // The recipient comes from the "Email" setting.
            emailIntent.PutExtra(Android.Content.Intent.ExtraEmail, new String[] { emailAdress });

            List<string> filespath = new List<string>();
            // Becomes the mail subject, with each name followed by a space, for example
            // "Stock(1).csv Stock(1).xlsx ".
            string filenames = "";
            if (SendCSV)
            {
                filenames = filenames + CSVFileName + " ";
                Java.IO.File file = new Java.IO.File(path, CSVFileName);
                // A missing or unreadable file shows a failure toast and returns, so no chooser
                // opens and the list is not deleted.
                if (!file.Exists() || !file.CanRead())
                {
                    string FailureText = GetString(Resource.String.FailText);
                    Android.Widget.Toast.MakeText(this, FailureText, ToastLength.Long).Show();
                    return;
                }
                else
                {
                    filespath.Add(file.Path);
                }
            }

            if (SendExcel)
            {
                filenames = filenames + EXCELFileName + " ";
                Java.IO.File file = new Java.IO.File(path, EXCELFileName);
                // Same check for the Excel file, which SaveAndroid wrote under the same name.
                if (!file.Exists() || !file.CanRead())
                {
                    string FailureText = GetString(Resource.String.FailText);
                    Android.Widget.Toast.MakeText(this, FailureText, ToastLength.Long).Show();
                    return;
                }
                else
                {
                    filespath.Add(file.Path);
                }
            }

            // Attachments are passed as content URIs rather than file paths.
            var uris = new List<IParcelable>();
            // Convert to Android.Net.Uri
            filespath.ForEach(attachmentPath =>
            {
                var attachmentFile = new Java.IO.File(attachmentPath);
                // The authority must match a FileProvider configured for the app, and the file
                // must lie in one of its shared paths. Otherwise this call throws.
                var uri = FileProvider.GetUriForFile(this, "hr.zalterex.brzainventura.fileprovider", attachmentFile);
                uris.Add(uri);
            });


            // The subject is the list of attached file names.
            emailIntent.PutExtra(Intent.ExtraSubject, filenames);
            emailIntent.PutParcelableArrayListExtra(Intent.ExtraStream, uris);
            string messageBody = GetString(Resource.String.SendMail_MessageBody_Part1);
            string messageBody2 = GetString(Resource.String.SendMail_MessageBody_Part2);
            // The body is two resource strings placed around the list name.
            emailIntent.PutExtra(Intent.ExtraText, messageBody + " " + listName + " " + messageBody2);
            emailIntent.SetFlags(ActivityFlags.ClearTop);
            emailIntent.SetFlags(ActivityFlags.NewTask);
            // These grants let the app chosen from the chooser open the content URIs.
            emailIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
            emailIntent.AddFlags(ActivityFlags.GrantWriteUriPermission);
            // A chooser lets the user pick the mail app.
            StartActivity(Intent.CreateChooser(emailIntent, "Send email..."));
            // Runs as soon as the chooser is shown, not after a mail is sent. With the delete
            // setting on, the local list is removed and this screen closes.
            DeleteList();
        }



        /// <summary>
        /// Export folder in the app's external files area. The naming loops, the saved-files toast
        /// and the attachment lookup all go through it, so they agree on the location.
        /// </summary>
        Java.IO.File GetFilePath()
        {
            return new Java.IO.File(ApplicationContext.GetExternalFilesDir("Export").AbsolutePath);
        }

        /// <summary>
        /// Removes the List row with this id and then its ListDetails rows, and closes the screen.
        /// </summary>
        private void PopupMenu_MenuItemClick(object sender, Android.Widget.PopupMenu.MenuItemClickEventArgs e)
        {
            if (e.Item.ItemId == Resource.Id.deleteList)
            {
                SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                db.Delete<List>(idListe);
                string query = "DELETE FROM ListDetails WHERE ListId = ? ";
                // The DELETE statement runs through Query, and its empty result is ignored.
                db.Query<ListDetails>(query, idListe);
                db.Close();
                Finish();
            }
        }

        // check if the current list has items
        private bool ListHaveData()
        {
            // handle database operations.
            SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
            // Loads every row of the list only to test whether there is at least one.
            List<ListDetails> queryResult = db.Table<ListDetails>().Where(v => v.ListId.Equals(idListe)).ToList();
            if (queryResult.Count() != 0)
            {
                db.Close();
                return true;
            }
            else
            {
                db.Close();
                return false;
            }
        }

        // allows only plain identifier characters in table and column names
        private static bool IsSafeSqlName(string name)
        {
            // Accepts word characters, dots, square brackets, backticks, spaces and commas. Commas
            // are needed because the check is applied to the whole joined column list. "dbo.Stock"
            // passes, while "Stock;x" and the empty string fail.
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[\w.\[\]` ,]+$");
        }

        /// <summary>
        /// Reads the remote table and column names from settings. If the required ones are set, it
        /// inserts every row of the list into the remote table on a background thread, one INSERT
        /// per row, and reports how many succeeded.
        /// </summary>
        private void LocalToRemoreSync_Click(object sender, EventArgs e)
        {
            List<ListDetails> itemsToSync = new List<ListDetails>();

            // check if the current list has items
            if (ListHaveData())
            {
                var table = "";                 //Naziv tabele u remote bazi podataka.
                var ColumnQuantity = "";        //Naziv za kolonu kolicine u remote bazi podataka.
                var ColumnBarkod = "";          //Naziv za kolonu barkoda u remote bazi podataka.
                var ColumnListName = "";        //Naziv za kolonu naziva inventure u remote bazi podataka.
                var ColumnDateTime = "";        //Naziv za kolonu datuma u remote bazi podataka.
                var ColumnDeviceID = "";        //Naziv za kolonu device-a u remote bazi podataka.
                var ColumnListProductCode = ""; //Naziv za kolonu sifre proizvoda u remote bazi podataka.
                // Taken once before the thread starts, so every row of one sync gets the same
                // timestamp.
                var myDateTime = DateTime.Now;
                var deviceId = "";
                // The list name is what goes into the list-name column.
                var napomena = listName;
                // Incremented inside the thread after each successful insert and shown in the
                // final snackbar.
                int SyncOK = 0;                 //Broj sync-anih proizvoda
                int SyncTotal = 0;
                deviceId = XmlHelpers.GetXmlData("DeviceId");
                table = XmlHelpers.GetXmlData("RemoteTableName");
                ColumnQuantity = XmlHelpers.GetXmlData("RemoteColumnProductQuantity");//Naziv za kolonu kolicine u remote bazi podataka.
                ColumnBarkod = XmlHelpers.GetXmlData("RemotColumnProductBarcode");//Naziv za kolonu barkoda u remote bazi podataka.
                ColumnDateTime = XmlHelpers.GetXmlData("RemoteColumnDateTime"); //Naziv za kolonu datuma u remote bazi podataka.
                ColumnDeviceID = XmlHelpers.GetXmlData("RemoteColumnDeviceID");//Naziv za kolonu device-a u remote bazi podataka
                ColumnListName = XmlHelpers.GetXmlData("RemoteColumnListName");//Naziv za kolonu naziva inventure u remote bazi podataka.
                ColumnListProductCode = XmlHelpers.GetXmlData("RemoteColumnProductCode");//Naziv za kolonu sifre proizvoda u remote bazi podataka.
                // An optional column left unset is left out of the insert, as "-" is.
                if (ColumnDateTime == "") { ColumnDateTime = "-"; }
                if (ColumnDeviceID == "") { ColumnDeviceID = "-"; }
                if (ColumnListName == "") { ColumnListName = "-"; }
                if (ColumnListProductCode == "") { ColumnListProductCode = "-"; }

                // Table, quantity column and barcode column must be non-empty. Otherwise an admin
                // notice is shown and nothing is sent.
                if ((ColumnQuantity != null && ColumnQuantity != "") && (ColumnBarkod != null && ColumnBarkod != "") && (table != null && table != ""))
                {
                    ShowAlertDialog(GetString(Resource.String.PleaseWaitLabelText));
                    new Thread(() =>
                    {
                        // The worker opens its own SQLite connection and selects rows exactly as
                        // the exports do.
                        SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                        if (XmlHelpers.GetXmlData("DoNotSumQuantityExport") == "1")
                        {
                            itemsToSync = db.Table<ListDetails>().Where(v => v.ListId.Equals(idListe)).ToList();
                        }
                        else
                        {
                            itemsToSync = db.Table<ListDetails>().Where(v => v.ListId.Equals(idListe))
                                .GroupBy(v => new { v.ListDetailsProductName, v.ListDetailsProductCode, v.ListDetailsProductBarcode, v.ListDetailsProductMeasurementUnit, v.ListDetailsProductPrice, v.ListDetailsProductNote })
                                .Select(v => new ListDetails
                                {
                                    ListDetailsProductName = v.First().ListDetailsProductName,
                                    ListDetailsProductCode = v.First().ListDetailsProductCode,
                                    ListDetailsProductBarcode = v.First().ListDetailsProductBarcode,
                                    ListDetailsProductMeasurementUnit = v.First().ListDetailsProductMeasurementUnit,
                                    ListDetailsProductQuantity = v.Sum(p => p.ListDetailsProductQuantity),  // here we are sumemrizing the quantity of same products
                                    ListDetailsProductPrice = v.First().ListDetailsProductPrice,
                                    ListDetailsProductNote = v.First().ListDetailsProductNote,
                                }).ToList();
                        }
                        // Becomes true after the first successful insert.
                        bool anyRowSynced = false;
                        // Each item is inserted on its own connection. A failure shows an alert
                        // for that item, and the loop moves on to the next one.
                        foreach (var item in itemsToSync)
                        {
                            decimal quantity = item.ListDetailsProductQuantity;
                            string ListDetailsProductCode = item.ListDetailsProductCode;
                            string barcode = item.ListDetailsProductBarcode;//proslijedi se barkod iz QRScanera
                            SyncTotal++;

                            // Looked up before the try so the catch can use them.
                            string alertType = GetString(Resource.String.AlertTitle);
                            string alertText = GetString(Resource.String.AlertText);
                            try
                            {
                                // Read for every item. "MSSQL" or an empty value selects the
                                // SqlClient branch, and any other value selects the MySQL client.
                                string serverType = XmlHelpers.GetXmlData("SqlServerType");

                                if (serverType == "MSSQL" || serverType == "")
                                {
                                    SqlConnection connection = new SqlConnection(SqlConnectionHelpers.GetConnectionString(5));
                                    SqlCommand command = new SqlCommand();

                                    //kolone u koje se upisuje
                                    string columns = "";
                                    // A column configured as "-" (or left unset) is left out of
                                    // the insert. For example, with the device column set to "-"
                                    // and the others named, the list starts with the date column:
                                    // "Date,Qty,Barcode,ListName,Code".
                                    if (ColumnDeviceID != "-") { columns = columns + ColumnDeviceID + ","; }
                                    if (ColumnDateTime != "-") { columns = columns + ColumnDateTime + ","; }
                                    if (ColumnQuantity != "-") { columns = columns + ColumnQuantity + ","; }
                                    if (ColumnBarkod != "-") { columns = columns + ColumnBarkod + ","; }
                                    if (ColumnListName != "-") { columns = columns + ColumnListName + ","; }
                                    if (ColumnListProductCode != "-") { columns = columns + ColumnListProductCode + ","; }
                                    // Drops the trailing comma left by the appends.
                                    columns = columns.Remove(columns.Length - 1);

                                    //vrijednosti koje se upisuju
                                    string values = "";
                                    // Placeholders are added under the same conditions and in the
                                    // same order as the columns, so the nth column receives the
                                    // nth placeholder.
                                    if (ColumnDeviceID != "-") { values = values + "@parameter1,"; }
                                    if (ColumnDateTime != "-") { values = values + "@parameter2,"; }
                                    if (ColumnQuantity != "-") { values = values + "@parameter3,"; }
                                    if (ColumnBarkod != "-") { values = values + "@parameter4,"; }
                                    if (ColumnListName != "-") { values = values + "@parameter5,"; }
                                    if (ColumnListProductCode != "-") { values = values + "@parameter6,"; }
                                    values = values.Remove(values.Length - 1);

                                    // A failed check throws into the per-item catch, so the alert
                                    // repeats for every item of the list.
                                    if (columns == string.Empty || values == string.Empty || !IsSafeSqlName(table) || !IsSafeSqlName(columns))
                                    {
                                        throw new Exception(GetString(Resource.String.ProbleWiththeColumnNamesLabelText));
                                    }

                                    // Table and column names are joined into the statement text.
                                    // The row values travel only as parameters.
                                    command.CommandText = "INSERT INTO " + table + " (" + columns + ") VALUES (" + values + ")";

                                    // Parameter names match the placeholders: 1 device id, 2
                                    // timestamp, 3 quantity, 4 barcode, 5 list name, 6 product
                                    // code.
                                    if (ColumnDeviceID != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter1", deviceId);
                                    }
                                    if (ColumnDateTime != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter2", myDateTime);
                                    }
                                    if (ColumnQuantity != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter3", quantity);
                                    }
                                    if (ColumnBarkod != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter4", barcode);
                                    }
                                    if (ColumnListName != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter5", napomena);
                                    }
                                    if (ColumnListProductCode != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter6", ListDetailsProductCode);
                                    }

                                    command.CommandType = CommandType.Text;
                                    command.Connection = connection;
                                    // Open, execute and close happen per item. SyncOK grows only
                                    // after ExecuteNonQuery returns without throwing.
                                    command.Connection.Open();
                                    command.ExecuteNonQuery();
                                    command.Connection.Close();
                                    SyncOK++;
                                    anyRowSynced = true;
                                }
                                else
                                {
                                    // Mirrors the SqlClient branch with the same column rules,
                                    // placeholder names and checks, using MySQL client types.
                                    MySqlConnection connection = new MySqlConnection(SqlConnectionHelpers.GetConnectionStringMySql(5));
                                    MySqlCommand command = new MySqlCommand();

                                    //kolone u koje se upisuje
                                    string columns = "";
                                    if (ColumnDeviceID != "-") { columns = columns + ColumnDeviceID + ","; }
                                    if (ColumnDateTime != "-") { columns = columns + ColumnDateTime + ","; }
                                    if (ColumnQuantity != "-") { columns = columns + ColumnQuantity + ","; }
                                    if (ColumnBarkod != "-") { columns = columns + ColumnBarkod + ","; }
                                    if (ColumnListName != "-") { columns = columns + ColumnListName + ","; }
                                    if (ColumnListProductCode != "-") { columns = columns + ColumnListProductCode + ","; }
                                    columns = columns.Remove(columns.Length - 1);

                                    //vrijednosti koje se upisuju
                                    string values = "";
                                    if (ColumnDeviceID != "-") { values = values + "@parameter1,"; }
                                    if (ColumnDateTime != "-") { values = values + "@parameter2,"; }
                                    if (ColumnQuantity != "-") { values = values + "@parameter3,"; }
                                    if (ColumnBarkod != "-") { values = values + "@parameter4,"; }
                                    if (ColumnListName != "-") { values = values + "@parameter5,"; }
                                    if (ColumnListProductCode != "-") { values = values + "@parameter6,"; }
                                    values = values.Remove(values.Length - 1);

                                    if (columns == string.Empty || values == string.Empty || !IsSafeSqlName(table) || !IsSafeSqlName(columns))
                                    {
                                        throw new Exception(GetString(Resource.String.ProbleWiththeColumnNamesLabelText));
                                    }

                                    command.CommandText = "INSERT INTO " + table + " (" + columns + ") VALUES (" + values + ")";

                                    if (ColumnDeviceID != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter1", deviceId);
                                    }
                                    if (ColumnDateTime != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter2", myDateTime);
                                    }
                                    if (ColumnQuantity != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter3", quantity);
                                    }
                                    if (ColumnBarkod != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter4", barcode);
                                    }
                                    if (ColumnListName != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter5", napomena);
                                    }
                                    if (ColumnListProductCode != "-")
                                    {
                                        command.Parameters.AddWithValue("@parameter6", ListDetailsProductCode);
                                    }

                                    command.CommandType = CommandType.Text;
                                    command.Connection = connection;
                                    command.Connection.Open();
                                    command.ExecuteNonQuery();
                                    connection.Close();

                                    SyncOK++;
                                    anyRowSynced = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // The exception message is appended to the alert text, two line
                                // breaks below it.
                                RunOnUiThread(() => { ShowAlert(alertType, alertText + " \n\n" + ex.Message); });
                            }
                        }
                        // The local connection closes after every item has been tried.
                        db.Close();

                        // One successful insert is enough to show the count and call DeleteList,
                        // even if other items failed.
                        if (anyRowSynced == true)
                        {
                            string messageBody = GetString(Resource.String.SyncingInfo_MessageBody_Part1);
                            string messageBody2 = GetString(Resource.String.SyncingInfo_MessageBody_Part2);
                            // The count sits between two resource parts, for example "part1 12
                            // part2".
                            string snackText = $"{messageBody} {SyncOK} {messageBody2}";
                            RunOnUiThread(() => { InterfaceHelpers.ShowCustomSnackbar(snackText, null, syncDataLayout1, Android.Graphics.Color.White, Android.Graphics.Color.White, Android.Graphics.TypefaceStyle.Normal, CustomSnackbarLenght.LengthLong); });

                            RunOnUiThread(() => { DeleteList(); });
                        }
                        // Posted in every case once the loop ends, so the dialog never stays open
                        // after the sync.
                        RunOnUiThread(() => { DismissDialog(); });
                    }).Start();
                }
                else
                {
                    // Shown when the table, quantity or barcode setting is empty.
                    string alertTitle = GetString(Resource.String.AlertTitle);
                    string alertMessage = GetString(Resource.String.LocalToRemoteSync_AdminNoticeLabelText);
                    ShowAlert(alertTitle, alertMessage);
                }
            }
            else
            {
                // An empty list gets a red, bold snackbar, and nothing is sent.
                string noScannedItemsLabelText = GetString(Resource.String.NoScannedItemsLabelText);
                InterfaceHelpers.ShowCustomSnackbar(noScannedItemsLabelText, null, syncDataLayout1, Android.Graphics.Color.Red, Android.Graphics.Color.White, Android.Graphics.TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
            }
        }

        /// <summary>
        /// Acts only when the DeleteProductList setting is on. It then removes the list's
        /// ListDetails rows and its List row and closes the screen.
        /// </summary>
        private void DeleteList()
        {
            if (XmlHelpers.ReadXmlElementValue("DeleteProductList") == true)
            {
                // Set first so the back button finishes plainly even if it is pressed during the
                // close.
                IsListDeleted = true;

                SQLiteConnection db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);
                string query = "DELETE FROM ListDetails WHERE ListId = ? ";
                db.Query<ListDetails>(query, idListe);

                db.Delete<List>(idListe);

                db.Close();

                Finish();
            }
        }

        /// <summary>
        /// Plain alert with a warning icon. Its OK button only closes it.
        /// </summary>
        private void ShowAlert(string title, string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            string okText = GetString(Resource.String.OkTextLabel);

            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alert.SetPositiveButton(okText, (senderAlert, args) =>
            {
            });
            alert.Show();
        }

        /// <summary>
        /// Does nothing when no dialog exists or it is already hidden, so every path can call it
        /// without tracking state.
        /// </summary>
        private void DismissDialog()
        {
            if (dialog != null && dialog.IsShowing)
            {
                dialog.Dismiss();
            }
        }

        /// <summary>
        /// Appends the given folder path to the "files saved" text.
        /// </summary>
        private void ShowFilesSavedToast(string filePath)
        {
            string filecreatedMsg = GetString(Resource.String.files_saved_label1);
            Toast.MakeText(this, filecreatedMsg + " " + filePath, ToastLength.Long).Show();
        }

        /// <summary>
        /// Inflates the custom progress layout into a dialog that cannot be cancelled by the user.
        /// It replaces the dialog field, so DismissDialog closes the newest one.
        /// </summary>
        void ShowAlertDialog(string title)
        {
            Android.Views.View customView = LayoutInflater.Inflate(Resource.Layout.custom_progress_dialog, null);
            AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(this);
            alertDialogBuilder.SetView(customView);
            alertDialogBuilder.SetTitle(title);
            alertDialogBuilder.SetCancelable(false);
            dialog = alertDialogBuilder.Create();
            dialog.Show();
        }

        /// <summary>
        /// Stores "true" or "false" under RemoveHeadersFromCSVandExcel. The generators read this
        /// stored value, not the checkbox.
        /// </summary>
        private void ChBoxRemoveHeaders_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (chBoxRemoveHeaders.Checked)
            {
                XmlHelpers.InsertXmlData("RemoveHeadersFromCSVandExcel", "true");
            }
            else
            {
                XmlHelpers.InsertXmlData("RemoveHeadersFromCSVandExcel", "false");
            }
        }

        //Open new app in Google Play
        public void OpenNewAppInGooglePlay()
        {
            // Tries the store app's market scheme first. If no app handles it,
            // ActivityNotFoundException falls back to the same listing through a web address.
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=com.zalterex.MobileInventory");
            Intent intent = new Intent(Intent.ActionView, uri);
            // The listing opens as a separate task that does not stay in history.
            intent.AddFlags(ActivityFlags.NewDocument | ActivityFlags.NoHistory | ActivityFlags.MultipleTask);
            try
            {
                StartActivity(intent);
            }
            catch (Android.Content.ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.zalterex.MobileInventory")));
            }
        }
    }
}
