// Stand-in plumbing (not Android): the layout inflater's work: a view for each element of a
// layout file, by its tag name (plain Android names or full Java names), with its attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views;

namespace Android.Host
{
    public static class Inflater
    {
        static Dictionary<string, Type> types;
        static readonly string[] plainNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        static Type TypeFor(string tag)
        {
            if (types == null)
            {
                // The lookup here ignores case, so a tag such as textview inflates, whereas
                // Android's class names are case-sensitive and such a tag fails.
                types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (var t in typeof(View).Assembly.GetTypes().Concat(Phone.App.GetTypes()))
                    if (typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.FullName != null)
                        types[t.FullName.Replace('+', '.')] = t;
            }
            if (!tag.Contains('.'))
            {
                foreach (var ns in plainNamespaces)
                    if (types.TryGetValue(ns + tag, out var t)) return t;
            }
            else
            {
                if (types.TryGetValue(tag, out var t)) return t;
                if (tag.StartsWith("com.") && types.TryGetValue(tag.Substring(4), out t)) return t;
            }
            throw new Android.Views.InflateException("Binary XML file: Error inflating class " + tag);
        }

        public static View Build(Context context, XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                var included = Build(context, ResourceTable.File(ResourceTable.Ref((string)e.Attribute("layout")), "layout"));
                var incAttrs = Attributes(e);
                if (incAttrs.ContainsKey("id") || incAttrs.ContainsKey("visibility")) ApplyTo(included, incAttrs);
                return included;
            }
            // Tags with no View class, such as merge, fragment or requestFocus, throw
            // InflateException here, while Android's inflater handles them.
            var type = TypeFor(e.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            if (view is ViewGroup g)
                foreach (var child in e.Elements())
                    g.AddView(Build(context, child));
            ApplyTo(view, Attributes(e));
            return view;
        }

        static void ApplyTo(View view, Dictionary<string, string> attrs) => view.Inflated(attrs);

        static Dictionary<string, string> Attributes(XElement e) =>
            e.Attributes().Where(a => !a.IsNamespaceDeclaration).ToDictionary(a => a.Name.LocalName, a => a.Value);
    }
}

namespace Android.Views
{
    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }
}
