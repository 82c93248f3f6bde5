// Stand-in for Mono.Android's Android.Database.Sqlite (SQLiteDatabase, DatabaseOpenFlags,
// SQLiteOpenHelper), handing on to sqlite-net's SQLite.SQLiteConnection.
using System;

namespace Android.Database.Sqlite
{
    [Flags]
    public enum DatabaseOpenFlags
    {
        OpenReadwrite = 0x00000000,
        OpenReadonly = 0x00000001,
        CreateIfNecessary = 0x10000000,
    }

    public sealed class SQLiteDatabase : Java.Lang.Object
    {
        public interface ICursorFactory : Android.Runtime.IJavaObject { }

        readonly SQLite.SQLiteConnection connection;
        SQLiteDatabase(SQLite.SQLiteConnection connection) { this.connection = connection; }

        /// <summary>Opens the file at path; without CreateIfNecessary a missing file fails to open.</summary>
        public static SQLiteDatabase OpenDatabase(string path, ICursorFactory factory, DatabaseOpenFlags flags)
        {
            var open = (flags & DatabaseOpenFlags.OpenReadonly) != 0
                ? SQLite.SQLiteOpenFlags.ReadOnly : SQLite.SQLiteOpenFlags.ReadWrite;
            if ((flags & DatabaseOpenFlags.CreateIfNecessary) != 0) open |= SQLite.SQLiteOpenFlags.Create;
            return new SQLiteDatabase(new SQLite.SQLiteConnection(path, open | SQLite.SQLiteOpenFlags.FullMutex));
        }

        /// <summary>Runs one statement that returns no rows.</summary>
        public void ExecSQL(string sql) => connection.Execute(sql);

        public void Close() => connection.Close();
    }

    /// <summary>Holds the name and version of the app's database; the app calls its
    /// OnCreate/OnUpgrade itself.</summary>
    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        protected SQLiteOpenHelper(Android.Content.Context context, string name,
            SQLiteDatabase.ICursorFactory factory, int version) { }

        public abstract void OnCreate(SQLiteDatabase db);
        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
    }
}
