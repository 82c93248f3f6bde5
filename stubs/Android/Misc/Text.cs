// Stand-in for Mono.Android's Android.Text and Android.Text.Style.
using System;
using System.Collections.Generic;
using System.Text;

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text; Start = start; BeforeCount = before; AfterCount = after;
        }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        NumberFlagSigned = 0x1000, NumberFlagDecimal = 0x2000, TextFlagMultiLine = 0x20000,
    }

    public enum SpanTypes { ExclusiveExclusive = 33 }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }

    public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly StringBuilder text = new StringBuilder();
        public readonly List<(Java.Lang.Object what, int start, int end)> Spans = new List<(Java.Lang.Object, int, int)>();

        public int Length() => text.Length;
        public SpannableStringBuilder Append(string s) { text.Append(s); return this; }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // A bad range throws ArgumentOutOfRangeException here rather than Android's
            // IndexOutOfBoundsException, and the flags are not stored with the span, unlike
            // Android's SpannableStringBuilder.
            if (start < 0 || end > text.Length || start > end) throw new ArgumentOutOfRangeException(nameof(start));
            Spans.Add((what, start, end));
        }
        public override string ToString() => text.ToString();
    }
}

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object { }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(int color) { ForegroundColor = color; }
        public int ForegroundColor { get; }
    }

    public class StyleSpan : CharacterStyle
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style) { Style = style; }
        public Android.Graphics.TypefaceStyle Style { get; }
    }
}
