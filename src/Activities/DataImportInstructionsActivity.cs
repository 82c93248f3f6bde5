/*
 * Shows two instruction images, one for spreadsheet imports and one for CSV imports, in a language
 * chosen from the device locale, with a back button that closes the screen.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Widget;

namespace DroidApp.Activities
{
    [Activity(Label = "")]
    public class DataImportInstructionsActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        Button btnBack;

        ImageView ExcelImage;
        ImageView CsvImage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.DataImportInstructions);

            ExcelImage = FindViewById<ImageView>(Resource.Id.xlsWorkBook);
            CsvImage = FindViewById<ImageView>(Resource.Id.csvFile);

            LoadImages();

            btnBack = FindViewById<Button>(Resource.Id.btn_dataImportInstructionsBack);
            btnBack.Click += (sender, e) => { Finish(); };
        }

        private void LoadImages()
        {
            string local = Java.Util.Locale.Default.Language;
            // Language holds the locale's language code, so hr and de get their own images and any
            // other language falls back to the English ones.
            if (local == "hr")
            {
                ExcelImage.SetImageResource(Resource.Drawable.excel_instructions_hr);
                CsvImage.SetImageResource(Resource.Drawable.csv_instructions_hr);
            }
            else if (local == "de")
            {
                ExcelImage.SetImageResource(Resource.Drawable.excel_instructions_de);
                CsvImage.SetImageResource(Resource.Drawable.csv_instructions_de);
            }
            else
            {
                ExcelImage.SetImageResource(Resource.Drawable.excel_instructions_en);
                CsvImage.SetImageResource(Resource.Drawable.csv_instructions_en);
            }
        }
    }
}
