// Stand-in for Mono.Android's Android.Resource: the framework's own resource ids that the app uses.
namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }

        public static class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public static class Drawable
        {
            public const int IcDialogAlert = 17301543;
        }
    }
}
