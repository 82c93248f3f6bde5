namespace DroidApp.Helpers
{
    public static class Constants
    {
        /// <summary>
        /// The app's SQLite file in the Personal folder, the same name as
        /// SqlConnectionHelpers.GetSQLiteConnectionData uses.
        /// </summary>
        public const string DatabaseName = "AppDB.db";
    }
}
