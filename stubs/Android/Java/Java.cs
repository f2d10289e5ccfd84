// Stands in for the Java class library parts of Mono.Android that the app calls (java.lang exceptions and
// system/runtime, java.io files and data streams, java.net, java.util.Date), done with .NET's own.
using System;
using System.IO;
using System.Text;

namespace Java.Lang
{
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException { public IllegalStateException(string message) : base(message) { } }
    public class IllegalArgumentException : RuntimeException { public IllegalArgumentException(string message) : base(message) { } }
    public class NullPointerException : RuntimeException { public NullPointerException(string message) : base(message) { } }

    public static class JavaSystem
    {
        /// <summary>System properties; the http proxy ones come from the host's environment (http_proxy).</summary>
        public static string GetProperty(string key)
        {
            var proxy = System.Environment.GetEnvironmentVariable("http_proxy");
            var uri = string.IsNullOrEmpty(proxy) || !System.Uri.TryCreate(proxy, UriKind.Absolute, out var u) ? null : u;
            // Only these three keys give a value in this stub. Android's System.getProperty also
            // answers keys such as os.name, and those give null here.
            return key switch
            {
                "http.proxyHost" => uri?.Host,
                "http.proxyPort" => uri?.Port.ToString(),
                "line.separator" => "\n",
                _ => null,
            };
        }

        /// <summary>Ends the app's process: the runtime drops every activity (the host sees the app gone).</summary>
        public static void Exit(int status) => Android.Runtime.Phone.Reset();

        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public class Process : Object
    {
        public Stream InputStream { get; internal set; }
        public Stream OutputStream { get; internal set; }
    }

    /// <summary>The stand-in phone runs no commands: exec fails as for a missing binary (an unrooted phone's "su").</summary>
    public class Runtime : Object
    {
        static readonly Runtime _runtime = new Runtime();
        public static Runtime GetRuntime() => _runtime;
        /// <summary>
        /// In this stub every command throws, even ones a phone's shell has, such as ls. Java's
        /// Runtime.exec starts the process and returns it.
        /// </summary>
        public Process Exec(string command) => throw new Java.IO.IOException("Cannot run program \"" + command + "\": error=2, No such file or directory");
    }

    public static class Thread
    {
        public static void Sleep(long millis) => System.Threading.Thread.Sleep((int)millis);
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException { public FileNotFoundException(string message) : base(message) { } }

    /// <summary>A path on the host's file system.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }
        public File(string parent, string child) : this(System.IO.Path.Combine(parent, child)) { }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path);
        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);
        public bool IsDirectory => Directory.Exists(Path);
        public bool Mkdir()
        {
            if (Exists() || !Directory.Exists(System.IO.Path.GetDirectoryName(AbsolutePath))) return false;
            Directory.CreateDirectory(Path);
            return true;
        }
        public bool Mkdirs() { if (Exists()) return false; Directory.CreateDirectory(Path); return true; }
        public bool Delete()
        {
            if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
            if (Directory.Exists(Path) && Directory.GetFileSystemEntries(Path).Length == 0) { Directory.Delete(Path); return true; }
            return false;
        }
        public override string ToString() => Path;
    }

    public class FileOutputStream : Java.Lang.Object
    {
        readonly FileStream _stream;
        public FileOutputStream(File file)
        {
            try { _stream = new FileStream(file.Path, FileMode.Create, FileAccess.Write); }
            catch (System.Exception e) when (e is DirectoryNotFoundException || e is UnauthorizedAccessException) { throw new FileNotFoundException(file.Path + ": " + e.Message); }
        }
        public void Write(byte[] buffer) => _stream.Write(buffer, 0, buffer.Length);
        public void Flush() => _stream.Flush();
        public void Close() => _stream.Dispose();
        protected override void Dispose(bool disposing) { if (disposing) _stream.Dispose(); base.Dispose(disposing); }
    }

    public class DataOutputStream : Java.Lang.Object
    {
        readonly Stream _out;
        public DataOutputStream(Stream output) { _out = output; }
        public void WriteBytes(string s) { foreach (var c in s) _out.WriteByte((byte)c); }
        public void Flush() => _out.Flush();
    }

    public class DataInputStream : Java.Lang.Object
    {
        readonly Stream _in;
        public DataInputStream(Stream input) { _in = input; }
        /// <summary>
        /// In this stub a lone carriage return is dropped and the line goes on. Java's
        /// DataInputStream.readLine ends a line at \r, at \n or at \r\n.
        /// </summary>
        public string ReadLine()
        {
            var sb = new StringBuilder();
            int b;
            while ((b = _in.ReadByte()) >= 0 && b != '\n') if (b != '\r') sb.Append((char)b);
            return b < 0 && sb.Length == 0 ? null : sb.ToString();
        }
    }
}

namespace Java.Net
{
    /// <summary>
    /// The enc argument is ignored and the text is always encoded as UTF-8, unlike
    /// java.net.URLEncoder, which uses the named charset. WebUtility also leaves '!', '(' and ')'
    /// as they are, which Java percent-encodes.
    /// </summary>
    public static class URLEncoder
    {
        /// <summary>application/x-www-form-urlencoded, as java.net.URLEncoder (spaces become '+').</summary>
        public static string Encode(string s, string enc) => System.Net.WebUtility.UrlEncode(s);
    }
}

namespace Java.Util
{
    /// <summary>java.util.Date: milliseconds since the epoch; the deprecated (year-1900, month 0-11, day) constructor reads local time.</summary>
    public class Date : Java.Lang.Object
    {
        public Date() { Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        public Date(long time) { Time = time; }
        public Date(int year, int month, int date)
        {
            Time = new DateTimeOffset(new DateTime(year + 1900, 1, 1).AddMonths(month).AddDays(date - 1)).ToUnixTimeMilliseconds();
        }
        public long Time { get; set; }
    }
}
