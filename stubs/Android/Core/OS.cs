// Stand-in for Mono.Android's Android.OS: Bundle, Handler, Looper, Build, Environment.
using System;
using System.Collections.Generic;
using Android.Host;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public void PutString(string key, string value) => Values[key] = value;
        public void PutInt(string key, int value) => Values[key] = value;
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
        public int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public object Get(string key) => Values.TryGetValue(key, out var v) ? v : null;
    }

    public interface IParcelable : Android.Runtime.IJavaObject { }

    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
    }

    public class Handler : Java.Lang.Object
    {
        readonly Dictionary<Java.Lang.IRunnable, Action> posted = new Dictionary<Java.Lang.IRunnable, Action>();
        public Handler() { }
        public Handler(Looper looper) { }
        public bool Post(Action action) { Phone.Loop.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable r) => PostDelayed(r, 0);
        public bool PostDelayed(Action action, long delayMillis) { Phone.Loop.Post(action, delayMillis); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis)
        {
            Action a = () => { lock (posted) posted.Remove(r); r.Run(); };
            lock (posted) posted[r] = a;
            Phone.Loop.Post(a, delayMillis);
            return true;
        }
        public void RemoveCallbacks(Java.Lang.IRunnable r)
        {
            lock (posted) if (posted.Remove(r, out var a)) Phone.Loop.Remove(a);
        }
    }

    public enum BuildVersionCodes { Kitkat = 19, M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30 }

    public static class Build
    {
        public static string Model => "Device";
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
        }
    }

    public static class Environment
    {
        public static string DirectoryDocuments => "Documents";
        public static string DirectoryDownloads => "Download";
        /// <summary>The phone's shared storage: $HOME.</summary>
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Phone.Home);
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) =>
            new Java.IO.File(System.IO.Path.Combine(Phone.Home, type));
    }
}
