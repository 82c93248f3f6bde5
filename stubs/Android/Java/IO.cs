// Stand-in for Mono.Android's Java.IO (File, FileWriter, FileOutputStream, BufferedReader,
// InputStreamReader, FileDescriptor, IOException), working on System.IO with java.io's rules.
using System.IO;
using System.Text;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    /// <summary>A path name, kept as java.io.File keeps it: separators collapsed, no trailing one.</summary>
    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = Normalize(pathname ?? throw new System.ArgumentNullException(nameof(pathname))); }
        public File(string parent, string child)
            : this(parent == null ? child : (parent == "" ? "/" : parent + "/") + child) { }
        public File(File parent, string child) : this(parent?.Path, child) { }

        static string Normalize(string p)
        {
            var sb = new StringBuilder(p.Length);
            foreach (var c in p)
                if (c != '/' || sb.Length == 0 || sb[sb.Length - 1] != '/') sb.Append(c);
            if (sb.Length > 1 && sb[sb.Length - 1] == '/') sb.Length--;
            return sb.ToString();
        }

        public string Path { get; }

        public string AbsolutePath => Path.StartsWith("/") ? Path :
            System.IO.Path.Combine(Directory.GetCurrentDirectory(), Path);

        public File ParentFile
        {
            get
            {
                int i = Path.LastIndexOf('/');
                if (i < 0 || Path == "/") return null;
                return new File(i == 0 ? "/" : Path.Substring(0, i));
            }
        }

        public bool IsDirectory => Directory.Exists(Path);
        public bool IsFile => System.IO.File.Exists(Path);
        public bool Exists() => IsFile || IsDirectory;
        public bool CanRead() => Exists();

        /// <summary>Creates this one folder; false when it exists or its parent does not.</summary>
        public bool Mkdir()
        {
            var parent = ParentFile;
            if (Exists() || (parent != null && !parent.IsDirectory)) return false;
            try { Directory.CreateDirectory(Path); return true; }
            catch (System.Exception) { return false; }
        }

        /// <summary>Deletes a file or an empty folder.</summary>
        public bool Delete()
        {
            try
            {
                if (IsFile) System.IO.File.Delete(Path);
                else if (IsDirectory) Directory.Delete(Path, false);
                else return false;
                return true;
            }
            catch (System.Exception) { return false; }
        }

        /// <summary>Creates the file if it does not exist; an IOException if it cannot.</summary>
        public bool CreateNewFile()
        {
            if (Exists()) return false;
            try { new FileStream(Path, FileMode.CreateNew).Dispose(); return true; }
            catch (System.IO.IOException e) { throw new IOException(e.Message); }
            catch (System.UnauthorizedAccessException e) { throw new IOException(e.Message); }
        }

        public override bool Equals(object obj) => obj is File f && f.Path == Path;
        public override int GetHashCode() => Path.GetHashCode();
        public override string ToString() => Path;
    }

    /// <summary>An open file, as AssetFileDescriptor hands it out: here its path.</summary>
    public sealed class FileDescriptor : Java.Lang.Object
    {
        internal readonly string FilePath;
        internal FileDescriptor(string path) { FilePath = path; }
    }

    static class Opener
    {
        internal static FileStream Open(File file, FileMode mode, FileAccess access)
        {
            try { return new FileStream(file.Path, mode, access); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(file.Path + ": " + e.Message);
            }
        }
    }

    public class FileOutputStream : Java.Lang.Object
    {
        readonly FileStream stream;
        public FileOutputStream(File file) { stream = Opener.Open(file, FileMode.Create, FileAccess.Write); }
        public void Write(byte[] buffer) => stream.Write(buffer, 0, buffer.Length);
        public void Flush() => stream.Flush();
        public void Close() => stream.Dispose();
    }

    /// <summary>Writes characters in UTF-8 (Android's default charset), replacing the file.</summary>
    public class FileWriter : Java.Lang.Object
    {
        readonly StreamWriter writer;
        public FileWriter(File file)
        {
            writer = new StreamWriter(Opener.Open(file, FileMode.Create, FileAccess.Write), new UTF8Encoding(false));
        }
        public void Write(string str) => writer.Write(str);
        public void Flush() => writer.Flush();
        public void Close() => writer.Dispose();
    }

    public abstract class Reader : Java.Lang.Object
    {
        internal TextReader Text;
        public virtual void Close() => Text.Dispose();
    }

    /// <summary>Decodes a stream as UTF-8; like Java, a byte-order mark is not skipped.</summary>
    public class InputStreamReader : Reader
    {
        public InputStreamReader(Stream stream) { Text = new StreamReader(stream, new UTF8Encoding(false), false); }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader reader) { Text = reader.Text; }

        /// <summary>The next line without its \n, \r or \r\n; null at the end.</summary>
        public string ReadLine() => Text.ReadLine();
    }
}
