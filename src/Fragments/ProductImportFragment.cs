/*
 * Lets the user pick a CSV or Excel file and replaces every product in the local SQLite Product
 * table with its rows. A file chosen through FilePicker, or returned to OnActivityResult under
 * request code 501, is kept as fileResult. LoadDataPath then records its path, name and extension,
 * shows the file panel and starts the import at once; the import button runs it again for the
 * stored extension. ReadCSV and ReadExcel show a non-cancelable loading dialog, block touches on
 * the window and work on a new thread. All UI changes are posted back with RunOnUiThread, which
 * dismisses the dialog and restores touch in both outcomes and resets the view only on success.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Service.Carrier;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Android.Graphics;
using DroidApp.Helpers;
using DroidApp.DataModel;
using Android.Net;
using Xamarin.Essentials;
using Log = Android.Util.Log;
using static Android.Provider.DocumentsContract;
using SQLite;
using System.Threading;
using Android.Content.Res;
using Android.Icu.Text;
using Syncfusion.XlsIO;
using DroidApp.Activities;

namespace DroidApp.Fragments
{
    public class ProductImportFragment : AndroidX.Fragment.App.Fragment
    {
        #region Controls

        Button btnInstructions;
        Button btnSelectFile;
        Button btnImportData;
        ImageView btnDeselectData;


        /// <summary>
        /// The view every snackbar on this screen is anchored to.
        /// </summary>
        RelativeLayout LayoutMain;
        LinearLayout layoutScreenContainer;
        /// <summary>
        /// Hidden at creation and by ResetView, shown by LoadDataPath while a file is chosen.
        /// </summary>
        RelativeLayout contentLoadedFile;

        TextView lblFileName;
        #endregion

        /// <summary>
        /// Replaced by each ShowLoadingDialog call. DismisLoadingDialog only ever sees the most
        /// recent dialog.
        /// </summary>
        AndroidX.AppCompat.App.AlertDialog LoadingDialog;

        /// <summary>
        /// Set by LoadDataPath and emptied by ResetView. Only FileExtension decides which reader
        /// runs; the imports open the file through fileResult.
        /// </summary>
        string FilePath;
        string FileName;
        string FileExtension;

        /// <summary>
        /// Kept so the background import can reopen the chosen file's stream; set with each
        /// readable file, from the picker or the activity result.
        /// </summary>
        FileResult fileResult;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your fragment here
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_test2, container, false);

            // izvlačenje forme
            LayoutMain = view.FindViewById<RelativeLayout>(Resource.Id.layoutMain);
            layoutScreenContainer = view.FindViewById<LinearLayout>(Resource.Id.layoutScreenContainer);
            contentLoadedFile = view.FindViewById<RelativeLayout>(Resource.Id.contentLoadedFile);

            lblFileName = view.FindViewById<TextView>(Resource.Id.lblFileName);

            // podešavanje forme
            contentLoadedFile.Visibility = ViewStates.Gone;

            // podešavanje kontrola
            btnDeselectData = view.FindViewById<ImageView>(Resource.Id.btnDeselectImportData);
            // Clears the chosen file without touching the database.
            btnDeselectData.Click += BtnDeselectData_Click;

            btnImportData = view.FindViewById<Button>(Resource.Id.btnImportDataStart);
            // Runs the import again for the stored extension. After ResetView the extension is
            // empty, so it goes to the Excel reader.
            btnImportData.Click += BtnImportData_Click;

            btnInstructions = view.FindViewById<Button>(Resource.Id.btnShowInstruction);
            btnInstructions.Click += BtnInstructions_Click;

            btnSelectFile = view.FindViewById<Button>(Resource.Id.btnSelectFile);
            btnSelectFile.Click += BtnSelectFile_Click;

            return view;
        }

        private async void BtnSelectFile_Click(object sender, EventArgs e)
        {
            // Passing null gives no type filter, so any file can come back. The extension check
            // below filters it, and a cancelled pick returns null.
            var result = await FilePicker.PickAsync(null);

            // Izlazak iz funkcije u slučaju da nije dat fajl
            // Završetak procesa
            if (result == null) return;

            string filePath = result.FullPath;
            string fileName = result.FileName;

            // razdvajanje stringa iz Uri koji nam u sebi nosi nastavak fajla koji je zadat
            string fileExtension = System.IO.Path.GetExtension(fileName).TrimStart('.').ToLower();

            // provjera dali je čitljvi tip fajla

            if (fileExtension == "csv" || fileExtension == "xlsx" || fileExtension == "xls")
            {
                // Stored before LoadDataPath, because the import thread it starts opens this
                // result's stream.
                fileResult = result;
                LoadDataPath(filePath, fileName, fileExtension);
            }
            else
            {
                string snackbarText = GetString(Resource.String.data_import_file_import_error);

                // A red snackbar with no button. The previously chosen file, if any, stays
                // selected.
                InterfaceHelpers.ShowCustomSnackbar(snackbarText, null, LayoutMain, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
            }
        }

        private void BtnInstructions_Click(object sender, EventArgs e)
        {
            // Opens the instructions screen, which shows the four instruction pages.
            Intent intent = new Intent(Activity, typeof(DataImportInstructionsActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Any extension other than "csv" goes to the Excel reader.
        /// </summary>
        private void BtnImportData_Click(object sender, EventArgs e)
        {

            if (FileExtension == "csv")
            {
                ReadCSV();
            }
            else
            {
                ReadExcel();
            }
        }

        /// <summary>
        /// Loads the first worksheet of the chosen workbook into Product, one row per line after
        /// the header. It uses the same column order as ReadCSV.
        /// </summary>
        private void ReadExcel()
        {
            ShowLoadingDialog();

            // Blocks all touches on the window while the import runs. ReturnControlToUser clears
            // the flag on both the success path and the error path.
            Activity.Window.SetFlags(WindowManagerFlags.NotTouchable, WindowManagerFlags.NotTouchable);

            // The thread only starts the async lambda. After the await, the rest can continue on a
            // pool thread, so every view change below goes through RunOnUiThread.
            Thread thread = new Thread(async () =>
            {
                // Counts inserted rows. It decides the commit, the error for an empty sheet and
                // the number in the success message.
                int counter = 0;
                try
                {

                    using ExcelEngine excelEngine = new ExcelEngine();

                    // Writes the stored path to the console. The file itself is read from
                    // fileResult.
                    Console.WriteLine(FilePath);

                    //Create a workbook
                    IWorkbooks workbooks = excelEngine.Excel.Workbooks;

                    using var stream = await fileResult.OpenReadAsync();
                    // Only the first worksheet is read. Any other sheets are ignored.
                    IWorksheet worksheet = workbooks.Open(stream).Worksheets[0];

                    // How to read the whole table

                    NumberStyles style = NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent | NumberStyles.AllowThousands;

                    //Establish connection with database
                    using SQLiteConnection connection = new SQLiteConnection(SqlConnectionHelpers.SQLiteDatabasePath());
                    // The delete and the inserts are one transaction, committed only when rows were
                    // read: a failure or an empty file leaves the table as it was.
                    connection.BeginTransaction();
                    // Izbriši tabelu prije 
                    connection.Query<Product>("DELETE FROM Product");

                    // With i starting at 1 and targetRow = i + 1, rows 2 through rows are read. A
                    // Length of 5 gives rows 2 to 5 and four products, so the first row is treated
                    // as a header.
                    int rows = worksheet.Rows.Length;

                    for (int i = 1; i < rows; i++)
                    {
                        int targetRow = i + 1;
                        decimal quatity = new decimal();
                        decimal price = new decimal();
                        // The TryParse result is ignored. A cell that fails to parse still inserts
                        // the product, with 0 for that value.
                        decimal.TryParse(worksheet["E" + targetRow].Value, style, null, out quatity);
                        decimal.TryParse(worksheet["F" + targetRow].Value, style, null, out price);

                        // Columns A to F map to name, code, barcode, unit, quantity and price.
                        // This matches fields 0 to 5 in ReadCSV.
                        Product ProductDetails = new Product()
                        {
                            ProductName = worksheet["A" + targetRow].Value,
                            ProductCode = worksheet["B" + targetRow].Value,
                            ProductBarcode = worksheet["C" + targetRow].Value,
                            ProductMeasurementUnit = worksheet["D" + targetRow].Value,
                            ProductQuantity = quatity,
                            ProductPrice = price
                        };
                        connection.Insert(ProductDetails);
                        counter++;
                    }

                    if (counter > 0) connection.Commit();
                    // The using declaration disposes the connection again when the try block ends.
                    connection.Close();

                    // A sheet with only a header gives zero rows and is shown as an error; its
                    // delete was not committed.
                    if (counter == 0)
                    {
                        throw new InvalidOperationException("Invalid file");
                    }

                    // For example, 12 rows give the success text, " 12 ", and the products label.
                    string snackbarText = GetString(Resource.String.data_import_successfull) + " " + counter + " " + GetString(Resource.String.data_import_column_products);
                    string snackbarButton = GetString(Resource.String.generic_close_window);

                    //Message shows 
                    Activity.RunOnUiThread(() =>
                    {
                        // A white snackbar with a close button, shown only after a successful
                        // commit.
                        InterfaceHelpers.ShowCustomSnackbar(snackbarText, snackbarButton, LayoutMain, Color.White, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                    });

                    Activity.RunOnUiThread(() =>//Order in which the methods are called may be relevant
                    {
                        DismisLoadingDialog();
                    });

                    // Clears the NotTouchable flag set before the thread started.
                    Activity.RunOnUiThread(() =>
                    {
                        ReturnControlToUser();
                    });

                    // Only the success path resets. After an error the file stays selected, so the
                    // import button can retry it.
                    Activity.RunOnUiThread(() =>
                    {
                        ResetView();
                    });
                }
                catch (Exception ex)
                {
                    // Covers a file that will not open, a bad workbook, an empty sheet and
                    // database errors. Each of these leaves the product table as it was before the
                    // transaction.
                    string snackbarText = GetString(Resource.String.data_import_file_import_error);

                    Activity.RunOnUiThread(() =>
                    {
                        InterfaceHelpers.ShowCustomSnackbar(snackbarText, null, LayoutMain, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                    });

                    Activity.RunOnUiThread(() =>//Order in which the methods are called may be relevant
                    {
                        DismisLoadingDialog();
                    });

                    Activity.RunOnUiThread(() =>
                    {
                        ReturnControlToUser();
                    });

                    // Only the message is logged. The stack trace is dropped.
                    Console.WriteLine("GREŠKA => :" + ex.Message);
                }
            });
            thread.Start();
        }

        /// <summary>
        /// Loads a semicolon-separated file into Product, one product per line after the first. It
        /// uses the same dialog, touch blocking, transaction and UI sequence as ReadExcel.
        /// </summary>
        private void ReadCSV()
        {
            ShowLoadingDialog();

            Activity.Window.SetFlags(WindowManagerFlags.NotTouchable, WindowManagerFlags.NotTouchable);

            Thread thread = new Thread(async () =>
            {
                int counter = 0;
                try
                {
                    // Read through fileResult, so both a picked file and a path from
                    // OnActivityResult open the same way.
                    using var stream = await fileResult.OpenReadAsync();

                    using StreamReader reader = new StreamReader(stream);

                    // ignore header line
                    reader.ReadLine();

                    //Establish connection with database
                    using SQLiteConnection connection = new SQLiteConnection(SqlConnectionHelpers.SQLiteDatabasePath());
                    // The delete and the inserts are one transaction, committed only when rows were
                    // read: a failure or an empty file leaves the table as it was.
                    connection.BeginTransaction();
                    // Izbriši tabelu prije 
                    connection.Query<Product>("DELETE FROM Product");

                    // For example, the line "Milk;M01;123;pcs;10;2.50" gives name Milk, code M01,
                    // barcode 123, unit pcs, quantity 10 and price 2.50, under a culture whose
                    // decimal point is a dot.
                    while (!reader.EndOfStream)
                    {
                        // Each line needs at least six fields, or the index below throws and the
                        // import stops, its rows not committed.
                        string[] itemDetails = reader.ReadLine().Split(';');
                        // Counted before the fields are read, but any failing line aborts the
                        // whole import. A finished loop therefore means every counted line was
                        // inserted.
                        counter++;

                        // Same parse rules as in ReadExcel. A value that fails to parse becomes 0
                        // rather than stopping the import.
                        NumberStyles style = NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent | NumberStyles.AllowThousands;
                        decimal quatity = new decimal();
                        decimal price = new decimal();
                        decimal.TryParse(itemDetails[4], style, null, out quatity);
                        decimal.TryParse(itemDetails[5], style, null, out price);

                        Product ProductDetails = new Product()
                        {
                            ProductBarcode = itemDetails[2],
                            ProductCode = itemDetails[1],
                            ProductName = itemDetails[0],
                            ProductMeasurementUnit = itemDetails[3],
                            ProductQuantity = quatity,
                            ProductPrice = price
                        };
                        connection.Insert(ProductDetails);
                    }

                    if (counter > 0) connection.Commit();
                    // Closing here comes before the count check. An empty file still releases the
                    // reader and the connection before it throws.
                    reader.Close();
                    connection.Close();

                    // Only a file with just a header line reaches this; its delete was not
                    // committed.
                    if (counter == 0)
                    {
                        throw new InvalidOperationException("Invalid file");
                    }

                    string snackbarText = GetString(Resource.String.data_import_successfull) + " " + counter + " " + GetString(Resource.String.data_import_column_products);
                    string snackbarButton = GetString(Resource.String.generic_close_window);

                    //Message shows 
                    Activity.RunOnUiThread(() =>
                    {
                        // After a successful import, the same posted sequence runs as in
                        // ReadExcel: snackbar, dialog dismissal, touch restore, then reset.
                        InterfaceHelpers.ShowCustomSnackbar(snackbarText, snackbarButton, LayoutMain, Color.White, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthShort);
                    });

                    Activity.RunOnUiThread(() =>//Order in which the methods are called may be relevant
                    {
                        DismisLoadingDialog();
                    });

                    Activity.RunOnUiThread(() =>
                    {
                        ReturnControlToUser();
                    });

                    Activity.RunOnUiThread(() =>
                    {
                        ResetView();
                    });
                }
                catch (Exception ex)
                {
                    string snackbarText = GetString(Resource.String.data_import_file_import_error);

                    Activity.RunOnUiThread(() =>
                    {
                        // The red error snackbar has no button. The file stays selected, so the
                        // import can be retried.
                        InterfaceHelpers.ShowCustomSnackbar(snackbarText, null, LayoutMain, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                    });

                    Activity.RunOnUiThread(() =>//Order in which the methods are called may be relevant
                    {
                        DismisLoadingDialog();
                    });

                    Activity.RunOnUiThread(() =>
                    {
                        ReturnControlToUser();
                    });

                    Console.WriteLine("GREŠKA => :" + ex.Message);
                }
            });
            thread.Start();
        }

        private void BtnDeselectData_Click(object sender, EventArgs e)
        {
            // Only the screen state is cleared. Products already imported stay in the database.
            ResetView();
        }

        /// <summary>
        /// Clears the chosen file and hides its panel with the import button.
        /// </summary>
        void ResetView()
        {
            // fileResult is left as it was. Only these fields and the panel are cleared.
            FilePath = string.Empty;
            FileName = string.Empty;
            FileExtension = string.Empty;
            contentLoadedFile.Visibility = ViewStates.Gone;
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Handles only request code 501 with data present. The path is read from the FILE_PATH
            // extra.
            if (requestCode == 501 && data != null)
            {
                string filePath = data.GetStringExtra("FILE_PATH");

                // For example, a path ending in "/exports/stock.csv" gives "stock.csv".
                string fileName = Android.Net.Uri.Parse(filePath).LastPathSegment;

                // razdvajanje stringa iz Uri koji nam u sebi nosi nastavak fajla koji je zadat
                string fileExtension = System.IO.Path.GetExtension(fileName).TrimStart('.').ToLower();

                // provjera dali je čitljvi tip fajla

                if (fileExtension == "csv" || fileExtension == "xlsx" || fileExtension == "xls")
                {
                    // Wrapped in a FileResult so the import thread opens it the same way as a
                    // picked file.
                    fileResult = new FileResult(filePath);
                    LoadDataPath(filePath, fileName, fileExtension.ToLower());
                }
                else
                {
                    string snackbarText = GetString(Resource.String.data_import_file_import_error);

                    InterfaceHelpers.ShowCustomSnackbar(snackbarText, null, LayoutMain, Color.Red, Color.White, TypefaceStyle.Bold, CustomSnackbarLenght.LengthLong);
                }
            }

        }

        /// <summary>
        /// Records the file, shows its name and starts the import at once. So choosing a file
        /// already replaces the product table, without a press of the import button.
        /// </summary>
        void LoadDataPath(string path, string fileName, string fileExtension)
        {
            FilePath = path;
            FileName = fileName;
            FileExtension = fileExtension;

            lblFileName.Text = fileName;
            contentLoadedFile.Visibility = ViewStates.Visible;

            if (FileExtension == "csv")
            {
                ReadCSV();
            }
            else
            {
                ReadExcel();
            }

        }

        public void ReturnControlToUser()
        {
            // Undoes the NotTouchable flag from ReadCSV or ReadExcel. Both threads post this call
            // in either outcome.
            Activity.Window.ClearFlags(WindowManagerFlags.NotTouchable);
        }

        //Shows loading dialog
        public void ShowLoadingDialog()
        {
            //Inflate layout for dialog
            View mView = Activity.LayoutInflater.Inflate(Resource.Layout.loading_layout, null);

            // Each call builds a new dialog, which replaces the LoadingDialog reference.
            AndroidX.AppCompat.App.AlertDialog.Builder mBuilder = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);
            mBuilder.SetView(mView);

            string title = GetString(Resource.String.loading_title);
            mBuilder.SetTitle(title);

            // Back and outside taps cannot close it. Only DismisLoadingDialog does, after the
            // thread posts it.
            mBuilder.SetCancelable(false);

            LoadingDialog = mBuilder.Create();
            LoadingDialog.Show();
        }

        //Dismis loading dialog
        public void DismisLoadingDialog()
        {
            // The IsShowing check makes a dismiss of an already closed dialog do nothing.
            if (LoadingDialog.IsShowing)
            {
                LoadingDialog.Dismiss();
            }
        }
    }
}
