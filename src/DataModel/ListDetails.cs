/*
 * One product line in a saved list. It copies the product's fields, adds a note, and keeps
 * quantity and price as decimal.
 */
using SQLite;

namespace DroidApp.DataModel
{
    public class ListDetails
    {
        [PrimaryKey, AutoIncrement]
        public int ListDetailsId { get; set; }
        /// <summary>
        /// Has no foreign key attribute. Matching rows to a List relies on the code that writes
        /// this value.
        /// </summary>
        public int ListId { get; set; }
        public string ListDetailsProductBarcode { get; set; }
        public string ListDetailsProductName { get; set; }
        public string ListDetailsProductMeasurementUnit { get; set; }
        public decimal ListDetailsProductQuantity { get; set; }
        public decimal ListDetailsProductPrice { get; set; }
        public string ListDetailsProductCode { get; set; }
        public string ListDetailsProductNote { get; set; }
    }
}
