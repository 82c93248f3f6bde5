/*
 * Builds the settings the app connects with: connection strings for a server database, in a
 * generic and a MySQL form, each with an optional timeout, plus the local SQLite file path. Every
 * string reads the same four keys through XmlHelpers.GetXmlData at call time, and
 * IsConnectionStringRedy reports whether those keys are filled. TableAlias is a separate text
 * helper that picks the name used to qualify columns from a query's FROM clause.
 */
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace DroidApp.Helpers
{
    public static class SqlConnectionHelpers
    {
        public static string GetConnectionString()
        {
            // The builder quotes a value that holds ';' or '=', so a setting never splits into
            // extra keys.
            var ServerIp = XmlHelpers.GetXmlData("ServerIp");
            var Database = XmlHelpers.GetXmlData("DatabaseName");
            var User = XmlHelpers.GetXmlData("DatabaseUser");
            var Pass = XmlHelpers.GetXmlData("DatabasePass");

            // With Server db1, Database Shop, User Id app and Password pw this yields
            // "Server=db1;Database=Shop;User Id=app;Password=pw".
            return new DbConnectionStringBuilder { { "Server", ServerIp }, { "Database", Database }, { "User Id", User }, { "Password", Pass } }.ConnectionString;
        }

        public static string GetConnectionString(int timeout)
        {
            var ServerIp = XmlHelpers.GetXmlData("ServerIp");
            var Database = XmlHelpers.GetXmlData("DatabaseName");
            var User = XmlHelpers.GetXmlData("DatabaseUser");
            var Pass = XmlHelpers.GetXmlData("DatabasePass");
            // Same four keys plus one; the int is written as decimal text, so 30 adds "Connection
            // Timeout=30".
            return new DbConnectionStringBuilder { { "Server", ServerIp }, { "Database", Database }, { "User Id", User }, { "Password", Pass }, { "Connection Timeout", timeout } }.ConnectionString;
        }

        /// <summary>
        /// Same path as SQLiteDatabasePath: AppDB.db in the Personal folder, where XmlHelpers also
        /// keeps Settings.xml.
        /// </summary>
        public static string GetSQLiteConnectionData()
        {
            string databaseName = "AppDB.db";
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), databaseName);
        }

        public static bool IsConnectionStringRedy()
        {
            var serverIp = XmlHelpers.GetXmlData("ServerIp");
            var database = XmlHelpers.GetXmlData("DatabaseName");
            var user = XmlHelpers.GetXmlData("DatabaseUser");
            var pass = XmlHelpers.GetXmlData("DatabasePass");

            // The else-if chain stops at the first blank value, so count ends at 0 or 1 and only
            // tells whether any key is blank. Blank means exactly "" or one space; a missing key
            // also reads as "", while a value of two spaces passes.
            int count = 0;
            if (serverIp == "" || serverIp == " ")
            {
                count++;
            }
            else if (database == "" || database == " ")
            {
                count++;
            }
            else if (user == "" || user == " ")
            {
                count++;
            }
            else if (pass == "" || pass == " ")
            {
                count++;
            }

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string SQLiteDatabasePath()
        {
            string databaseName = "AppDB.db";
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), databaseName);
        }

        /// <summary>
        /// The name that qualifies the columns of the configured query, given the text after its
        /// first "FROM": the table's alias ("Items i" or "Items AS i" gives "i"), else the table's
        /// name ("Items WHERE ..." gives "Items").
        /// </summary>
        public static string TableAlias(string afterFrom)
        {
            // Trace for "Items i WHERE x = 1": table takes Items, the optional group consumes the
            // space, the lookahead accepts i because it is no keyword, and alias is i. For "Items
            // WHERE x = 1" the lookahead rejects WHERE, the optional group matches nothing and
            // only table is set. IgnoreCase makes the keyword check case-blind.
            var match = Regex.Match(afterFrom, @"^\s*(?<table>\S+)(\s+(AS\s+)?(?!(WHERE|JOIN|INNER|LEFT|RIGHT|CROSS|FULL|NATURAL|ORDER|GROUP|HAVING|LIMIT|UNION|WITH)\b)(?<alias>\w+))?", RegexOptions.IgnoreCase);
            // Empty or all-whitespace input fails the match; both groups are then unsuccessful and
            // the table group's empty Value is returned.
            return match.Groups["alias"].Success ? match.Groups["alias"].Value : match.Groups["table"].Value;
        }

        public static string GetConnectionStringMySql()
        {
            var ServerIp = XmlHelpers.GetXmlData("ServerIp");
            var Database = XmlHelpers.GetXmlData("DatabaseName");
            var User = XmlHelpers.GetXmlData("DatabaseUser");
            var Pass = XmlHelpers.GetXmlData("DatabasePass");
            string conStr = "";

            // The split is at the first colon: "db.local:3307" gives server db.local and port
            // 3307, and all text after that colon becomes the port. With no colon no port key is
            // written.
            if (ServerIp.IndexOf(':') != -1)
            {
                int colonIndex = ServerIp.IndexOf(':');
                string server = ServerIp.Substring(0, colonIndex);
                string port = ServerIp.Substring(colonIndex + 1);
                conStr = new DbConnectionStringBuilder { { "server", server }, { "port", port }, { "user id", User }, { "password", Pass }, { "database", Database }, { "SslMode", "Preferred" } }.ConnectionString;
            }
            else
            {
                conStr = new DbConnectionStringBuilder { { "server", ServerIp }, { "user id", User }, { "password", Pass }, { "database", Database }, { "SslMode", "Preferred" } }.ConnectionString;
            }
           
            return conStr;
        }

        public static string GetConnectionStringMySql(int timeout)
        {
            var ServerIp = XmlHelpers.GetXmlData("ServerIp");
            var Database = XmlHelpers.GetXmlData("DatabaseName");
            var User = XmlHelpers.GetXmlData("DatabaseUser");
            var Pass = XmlHelpers.GetXmlData("DatabasePass");
            string conStr = "";

            if (ServerIp.IndexOf(':') != -1)
            {
                int colonIndex = ServerIp.IndexOf(':');
                string server = ServerIp.Substring(0, colonIndex);
                string port = ServerIp.Substring(colonIndex + 1);
                // Same split as the parameterless overload, with SslMode fixed at Preferred and
                // the timeout added in both branches.
                conStr = new DbConnectionStringBuilder { { "server", server }, { "port", port }, { "user id", User }, { "password", Pass }, { "database", Database }, { "SslMode", "Preferred" }, { "Connection Timeout", timeout } }.ConnectionString;
            }
            else
            {
                conStr = new DbConnectionStringBuilder { { "server", ServerIp }, { "user id", User }, { "password", Pass }, { "database", Database }, { "SslMode", "Preferred" }, { "Connection Timeout", timeout } }.ConnectionString;
            }
            return conStr;
        }
    }
}
