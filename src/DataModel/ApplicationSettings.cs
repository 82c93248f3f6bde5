/*
 * Plain holder for the application's settings. It covers the link to a remote database,
 * column-name mappings for local and remote tables, contact strings, and on/off options. Most
 * switches are ints rather than bools. The SQLite import is present, but no attribute from it is
 * applied, so no primary key is declared.
 */
using SQLite;

namespace DroidApp.DataModel
{
    public class ApplicationSettings
    {
        /// <summary>
        /// An int, like the other switches in this class. The shown code sets no range for it.
        /// </summary>
        public int FirstRun { get; set; }

        public string XmlVersion { get; set; }
        public int AppDatabaseVersion { get; set; }

        /// <summary>
        /// The connection values for the remote database are held here as plain strings, next to
        /// the query text in SQLQuery.
        /// </summary>
        public string ServerIp { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseUser { get; set; }
        public string DatabasePass { get; set; }
        public string SQLQuery { get; set; }
        /// <summary>
        /// These Local and Remote strings hold column names as text. Code that builds queries from
        /// them has to quote or check them itself.
        /// </summary>
        public string LocalColumnProductName { get; set; }
        public string LocalColumnProductBarcode { get; set; }
        public string LocalColumnProductMUnit { get; set; }
        public string LocalColumnProductQuantity { get; set; }
        public string LocalColumnProductPrice { get; set; }
        public string LocalColumnProductCode { get; set; }
        public string RemoteTableName { get; set; }
        public string RemoteColumnDateTime { get; set; }
        public string RemotColumnProductBarcode { get; set; }
        public string RemoteColumnDeviceID { get; set; }
        public string RemoteColumnProductQuantity { get; set; }
        public string RemoteColumnListName { get; set; }
        public string RemoteColumnProductCode { get; set; }
        public string SyncDate { get; set; }
        public int ProductSearch { get; set; }
        public string Email { get; set; }
        public string DeviceId { get; set; }
        public int LoadProductList { get; set; }
        public int DeleteProductList { get; set; }
        public int KeepScreenOn { get; set; }
        public int DisableAutoOpenkeyboard { get; set; }
        public int RemoteDatabase { get; set; }
        public string ZalterexContactPhone { get; set; }
        public string ZalterexWebAddress { get; set; }
        public string ZalterexEmailAddress { get; set; }
        public int EnableGS1 { get; set; }
        public string GS1Country { get; set; }
        public string SqlServerType { get; set; }
        public int BarcodeAlphanumericAllowed { get; set; }
        /// <summary>
        /// Held as text even though it is named as a length, so a reader must parse it before use.
        /// </summary>
        public string BarcodeTrimLength { get; set; }
        public int DoNotSumQuantityExport { get; set; }
        /// <summary>
        /// A string, unlike the int switches around it, so it must be compared as text.
        /// </summary>
        public string RemoveHeadersFromCSVandExcel { get; set; }
    }
}
