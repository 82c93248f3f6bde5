/*
 * A saved list, stored in SQLite with an auto-increment ListId. ListDetails rows carry a ListId of
 * the same name.
 */
using System;
using SQLite;

namespace DroidApp.DataModel
{
    public class List
    {
        [PrimaryKey, AutoIncrement]
        public int ListId { get; set; }
        public string ListTitle { get; set; }
        public DateTime ListDate { get; set; }
        public int ListProductsCount { get; set; }
        public string ListUser { get; set; }

    }
}
