// Stand-in for Mono.Android namespaces and classes the app names only in using directives.

namespace Android.Provider
{
    public static class DocumentsContract { }
}

namespace Android.Icu.Text
{
    public abstract class CaseMap : Java.Lang.Object { }
    public abstract class Transliterator : Java.Lang.Object { }
}

namespace Android.Service.Carrier { internal class Placeholder { } }
namespace Android.Renderscripts { internal class Placeholder { } }
namespace Android.Webkit { internal class Placeholder { } }
