// Stand-in for Mono.Android's Android.Content (Context, Intent, dialogs' interfaces), Android.Content.PM,
// Android.Content.Res and Android.Manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Host;
using Android.OS;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
        public static class Permission_group
        {
            public const string Camera = "android.permission-group.CAMERA";
            public const string Storage = "android.permission-group.STORAGE";
            public const string Location = "android.permission-group.LOCATION";
        }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public abstract Android.Content.Res.Resources Resources { get; }
        public virtual Android.Content.Res.AssetManager Assets => Android.Content.Res.AssetManager.Instance;
        public virtual string PackageName => Phone.PackageName;
        public virtual Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager();
        /// <summary>
        /// Every context is its own application context in this stub, whereas on Android an
        /// activity's ApplicationContext is the separate application object.
        /// </summary>
        public virtual Context ApplicationContext => this;
        public string GetString(int resId) => Resources.GetString(resId);
        /// <summary>
        /// Formatting uses .NET composite syntax such as {0}, unlike Android, which formats with
        /// Java's syntax such as %s or %1$s.
        /// </summary>
        public string GetString(int resId, params Java.Lang.Object[] args) => string.Format(Resources.GetString(resId), args);
        /// <summary>
        /// Only the input method name yields a service here; every other name gives null, while
        /// Android also returns other system services.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;
        public virtual void StartActivity(Intent intent) => Phone.StartActivity(this, intent, -1);
        public Java.IO.File GetExternalFilesDir(string type)
        {
            var dir = Path.Combine(Phone.Home, "Android", "data", PackageName, "files", type ?? "");
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }
        /// <summary>The device grants every permission the manifest names; a group name is no permission.</summary>
        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission) =>
            Android.Host.Manifest.Permissions.Contains(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
    }

    public class ContextWrapper : Context
    {
        public override Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;
    }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, NoHistory = 0x40000000, ClearTop = 0x4000000, MultipleTask = 0x8000000, NewDocument = 0x80000, GrantReadUriPermission = 1, GrantWriteUriPermission = 2 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";

        public Type Component { get; private set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        readonly Bundle extras = new Bundle();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context argument is ignored and only the class is kept, whereas Android builds the
        /// component from the context's package and the class.
        /// </summary>
        public Intent(Context context, Type type) { Component = type; }

        public Bundle Extras => extras.Values.Count == 0 ? null : extras;
        public Intent PutExtra(string key, string value) { extras.Values[key] = value; return this; }
        public Intent PutExtra(string key, int value) { extras.Values[key] = value; return this; }
        public Intent PutExtra(string key, bool value) { extras.Values[key] = value; return this; }
        public Intent PutExtra(string key, string[] value) { extras.Values[key] = value; return this; }
        public Intent PutExtra(string key, Intent value) { extras.Values[key] = value; return this; }
        public Intent PutParcelableArrayListExtra(string key, IList<IParcelable> value) { extras.Values[key] = value; return this; }
        public string GetStringExtra(string key) => extras.Get(key) as string;
        public int GetIntExtra(string key, int defaultValue) => extras.Get(key) is int i ? i : defaultValue;
        public bool GetBooleanExtra(string key, bool defaultValue) => extras.Get(key) is bool b ? b : defaultValue;
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetData(Android.Net.Uri uri) { Data = uri; return this; }
        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra("android.intent.extra.INTENT", target).PutExtra("android.intent.extra.TITLE", title);

        /// <summary>How the device shows an intent for another app.</summary>
        public string Describe()
        {
            var parts = new List<string> { Action };
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add("type=" + Type);
            foreach (var kv in extras.Values)
            {
                string v = kv.Value switch
                {
                    Intent i => "{" + i.Describe() + "}",
                    string[] a => "[" + string.Join(", ", a) + "]",
                    System.Collections.IEnumerable e when !(kv.Value is string) => "[" + string.Join(", ", e.Cast<object>()) + "]",
                    _ => kv.Value?.ToString()
                };
                parts.Add(kv.Key.Replace("android.intent.extra.", "") + "=" + v);
            }
            return string.Join(" ", parts);
        }
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();
        void Cancel();
    }

    public interface IDialogInterfaceOnDismissListener : Android.Runtime.IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024, KeyboardHidden = 32 }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
        public string PackageName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Any package name gets this app's own version here; Android throws NameNotFoundException
        /// for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags) =>
            new PackageInfo { VersionName = Android.Host.Manifest.VersionName, PackageName = packageName };
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public static readonly Resources Instance = new Resources();
        public string GetString(int id) => ResourceTable.String(id);
        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics();

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        ColorStateList(int color) { DefaultColor = color; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color);
    }

    /// <summary>The app's Assets/ folder, copied beside it.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public static readonly AssetManager Instance = new AssetManager();
        static string PathOf(string name)
        {
            var p = System.IO.Path.Combine(Phone.BaseDir, "Assets", name);
            if (!System.IO.File.Exists(p)) throw new Java.IO.FileNotFoundException(name);
            return p;
        }
        public Stream Open(string fileName) => System.IO.File.OpenRead(PathOf(fileName));
        public AssetFileDescriptor OpenFd(string fileName) => new AssetFileDescriptor(PathOf(fileName));
    }
}
