/*
 * One row of the local Product table. The import screen empties this table and refills it, and the
 * new-product form adds rows to it.
 */
using SQLite;

namespace DroidApp.DataModel
{
    public class Product
    {
        /// <summary>
        /// Left at 0 by the code that builds products. SQLite assigns the value on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ProductId { get; set; }
        public string ProductBarcode { get; set; }
        public string ProductName { get; set; }
        public string ProductMeasurementUnit { get; set; }
        public decimal ProductQuantity { get; set; } 
        public decimal ProductPrice { get; set; }
        public string ProductCode { get; set; }
    }
}
