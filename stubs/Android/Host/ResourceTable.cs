// Stand-in plumbing (not Android): what aapt and the resource system do on a phone. Ids are mapped
// to names by reflection on the app's Resource class; files are read from the app's Resources/
// folder copied beside it; the manifest from Properties/AndroidManifest.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Host
{
    public static class ResourceTable
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static Dictionary<int, (string type, string name)> byId;
        static Dictionary<string, int> byName;
        static Dictionary<string, XElement> values;

        static void Load()
        {
            if (byId != null) return;
            byId = new Dictionary<int, (string, string)>();
            byName = new Dictionary<string, int>();
            var resource = Phone.App.GetTypes().First(t => t.Name == "Resource" && !t.IsNested);
            foreach (var nested in resource.GetNestedTypes())
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int)) continue;
                    int v = (int)f.GetValue(null);
                    byId.TryAdd(v, (nested.Name, f.Name));
                    byName[nested.Name + "/" + f.Name] = v;
                }
        }

        public static string Dir => Path.Combine(Phone.BaseDir, "Resources");

        public static (string type, string name) Name(int id)
        {
            Load();
            if (byId.TryGetValue(id, out var n)) return n;
            throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        public static string NameOf(int id) { Load(); return byId.TryGetValue(id, out var n) ? n.name : null; }

        public static int Id(string type, string name)
        {
            Load();
            if (byName.TryGetValue(type + "/" + name, out var v)) return v;
            throw new Android.Content.Res.Resources.NotFoundException(type + "/" + name);
        }

        /// <summary>The XML file of a layout, menu or anim resource.</summary>
        public static XElement File(int id, string folder)
        {
            var n = Name(id);
            var path = Path.Combine(Dir, folder, n.name + ".xml");
            if (!System.IO.File.Exists(path))
                throw new Android.Content.Res.Resources.NotFoundException(folder + "/" + n.name);
            return XDocument.Load(path).Root;
        }

        static XElement Value(string kind, string name)
        {
            if (values == null)
            {
                values = new Dictionary<string, XElement>();
                // Only the plain values folder is read; unlike Android, qualified folders such as
                // values-hr are never chosen.
                foreach (var f in Directory.GetFiles(Path.Combine(Dir, "values"), "*.xml"))
                    foreach (var e in XDocument.Load(f).Root.Elements())
                        values[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e;
            }
            if (values.TryGetValue(kind + "/" + name, out var v)) return v;
            throw new Android.Content.Res.Resources.NotFoundException(kind + "/" + name);
        }

        static string Unescape(string s) => s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

        /// <summary>GetString of a colour id gives its "#RRGGBB" text, as on Android.</summary>
        public static string String(int id) => Name(id).type == "Color" ? Color(id) : Unescape(Value("string", Name(id).name).Value);
        public static string Color(int id) => Value("color", Name(id).name).Value.Trim();
        public static string[] Array(int id) =>
            Value("string-array", Name(id).name).Elements("item").Select(i => Resolve(i.Value)).ToArray();

        /// <summary>An attribute value: "@string/x" gives the string, "@+id/x" the id's text.</summary>
        public static string Resolve(string v)
        {
            // Unlike Android, references other than @string/ and @color/, such as @dimen/ or
            // ?attr/, come back as their own text.
            if (v == null) return null;
            if (v.StartsWith("@string/")) return Unescape(Value("string", v.Substring(8)).Value);
            if (v.StartsWith("@color/")) return Value("color", v.Substring(7)).Value.Trim();
            return Unescape(v);
        }

        /// <summary>The id named by "@+id/x", "@id/x", "@layout/x", "@menu/x".</summary>
        public static int Ref(string v)
        {
            // Unlike Android, @android:id/x keeps android: in its type here, so it throws
            // NotFoundException.
            var s = v.TrimStart('@', '+');
            var parts = s.Split('/');
            string type = parts[0] switch { "id" => "Id", "layout" => "Layout", "menu" => "Menu", "drawable" => "Drawable", "mipmap" => "Mipmap", "string" => "String", _ => parts[0] };
            return Id(type, parts[1]);
        }
    }

    /// <summary>Values of Properties/AndroidManifest.xml.</summary>
    public static class Manifest
    {
        static XElement root;
        static XElement Root => root ??= XDocument.Load(Path.Combine(Phone.BaseDir, "Properties", "AndroidManifest.xml")).Root;
        public static string Package => (string)Root.Attribute("package");
        public static string VersionName => (string)Root.Attribute(ResourceTable.AndroidNs + "versionName");
        public static IEnumerable<string> Permissions =>
            Root.Elements("uses-permission").Select(e => (string)e.Attribute(ResourceTable.AndroidNs + "name"));
        public static IEnumerable<string> ProviderAuthorities =>
            Root.Descendants("provider").Select(e => (string)e.Attribute(ResourceTable.AndroidNs + "authorities"));
    }
}
