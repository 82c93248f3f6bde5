/*
 * Creates and upgrades the app's SQLite database through Android's SQLiteOpenHelper. Creating the
 * database goes through the upgrade path from version 0. That path reads a SQL script from the app
 * assets and runs it one statement at a time. The constructor must receive a context, because the
 * script is read through that context's assets.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Database.Sqlite;
using Android.Widget;
using Android.OS;
using Android;
using Android.Content.PM;
using Android.Provider;
using System.IO;
using Environment = Android.OS.Environment;
using Android.Content.Res;
using Java.IO;
using DroidApp.DataModel;
using SQLite;
using Android.Text;
using System.Diagnostics;

namespace DroidApp.Helpers
{
    /// <summary>
    /// Opens the app database by name and runs a bundled SQL script when creating it or upgrading
    /// from version 0.
    /// </summary>
    public class DatabaseHelper : SQLiteOpenHelper
    {

        /// <summary>
        /// The base class compares this number with the version stored in the database file, and
        /// calls OnUpgrade when the stored version is lower.
        /// </summary>
        public static int DATABASE_VERSION = 1;
        public static string DATABASE_NAME = "AppDB.db";

         

        /// <summary>
        /// Kept only so that OnUpgrade can reach the asset manager.
        /// </summary>
        Context Context;

        public DatabaseHelper(Context context)
      : base(context, DATABASE_NAME, null, DATABASE_VERSION)
        {
            Context = context;
        }

        /// <summary>
        /// A fresh database is brought from version 0 by the same script as an upgrade.
        /// </summary>
        public override void OnCreate(SQLiteDatabase db)
        {
            OnUpgrade(db, 0, DATABASE_VERSION);
        }

        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        {
            // Only an old version of 0 runs a script. For any other old version, OnUpgrade changes
            // nothing.
            if(oldVersion == 0)
            {
                System.Console.WriteLine("Postoji starija verzija baze (v. 0) __> RUN ReadAndExecuteSQLScript()");
                var fileName = "SQLiteFrom0To1.sql";
                ReadAndExecuteSQLScript(db, Context, fileName);
            }               
        }

        /// <summary>
        /// Opens the named asset and runs it as SQL. Errors are logged and thrown on, so a failed
        /// script fails the upgrade.
        /// </summary>
        private void ReadAndExecuteSQLScript(SQLiteDatabase db, Context ctx, string fileName)
        {
            // An empty or null name returns without touching the database, so the create or
            // upgrade finishes with no tables.
            if (TextUtils.IsEmpty(fileName))
            {
                System.Console.WriteLine("Ne postoji naziv datoteke!");
                return;
            }

            else
            {
                System.Console.WriteLine("Script found. Executing...");

                var assest = ctx.Assets;
                BufferedReader reader = null;

                try
                {
                    // A missing asset makes Open throw. The catch below logs that and rethrows it.
                    var inStream = assest.Open(fileName);

                    reader = new BufferedReader(new InputStreamReader(inStream));

                    ExecuteSQLScript(db, reader);
                }
                catch(Exception ex)
                {
                    System.Console.WriteLine("Exception:_____________________________________" + ex);
                    throw;
                }
                finally
                {
                    // Closing runs on both success and failure. A failed close is only logged, so
                    // it cannot replace the exception from the script.
                    if(reader != null)
                    {
                        try
                        {
                            reader.Close();
                        }
                        catch(Java.IO.IOException io)
                        {
                            System.Console.WriteLine("IOException:________________________________________" + io);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Android's ExecSQL runs a single statement, so the script is split up here. Lines are
        /// joined with newlines until a line ends in ';', and then the whole buffer runs.
        /// </summary>
        private void ExecuteSQLScript(SQLiteDatabase db, BufferedReader reader)
        {
            var timer = new Stopwatch();
            timer.Start();
            string line;
            var statement = new StringBuilder();

            while((line = reader.ReadLine()) != null)
            {
                statement.Append(line);
                statement.Append("\n");

                // For example, "CREATE TABLE t(" followed by "id INTEGER);" runs as one call. A
                // line with a space after its ';' does not count as an end. Text after the last
                // line ending in ';' never runs.
                if (line.EndsWith(";"))
                {
                    db.ExecSQL(statement.ToString());
                    statement = new StringBuilder();
                }
            }
            timer.Stop();
            System.Console.WriteLine("Time elapsed: {0}", timer.Elapsed);
        }
    }
}
