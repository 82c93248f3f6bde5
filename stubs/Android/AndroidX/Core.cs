// Stand-in for AndroidX.Core: ContextCompat (resource colours, drawables, permissions) and FileProvider content URIs.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Host;

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Android.Content.Context context, int id) => ParseColor(ResourceTable.Color(id));

        public static Android.Content.Res.ColorStateList GetColorStateList(Android.Content.Context context, int id) =>
            Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(GetColor(context, id)));

        public static Android.Graphics.Drawables.Drawable GetDrawable(Android.Content.Context context, int id) =>
            Android.Graphics.Drawables.Drawable.FromResource(id);

        public static Android.Content.PM.Permission CheckSelfPermission(Android.Content.Context context, string permission) =>
            (Android.Content.PM.Permission)context.CheckSelfPermission(permission);

        /// <summary>"#RGB", "#ARGB", "#RRGGBB", "#AARRGGBB" or a reference to another colour.</summary>
        static int ParseColor(string v)
        {
            if (v.StartsWith("@")) v = ResourceTable.Resolve(v);
            var hex = v.TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6) hex = "FF" + hex;
            if (hex.Length != 8) throw new Android.Content.Res.Resources.NotFoundException("Bad colour " + v);
            return unchecked((int)Convert.ToUInt32(hex, 16));
        }
    }

    /// <summary>content://authority/name/relative-path for files under the roots of the provider's paths file.</summary>
    public static class FileProvider
    {
        public static Android.Net.Uri GetUriForFile(Android.Content.Context context, string authority, Java.IO.File file)
        {
            var manifest = XDocument.Load(Path.Combine(Phone.BaseDir, "Properties", "AndroidManifest.xml")).Root;
            var provider = manifest.Descendants("provider")
                .FirstOrDefault(p => (string)p.Attribute(ResourceTable.AndroidNs + "authorities") == authority);
            if (provider == null || !Manifest.ProviderAuthorities.Contains(authority))
                throw new Java.Lang.IllegalArgumentException("Couldn't find meta-data for provider with authority " + authority);
            var res = (string)provider.Elements("meta-data").First().Attribute(ResourceTable.AndroidNs + "resource");
            var paths = XDocument.Load(Path.Combine(ResourceTable.Dir, "xml", res.Substring(res.IndexOf('/') + 1) + ".xml")).Root;
            var full = Path.GetFullPath(file.AbsolutePath);
            foreach (var e in paths.Elements())
            {
                // Only these three roots are known here, and any other element throws, while
                // FileProvider also accepts roots such as external-path and external-cache-path.
                string root = e.Name.LocalName switch
                {
                    "files-path" => Phone.Home,
                    "cache-path" => Path.Combine(Phone.Home, "cache"),
                    "external-files-path" => context.GetExternalFilesDir(null).AbsolutePath,
                    _ => throw new NotImplementedException(e.Name.LocalName),
                };
                root = Path.GetFullPath(Path.Combine(root, (string)e.Attribute("path") ?? "")).TrimEnd('/');
                // The first matching root in file order wins here, while FileProvider picks the
                // longest root that contains the file.
                if (full.StartsWith(root + "/"))
                    return Android.Net.Uri.Parse("content://" + authority + "/" + (string)e.Attribute("name") + "/" +
                        string.Join("/", full.Substring(root.Length + 1).Split('/').Select(Uri.EscapeDataString)));
            }
            throw new Java.Lang.IllegalArgumentException("Failed to find configured root that contains " + full);
        }
    }
}

namespace AndroidX.Core.App
{
    /// <summary>Only the namespace is used by the app.</summary>
    public static class ActivityCompat { }
}

namespace AndroidX.Core.View
{
    /// <summary>Only the namespace is used by the app.</summary>
    public static class ViewCompat { }
}

namespace AndroidX.Core.Widget
{
    /// <summary>Only the namespace is used by the app.</summary>
    public static class TextViewCompat { }
}
