/*
 * Loads the names of all Product rows from the SQLite file AppDB.db in the personal folder into a
 * public list. The connection is opened and closed within one call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SQLite;

namespace DroidApp.Service
{
    public class LoadProductsService
    {
        SQLiteConnection dbConn;
        /// <summary>
        /// Filled only by loaddata. It is never cleared, so calling loaddata twice adds every name
        /// a second time.
        /// </summary>
        public List<string> products = new List<string>();

        public LoadProductsService()
        {

        }
        public void loaddata()
        {

            var dbName = "AppDB.db";
            var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            dbConn = new SQLiteConnection(Path.Combine(folderPath, dbName));
            // Table<Product> is lazy. The rows are read while the foreach below runs, so the
            // connection must stay open until the loop ends.
            var query = dbConn.Table<DataModel.Product>();
            
            foreach (DataModel.Product item in query)
            {

                products.Add(item.ProductName);
                Console.WriteLine("proizvod -> " + item.ProductName);
            }
            // Closed only after the loop finishes. An exception during the read skips this call.
            dbConn.Close();

            products.ForEach(x => {
                Console.WriteLine(x);
            });

        }
    }
}
