// Stand-in for Mono.Android's Android.Net.Uri.
using System;
using System.Linq;
using System.Text;

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;
        Uri(string text) { this.text = text; }

        /// <summary>
        /// A null string throws ArgumentNullException here, where Android's Uri.parse throws a
        /// NullPointerException.
        /// </summary>
        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));

        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + Encode(ssp) + (fragment == null ? "" : "#" + Encode(fragment)));

        public string LastPathSegment
        {
            get
            {
                string s = text;
                int hash = s.IndexOf('#');
                if (hash >= 0) s = s.Substring(0, hash);
                int colon = s.IndexOf(':');
                if (colon > 0 && s.IndexOfAny(new[] { '/', '?' }) is int stop && (stop < 0 || colon < stop))
                {
                    s = s.Substring(colon + 1);
                    if (!s.StartsWith("/")) return null;
                }
                if (s.StartsWith("//")) { int slash = s.IndexOfAny(new[] { '/', '?' }, 2); s = slash < 0 ? "" : s.Substring(slash); }
                int q = s.IndexOf('?');
                if (q >= 0) s = s.Substring(0, q);
                var last = s.Split('/').LastOrDefault(p => p.Length > 0);
                return last == null ? null : System.Uri.UnescapeDataString(last);
            }
        }

        static string Encode(string s)
        {
            var sb = new StringBuilder();
            foreach (var b in Encoding.UTF8.GetBytes(s ?? ""))
            {
                char c = (char)b;
                if (char.IsAsciiLetterOrDigit(c) || "_-!.~'()*".IndexOf(c) >= 0) sb.Append(c); else sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public override string ToString() => text;
    }
}
