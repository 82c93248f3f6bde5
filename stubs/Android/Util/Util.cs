// Stand-in for Mono.Android's Android.Util: Log, ComplexUnitType, DisplayMetrics, and
// Xml.NewSerializer (see XmlPull.cs).

namespace Android.Util
{
    /// <summary>Named by the app (a using alias); it calls none of its members.</summary>
    public static class Log { }

    public enum ComplexUnitType
    {
        Dip = 1,
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>Pixels per dp; the stand-in screen is at baseline density.</summary>
        public float Density { get; set; } = 1f;
    }

    public static class Xml
    {
        public static Org.XmlPull.V1.IXmlSerializer NewSerializer() => new Org.XmlPull.V1.XmlSerializer();
    }
}
