// Stand-in for Mono.Android's Android.OS: Bundle, Handler, Build, Environment.
using System;
using System.Collections.Generic;
using Android.Host;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
        public object Get(string key) => Values.TryGetValue(key, out var v) ? v : null;
    }

    public interface IParcelable : Android.Runtime.IJavaObject { }

    public class Handler : Java.Lang.Object
    {
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis)
        {
            Phone.Loop.Post(r.Run, delayMillis);
            return true;
        }
    }

    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30 }

    public static class Build
    {
        public static string Model => "Device";
        public static class VERSION
        {
            /// <summary>
            /// The SDK level is fixed at R here, while Android reports the device's real API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
        }
    }

    public static class Environment
    {
        public static string DirectoryDocuments => "Documents";
        /// <summary>The phone's shared storage: $HOME.</summary>
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Phone.Home);
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) =>
            new Java.IO.File(System.IO.Path.Combine(Phone.Home, type));
    }
}
