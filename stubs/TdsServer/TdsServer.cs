// Stand-in for Microsoft SQL Server, which can't be had on these machines: a small TDS 7.4 server on
// 127.0.0.1 in front of MariaDB, enough for the System.Data.SqlClient that DroidApp's SQL Server
// branch uses. It answers PRELOGIN without encryption (ENCRYPT_NOT_SUP); LOGIN7 is checked by
// opening a MariaDB connection with the same user, password and database (a wrong password gives
// SQL Server's error 18456, an unknown database 4060 followed by 18456); then it runs SQL batches
// and sp_executesql calls on that connection and sends the results back as TDS tokens
// (COLMETADATA, ROW, DONE with row counts, ERROR for MariaDB's errors).
// It rewrites only the T-SQL forms the app sends: "SELECT TOP(n) ..." becomes "SELECT ... LIMIT n",
// [name] becomes `name`, and [db].INFORMATION_SCHEMA.TABLES/COLUMNS becomes INFORMATION_SCHEMA
// limited to that database. Everything else goes to MariaDB as written.
//
// Usage: TdsServer PORT [MARIADB_HOST:PORT]   (PORT 0 takes a free port; the port is printed on
// stdout once the server listens; MariaDB defaults to 127.0.0.1:3306)
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySql.Data.MySqlClient;

namespace TdsServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: TdsServer PORT [MARIADB_HOST:PORT]");
                return 2;
            }
            string[] maria = (args.Length > 1 ? args[1] : "127.0.0.1:3306").Split(':');
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine(((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new Session(client, maria[0], maria.Length > 1 ? uint.Parse(maria[1]) : 3306);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: its TDS packets and the MariaDB connection behind it.</summary>
    sealed class Session
    {
        const int PacketSize = 4096;
        const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        readonly TcpClient client;
        readonly NetworkStream net;
        readonly string mariaHost;
        readonly uint mariaPort;
        MySqlConnection db;
        byte packetId;
        bool broken;

        public Session(TcpClient client, string mariaHost, uint mariaPort)
        {
            this.client = client;
            net = client.GetStream();
            this.mariaHost = mariaHost;
            this.mariaPort = mariaPort;
        }

        public void Run()
        {
            try
            {
                byte[] data = Receive(out byte type);
                if (data == null || type != 0x12) return;
                SendPrelogin();
                data = Receive(out type);
                if (data == null || type != 0x10 || !Login(data)) return;
                while (!broken && (data = Receive(out type)) != null)
                {
                    if (type == 0x01) Batch(data);
                    else if (type == 0x03) Rpc(data);
                    else if (type == 0x06) Send(new Tokens().Done(Done, DoneAttn, 0, 0));
                    else Send(new Tokens().Error(50000, 16, "TdsServer: TDS message type 0x" + type.ToString("X2") + " is not supported.").Done(Done, DoneError, 0, 0));
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception ex) { Console.Error.WriteLine("TdsServer: " + ex); }
            finally
            {
                db?.Dispose();
                client.Dispose();
            }
        }

        // ---- packets ----

        /// <summary>Reads one message (packets up to the one marked end-of-message); null when the client has gone.</summary>
        byte[] Receive(out byte type)
        {
            type = 0;
            var message = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                if (!ReadFully(header)) return null;
                type = header[0];
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(body)) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        bool ReadFully(byte[] buffer)
        {
            for (int read = 0; read < buffer.Length;)
            {
                int n = net.Read(buffer, read, buffer.Length - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        void Send(Tokens tokens) => Send(0x04, tokens.ToArray());

        void Send(byte type, byte[] data)
        {
            int offset = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + n == data.Length;
                var packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                // Every session reports the same SPID 51, unlike SQL Server, where each connection
                // gets its own.
                packet[5] = 51; // SPID
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                net.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
        }

        // ---- pre-login and login ----

        void SendPrelogin()
        {
            // Options: VERSION (6 bytes), ENCRYPTION (1), INSTOPT (1), MARS (1), terminator.
            byte[] options =
            {
                0x00, 0, 21, 0, 6,
                0x01, 0, 27, 0, 1,
                0x02, 0, 28, 0, 1,
                0x04, 0, 29, 0, 1,
                0xFF,
                15, 0, 0x07, 0xD0, 0, 0, // version 15.0.2000
                0x02,                    // ENCRYPT_NOT_SUP
                0x00,                    // instance name matches
                0x00,                    // no MARS
            };
            Send(0x04, options);
        }

        bool Login(byte[] d)
        {
            string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
            string user = Field(40);
            string database = Field(68);
            int pwAt = BitConverter.ToUInt16(d, 44), pwLength = BitConverter.ToUInt16(d, 46) * 2;
            var pw = new byte[pwLength];
            for (int i = 0; i < pwLength; i++)
            {
                int b = d[pwAt + i] ^ 0xA5;
                pw[i] = (byte)((b >> 4) | (b << 4));
            }
            var csb = new MySqlConnectionStringBuilder
            {
                Server = mariaHost,
                Port = mariaPort,
                UserID = user,
                Password = Encoding.Unicode.GetString(pw),
                Database = database,
                SslMode = MySqlSslMode.Disabled,
                AllowPublicKeyRetrieval = true,
                CharacterSet = "utf8mb4",
                ConnectionTimeout = 5,
                Pooling = false,
            };
            try
            {
                db = new MySqlConnection(csb.ConnectionString);
                db.Open();
            }
            catch (MySqlException ex)
            {
                var t = new Tokens();
                if (ex.Number == 1049 || ex.Number == 1044)
                    t.Error(4060, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.");
                if (ex.Number == 1045 || ex.Number == 1049 || ex.Number == 1044)
                    t.Error(18456, 14, $"Login failed for user '{user}'.");
                else
                    t.Error(17, 20, "SQL Server does not exist or access denied. (MariaDB: " + ex.Message + ")");
                Send(t.Done(Done, DoneError, 0, 0));
                return false;
            }
            var ok = new Tokens();
            ok.EnvChange(1, database, "master");
            ok.EnvChangeCollation();
            // The login acknowledgement always names the same fixed server version, whatever
            // MariaDB version holds the data. A client reading the server version therefore always
            // sees 15.0.2000.
            ok.LoginAck();
            // The packet size is always reported as 4096, and the size the client asked for in
            // LOGIN7 is never read. SQL Server instead takes the size the client requested.
            ok.EnvChange(4, PacketSize.ToString(CultureInfo.InvariantCulture), PacketSize.ToString(CultureInfo.InvariantCulture));
            Send(ok.Done(Done, 0, 0, 0));
            return true;
        }

        // ---- requests ----

        void Batch(byte[] d)
        {
            int headers = BitConverter.ToInt32(d, 0);
            Execute(Encoding.Unicode.GetString(d, headers, d.Length - headers), new List<KeyValuePair<string, object>>(), false);
        }

        void Rpc(byte[] d)
        {
            int pos = BitConverter.ToInt32(d, 0);
            ushort nameLength = U16(d, ref pos);
            string proc;
            if (nameLength == 0xFFFF)
            {
                ushort id = U16(d, ref pos);
                proc = id == 10 ? "sp_executesql" : "procedure id " + id;
            }
            else
            {
                proc = Encoding.Unicode.GetString(d, pos, nameLength * 2);
                pos += nameLength * 2;
            }
            pos += 2; // option flags
            var ps = new List<KeyValuePair<string, object>>();
            while (pos < d.Length && d[pos] != 0xFF && d[pos] != 0xFE && d[pos] != 0x80)
            {
                string name = Encoding.Unicode.GetString(d, pos + 1, d[pos] * 2);
                pos += 1 + d[pos] * 2 + 1; // name, status flags
                ps.Add(new KeyValuePair<string, object>(name, ReadValue(d, ref pos)));
            }
            // Only sp_executesql is run, matched by name or by procedure id 10. SQL Server's other
            // system procedures, such as sp_prepare and sp_execute (ids 11 and 12), get error 2812
            // here.
            if (!string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0)
            {
                Send(new Tokens().Error(2812, 16, $"Could not find stored procedure '{proc}'.").Done(DoneProc, DoneError, 0, 0));
                return;
            }
            // The second parameter, the declared parameter list, is skipped, so declared types and
            // OUTPUT markings have no effect. Each value goes to MariaDB as ReadValue decoded it,
            // and no output value is ever sent back.
            Execute(Convert.ToString(ps[0].Value), ps.GetRange(Math.Min(2, ps.Count), Math.Max(0, ps.Count - 2)), true);
        }

        /// <summary>Runs one statement text on MariaDB and sends its result sets, row counts or error.</summary>
        void Execute(string sql, List<KeyValuePair<string, object>> ps, bool rpc)
        {
            var t = new Tokens();
            byte doneToken = rpc ? DoneInProc : Done;
            int lastDone = -1;
            bool failed = false;
            try
            {
                using (var cmd = new MySqlCommand(Rewrite(sql, out var extra), db))
                {
                    foreach (var p in ps)
                        cmd.Parameters.AddWithValue(p.Key.StartsWith("@") ? p.Key : "@" + p.Key, p.Value);
                    cmd.Parameters.AddRange(extra.ToArray());
                    using (var reader = cmd.ExecuteReader())
                    {
                        bool results = false;
                        do
                        {
                            if (reader.FieldCount == 0) continue;
                            results = true;
                            var cols = Column.Of(reader);
                            t.ColMetadata(cols);
                            long rows = 0;
                            while (reader.Read())
                            {
                                t.Row(cols, reader);
                                rows++;
                            }
                            lastDone = t.Length;
                            t.Done(doneToken, DoneMore | DoneCount, 0xC1, rows);
                        } while (reader.NextResult());
                        reader.Close();
                        if (!results)
                        {
                            lastDone = t.Length;
                            t.Done(doneToken, DoneMore | DoneCount, Command(sql), Math.Max(0, reader.RecordsAffected));
                        }
                    }
                }
            }
            catch (MySqlException ex)
            {
                // A MariaDB connection that broke is fatal for the client's connection too.
                broken = db.State != ConnectionState.Open;
                t.Error(SqlServerNumber(ex.Number), (byte)(broken ? 20 : 16), ex.Message);
                failed = true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException || ex is SqlTypeException || ex is ArgumentException || ex is FormatException)
            {
                t.Error(50000, 16, ex.Message);
                failed = true;
            }
            if (rpc)
            {
                t.ReturnStatus(0);
                t.Done(DoneProc, (ushort)(failed ? DoneError : 0), 0xE0, 0);
            }
            else if (failed || lastDone < 0)
                t.Done(Done, (ushort)(failed ? DoneError : 0), 0xC1, 0);
            else
                t.ClearMore(lastDone);
            Send(t);
        }

        static ushort Command(string sql)
        {
            string verb = sql.TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
            return verb == "INSERT" ? (ushort)0xC3 : verb == "DELETE" ? (ushort)0xC4 : verb == "UPDATE" ? (ushort)0xC5 : (ushort)0xC1;
        }

        /// <summary>The SQL Server numbers of the MariaDB errors an app is likely to test for; others keep MariaDB's number.</summary>
        static int SqlServerNumber(int mariaNumber)
        {
            switch (mariaNumber)
            {
                case 1146: return 208;  // invalid object name
                case 1054: return 207;  // invalid column name
                case 1064: return 102;  // incorrect syntax
                case 1062: return 2627; // duplicate key
                case 1048: return 515;  // NULL into a NOT NULL column
                case 0: return 50000;   // raised by the MariaDB client itself
                default: return mariaNumber;
            }
        }

        // ---- T-SQL to MariaDB ----

        static readonly Regex TopRx = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+|@\w+)\s*\)|(\d+))\s*", RegexOptions.IgnoreCase);
        static readonly Regex SchemaRx = new Regex(@"\G(?:\[((?:[^\]]|\]\])*)\]|([A-Za-z_][\w$]*))\s*\.\s*INFORMATION_SCHEMA\s*\.\s*(TABLES|COLUMNS)\b", RegexOptions.IgnoreCase);
        static readonly Regex AliasRx = new Regex(@"\G\s+(AS\b|(?!(WHERE|ORDER|GROUP|HAVING|LIMIT|JOIN|INNER|LEFT|RIGHT|FULL|CROSS|ON|UNION)\b)[A-Za-z_\[])", RegexOptions.IgnoreCase);

        /// <summary>
        /// TOP(n) to LIMIT n, [name] to `name`, [db].INFORMATION_SCHEMA.TABLES/COLUMNS to a derived
        /// table of MariaDB's INFORMATION_SCHEMA for that schema (its name passed as a parameter).
        /// String literals and comments are copied untouched.
        /// </summary>
        public static string Rewrite(string sql, out List<MySqlParameter> extra)
        {
            extra = new List<MySqlParameter>();
            string limit = null;
            var top = TopRx.Match(sql);
            if (top.Success)
            {
                limit = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
                sql = top.Groups[1].Value + sql.Substring(top.Length);
            }
            var sb = new StringBuilder();
            for (int i = 0; i < sql.Length;)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int j = i + 1;
                    while (j < sql.Length && !(sql[j] == c && (j + 1 >= sql.Length || sql[j + 1] != c))) j += sql[j] == c ? 2 : 1;
                    j = Math.Min(j + 1, sql.Length);
                    sb.Append(sql, i, j - i);
                    i = j;
                    continue;
                }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-' || c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int j = c == '-' ? sql.IndexOf('\n', i) : sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    j = j < 0 ? sql.Length : j + (c == '-' ? 1 : 2);
                    sb.Append(sql, i, j - i);
                    i = j;
                    continue;
                }
                var schema = (i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_') ? SchemaRx.Match(sql, i) : Match.Empty;
                if (schema.Success)
                {
                    string name = "@tds_schema" + extra.Count;
                    extra.Add(new MySqlParameter(name, schema.Groups[1].Success ? schema.Groups[1].Value.Replace("]]", "]") : schema.Groups[2].Value));
                    string view = schema.Groups[3].Value;
                    sb.Append("(SELECT * FROM INFORMATION_SCHEMA.").Append(view.ToUpperInvariant()).Append(" WHERE TABLE_SCHEMA = ").Append(name).Append(')');
                    i += schema.Length;
                    if (!AliasRx.IsMatch(sql, i)) sb.Append(" AS `").Append(view).Append('`');
                    continue;
                }
                if (c == '[')
                {
                    var ident = new StringBuilder();
                    int j = i + 1;
                    for (; j < sql.Length; j++)
                    {
                        if (sql[j] == ']')
                        {
                            if (j + 1 < sql.Length && sql[j + 1] == ']') { ident.Append(']'); j++; continue; }
                            break;
                        }
                        ident.Append(sql[j]);
                    }
                    sb.Append('`').Append(ident.Replace("`", "``")).Append('`');
                    i = j + 1;
                    continue;
                }
                sb.Append(c);
                i++;
            }
            sql = sb.ToString();
            if (limit != null) sql = sql.TrimEnd().TrimEnd(';').TrimEnd() + " LIMIT " + limit;
            return sql;
        }

        // ---- RPC parameter values ----

        static ushort U16(byte[] d, ref int pos) { pos += 2; return BitConverter.ToUInt16(d, pos - 2); }

        /// <summary>A parameter value of a type that the app's SqlClient sends: nvarchar (strings), datetime
        /// (DateTime) or decimal.</summary>
        static object ReadValue(byte[] d, ref int pos)
        {
            byte type = d[pos++];
            switch (type)
            {
                case 0x6F: // DATETIMN
                {
                    pos++; // maximum length
                    byte length = d[pos++];
                    if (length == 0) return DBNull.Value;
                    pos += length;
                    return new SqlDateTime(BitConverter.ToInt32(d, pos - 8), BitConverter.ToInt32(d, pos - 4)).Value;
                }
                case 0x6C: // NUMERICN
                {
                    pos++; // maximum length
                    byte precision = d[pos++], scale = d[pos++], length = d[pos++];
                    if (length == 0) return DBNull.Value;
                    bool positive = d[pos] == 1;
                    var ints = new int[4];
                    Buffer.BlockCopy(d, pos + 1, ints, 0, length - 1);
                    pos += length;
                    return new SqlDecimal(precision, scale, positive, ints).Value;
                }
                case 0xE7: // NVARCHAR
                {
                    pos += 2 + 5; // maximum length, collation
                    ushort length = U16(d, ref pos);
                    if (length == 0xFFFF) return DBNull.Value;
                    pos += length;
                    return Encoding.Unicode.GetString(d, pos - length, length);
                }
                default:
                    // Any other parameter type that SQL Server accepts, such as int, bit or
                    // varbinary, throws here. This happens inside Rpc before Execute runs, so the
                    // exception reaches Run, which logs it and closes the connection.
                    throw new NotSupportedException("TdsServer: parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }
    }

    /// <summary>How a MariaDB result column is sent: the closest SQL Server type.</summary>
    sealed class Column
    {
        public enum Kind { Bit, Int, BigInt, Decimal, Real, Float, DateTime, NVarChar, VarBinary }
        public string Name;
        public Kind Type;
        public int Size; // characters or bytes; 0 = max
        public byte Precision, Scale;

        public static Column[] Of(MySqlDataReader reader)
        {
            DataTable schema = reader.GetSchemaTable();
            var cols = new Column[reader.FieldCount];
            for (int i = 0; i < cols.Length; i++)
            {
                DataRow row = schema.Rows[i];
                long size = row["ColumnSize"] is DBNull ? 0 : Convert.ToInt64(row["ColumnSize"]);
                var col = cols[i] = new Column { Name = reader.GetName(i) };
                Type t = reader.GetFieldType(i);
                if (t == typeof(bool) || reader.GetDataTypeName(i) == "BIT" && size == 1) col.Type = Kind.Bit;
                else if (t == typeof(sbyte) || t == typeof(byte) || t == typeof(short) || t == typeof(ushort) || t == typeof(int)) col.Type = Kind.Int;
                else if (t == typeof(uint) || t == typeof(long)) col.Type = Kind.BigInt;
                else if (t == typeof(ulong) || t == typeof(decimal))
                {
                    col.Type = Kind.Decimal;
                    int p = t == typeof(ulong) ? 20 : row["NumericPrecision"] is DBNull ? 38 : Convert.ToInt32(row["NumericPrecision"]);
                    int s = t == typeof(ulong) ? 0 : row["NumericScale"] is DBNull ? 0 : Convert.ToInt32(row["NumericScale"]);
                    col.Precision = (byte)Math.Clamp(p, 1, 38);
                    col.Scale = (byte)Math.Clamp(s, 0, col.Precision);
                }
                else if (t == typeof(float)) col.Type = Kind.Real;
                else if (t == typeof(double)) col.Type = Kind.Float;
                else if (t == typeof(DateTime)) col.Type = Kind.DateTime;
                else if (t == typeof(byte[]))
                {
                    col.Type = Kind.VarBinary;
                    col.Size = size > 0 && size <= 8000 ? (int)size : 0;
                }
                else
                {
                    col.Type = Kind.NVarChar;
                    col.Size = size > 0 && size <= 4000 ? (int)size : 0;
                }
            }
            return cols;
        }

        public int DecimalBytes => Precision <= 9 ? 4 : Precision <= 19 ? 8 : Precision <= 28 ? 12 : 16;
    }

    /// <summary>A TDS token stream being built (little-endian).</summary>
    sealed class Tokens
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;

        public Tokens() { w = new BinaryWriter(ms, Encoding.Unicode); }
        public int Length => (int)ms.Length;
        public byte[] ToArray() => ms.ToArray();

        void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void USVarChar(string s) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public Tokens Done(byte token, ushort status, ushort command, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(rows);
            return this;
        }

        /// <summary>Marks the DONE token at the given offset as the last one.</summary>
        public void ClearMore(int at)
        {
            ms.Position = at + 1;
            var status = (ushort)(ms.ReadByte() | ms.ReadByte() << 8);
            ms.Position = at + 1;
            w.Write((ushort)(status & ~1));
            ms.Position = ms.Length;
        }

        public Tokens Error(int number, byte severity, string message)
        {
            const string server = "TdsServer";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(number);
            // State and line are always 1 and the procedure name is empty. SQL Server instead
            // reports the real state and the line of the batch that raised the error.
            w.Write((byte)1); // state
            w.Write(severity);
            USVarChar(message);
            BVarChar(server);
            BVarChar("");
            w.Write(1); // line
            return this;
        }

        public void EnvChange(byte type, string value, string old)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + value.Length * 2 + 1 + old.Length * 2));
            w.Write(type);
            BVarChar(value);
            BVarChar(old);
        }

        public void EnvChangeCollation()
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + Collation.Length + 1));
            w.Write((byte)7);
            w.Write((byte)Collation.Length);
            w.Write(Collation);
            w.Write((byte)0);
        }

        public void LoginAck()
        {
            const string program = "Microsoft SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            w.Write((byte)1);                            // T-SQL
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            BVarChar(program);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });     // 15.0.2000
        }

        public void ReturnStatus(int value)
        {
            w.Write((byte)0x79);
            w.Write(value);
        }

        public void ColMetadata(Column[] cols)
        {
            w.Write((byte)0x81);
            w.Write((ushort)cols.Length);
            foreach (var c in cols)
            {
                w.Write(0);          // user type
                // Every column is flagged nullable whatever MariaDB's schema says, whereas SQL
                // Server sets this flag from the column definition.
                w.Write((ushort)1);  // nullable
                switch (c.Type)
                {
                    case Column.Kind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case Column.Kind.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case Column.Kind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case Column.Kind.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                    case Column.Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case Column.Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case Column.Kind.Decimal:
                        w.Write((byte)0x6A); w.Write((byte)(c.DecimalBytes + 1)); w.Write(c.Precision); w.Write(c.Scale);
                        break;
                    case Column.Kind.NVarChar:
                        w.Write((byte)0xE7); w.Write(c.Size == 0 ? (ushort)0xFFFF : (ushort)(c.Size * 2)); w.Write(Collation);
                        break;
                    case Column.Kind.VarBinary:
                        w.Write((byte)0xA5); w.Write(c.Size == 0 ? (ushort)0xFFFF : (ushort)c.Size);
                        break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(Column[] cols, MySqlDataReader r)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Length; i++)
            {
                Column c = cols[i];
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                switch (c.Type)
                {
                    case Column.Kind.Bit:
                        if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Convert.ToUInt64(v) != 0 ? 1 : 0)); }
                        break;
                    case Column.Kind.Int:
                        if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(v)); }
                        break;
                    case Column.Kind.BigInt:
                        if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
                        break;
                    case Column.Kind.Real:
                        if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToSingle(v)); }
                        break;
                    case Column.Kind.Float:
                        if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
                        break;
                    case Column.Kind.DateTime:
                        if (v == null) w.Write((byte)0);
                        else
                        {
                            // Every date and time column is sent as datetime, rounded to 1/300
                            // second, where SQL Server would send date or datetime2 columns under
                            // their own types. Values before 1753 throw SqlTypeException, which
                            // Execute turns into error 50000 after the rows already written.
                            var dt = new SqlDateTime((DateTime)v);
                            w.Write((byte)8); w.Write(dt.DayTicks); w.Write(dt.TimeTicks);
                        }
                        break;
                    case Column.Kind.Decimal:
                        if (v == null) w.Write((byte)0);
                        else
                        {
                            var dec = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v)), c.Precision, c.Scale);
                            w.Write((byte)(c.DecimalBytes + 1));
                            w.Write((byte)(dec.IsPositive ? 1 : 0));
                            int[] data = dec.Data;
                            for (int k = 0; k < c.DecimalBytes / 4; k++) w.Write(data[k]);
                        }
                        break;
                    case Column.Kind.NVarChar:
                    case Column.Kind.VarBinary:
                        byte[] bytes = v == null ? null
                            : c.Type == Column.Kind.VarBinary ? (byte[])v
                            : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        if (c.Size != 0)
                        {
                            if (bytes == null) w.Write((ushort)0xFFFF); else { w.Write((ushort)bytes.Length); w.Write(bytes); }
                        }
                        else if (bytes == null) w.Write(ulong.MaxValue);
                        else
                        {
                            w.Write((ulong)bytes.Length);
                            if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
                            w.Write(0);
                        }
                        break;
                }
            }
        }
    }
}
