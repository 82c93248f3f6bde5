// Stand-in for Mono.Android's Java.Util: Locale, from the process's culture.
using System.Globalization;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;
        Locale(CultureInfo culture) { this.culture = culture; }

        public static Locale Default => new Locale(CultureInfo.CurrentUICulture);

        /// <summary>The two-letter language code ("en", "hr", "de"); the invariant culture counts as "en".</summary>
        public string Language => culture.Name == "" ? "en" : culture.TwoLetterISOLanguageName;
    }
}
