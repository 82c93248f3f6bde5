using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using AndroidX.AppCompat.App;
using DroidApp.DataModel;
using DroidApp.Helpers;
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;

namespace DroidApp.Activities
{
    /// <summary>
    /// The explicit Name fixes the Java class name the launcher uses, so renaming the C# class does
    /// not change the entry point.
    /// </summary>
    [Activity(Name = "hr.zalterex.brzainventura.SplashScreenActivity",
                Label = "@string/ApplicationName",
                MainLauncher = true,
                Theme = "@style/SplashTheme",
                ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait
             )]
    public class SplashScreenActivity : AppCompatActivity
    {
        int DATABASE_OLD_VERSION;
        int DATABASE_NEW_VERSION;

        /// <summary>
        /// Entry point of the app: reads the stored database version and the version the code
        /// expects before touching the database file.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Xamarin.Essentials must be initialised with this activity before any of its APIs are
            // used.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);

            DATABASE_OLD_VERSION = XmlHelpers.GetDatabaseVersion("AppDatabaseVersion");
            DATABASE_NEW_VERSION = DatabaseHelper.DATABASE_VERSION;

            CreateOrCheckDatabase();
        }
        
        /// <summary>
        /// Ako datoteka baze postoji, po potrebi se nadograđuje na novu verziju i provjeravaju se tablice.
        /// Ukoliko datoteka ne postoji, kreiram tablice.
        /// Nakon rutine startam aplikaciju.
        /// </summary>
        private void CreateOrCheckDatabase()
        {
            var databasePath = SqlConnectionHelpers.GetSQLiteConnectionData();

            if (File.Exists(databasePath))
            {
                var db = Android.Database.Sqlite.SQLiteDatabase.OpenDatabase(databasePath, null, Android.Database.Sqlite.DatabaseOpenFlags.OpenReadwrite);

                try
                {
                    DatabaseHelper helper = new DatabaseHelper(this);

                    // Upgrade only runs when the stored version is lower; an equal or higher
                    // stored version leaves the schema as it is.
                    if (DATABASE_OLD_VERSION < DATABASE_NEW_VERSION)
                    {
                        helper.OnUpgrade(db, DATABASE_OLD_VERSION, DATABASE_NEW_VERSION);
                    }

                    // The Android handle is closed before CheckTables opens its own SQLite-net
                    // connection to the same file.
                    db.Close();
                    CheckTables();
                }
                catch (Exception ex)
                {
                    // On a failed upgrade the error is logged, the handle is still closed and the
                    // tables are checked before the app starts.
                    System.Console.WriteLine("Exception: " + ex);
                    db.Close();
                    System.GC.Collect();
                    CheckTables();
                }
            }
            else
            {
                // With no file yet, opening the SQLite-net connection creates it, and the tables
                // are created below.
                CheckTables();
            }

            StartApplication();
        }
        /// <summary>
        /// Function for checking if table exists, and if not - creates it.
        /// </summary>
        private void CheckTables()
        {
            // The second argument makes SQLite-net store DateTime values as ticks.
            var db = new SQLiteConnection(SqlConnectionHelpers.GetSQLiteConnectionData(), true);

            // CreateTable creates a missing table and adds columns missing from an existing one,
            // so it is safe on every start.
            db.CreateTable<Product>();
            db.CreateTable<List>();
            db.CreateTable<ListDetails>();

            db.Close();
        }

        /// <summary>
        /// Pokretanje glavne aktivnosti:
        /// </summary>
        private void StartApplication()
        {
            // The splash activity is finished, so Back from MainActivity leaves the app instead of
            // returning to it.
            Intent intent = new Intent(this, typeof(MainActivity));
            StartActivity(intent);
            Finish();
        }
    }
}
