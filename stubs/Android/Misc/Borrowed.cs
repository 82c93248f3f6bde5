// Stand-in types of Android.OS, Android.Views and Android.Content.Res that Widget/ and Misc/ need (to move into Core/).

namespace Android.OS
{
    public interface IParcelable : Android.Runtime.IJavaObject { }
}

namespace Android.Views
{
    public enum FocusSearchDirection { Left = 17, Right = 66 }
}

namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        ColorStateList(int color) { DefaultColor = color; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color);
    }
}
