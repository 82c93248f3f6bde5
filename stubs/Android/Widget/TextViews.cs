// Stand-in for Mono.Android's Android.Widget views (text fields, buttons, check boxes, images, layouts) and Toast.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        protected int MaxLength = int.MaxValue;

        public TextView(Context context) : base(context) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>Every change raises TextChanged, a change from code too, as on Android.</summary>
        public string Text
        {
            get => text;
            set
            {
                var old = text;
                var t = value ?? "";
                if (t.Length > MaxLength) t = t.Substring(0, MaxLength);
                Change(t, 0, old.Length, t.Length);
            }
        }

        public string Hint { get; set; }
        public InputTypes InputType { get; set; }
        public ImeAction ImeOptions { get; set; }
        public GravityFlags Gravity { get; set; }
        public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);

        protected void Change(string t, int start, int before, int count)
        {
            text = t;
            TextChanged?.Invoke(this, new TextChangedEventArgs(t, start, before, count));
        }

        public void SetText(int resId) => Text = ResourceTable.String(resId);
        public void SetTextColor(Android.Graphics.Color color) => CurrentTextColor = color;
        /// <summary>
        /// Keeps only the list's default color, where Android picks the color from the list by the
        /// view's state.
        /// </summary>
        public void SetTextColor(Android.Content.Res.ColorStateList colors) => CurrentTextColor = colors.DefaultColor;
        /// <summary>
        /// This and the next two setters do nothing in this stub, while Android changes the text
        /// size, the line limit and horizontal scrolling.
        /// </summary>
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) { }
        public void SetMaxLines(int maxLines) { }
        public void SetHorizontallyScrolling(bool whether) { }
        /// <summary>The drawable resources beside the text: left, top, right, bottom (0: none).</summary>
        public int[] CompoundDrawables { get; private set; } = new int[4];
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) =>
            CompoundDrawables = new[] { left, top, right, bottom };

        bool SingleLine => ((int)InputType & 0x2000F) != 0x20001;

        /// <summary>The keyboard's action key (done, search, next...): the listener first, then
        /// Android's default for an unhandled action.</summary>
        public bool OnEditorAction(ImeAction action)
        {
            if (EditorAction != null)
            {
                var e = new EditorActionEventArgs(true, action, null);
                EditorAction(this, e);
                if (e.Handled) return true;
            }
            if (action == ImeAction.Next) NextField()?.RequestFocus();
            else if (action == ImeAction.Done) InputMethodManager.KeyboardShown = false;
            else DispatchKey(Keycode.Enter);
            return false;
        }

        /// <summary>Enter not taken by a key listener goes to the editor listener (IME_NULL), then
        /// moves to the next field of a single-line field or breaks the line of a multi-line one.</summary>
        public override bool DispatchKey(Keycode code)
        {
            bool handled = base.DispatchKey(code);
            if (handled || code != Keycode.Enter || !(this is EditText)) return handled;
            if (EditorAction != null)
            {
                var down = new EditorActionEventArgs(true, ImeAction.Unspecified, new KeyEvent(KeyEventActions.Down, code));
                EditorAction(this, down);
                if (down.Handled)
                {
                    EditorAction(this, new EditorActionEventArgs(true, ImeAction.Unspecified, new KeyEvent(KeyEventActions.Up, code)));
                    return true;
                }
            }
            // The newline is always added at the end of the text, where Android inserts it at the
            // cursor.
            if (!SingleLine) { if (text.Length < MaxLength) Change(text + "\n", text.Length, 0, 1); }
            else if (!HasClick) NextField()?.RequestFocus();
            return true;
        }

        View NextField()
        {
            var all = RootView.Descendants().ToList();
            // Only an EditText after this view in tree order qualifies here; Android's forward
            // focus search can land on any focusable view.
            return all.Skip(all.IndexOf(this) + 1).OfType<EditText>().FirstOrDefault(v => v.Shown && v.Enabled && v.Focusable);
        }

        static readonly Dictionary<string, int> inputTypeNames = new Dictionary<string, int>
        {
            ["none"] = 0, ["text"] = 1, ["textCapCharacters"] = 0x1001, ["textCapWords"] = 0x2001,
            ["textCapSentences"] = 0x4001, ["textAutoCorrect"] = 0x8001, ["textAutoComplete"] = 0x10001,
            ["textMultiLine"] = 0x20001, ["textImeMultiLine"] = 0x40001, ["textNoSuggestions"] = 0x80001,
            ["textUri"] = 0x11, ["textEmailAddress"] = 0x21, ["textEmailSubject"] = 0x31, ["textShortMessage"] = 0x41,
            ["textLongMessage"] = 0x51, ["textPersonName"] = 0x61, ["textPostalAddress"] = 0x71, ["textPassword"] = 0x81,
            ["textVisiblePassword"] = 0x91, ["number"] = 2, ["numberSigned"] = 0x1002, ["numberDecimal"] = 0x2002,
            ["numberPassword"] = 0x12, ["phone"] = 3, ["datetime"] = 4, ["date"] = 0x14, ["time"] = 0x24,
        };

        protected internal override void Inflated(IDictionary<string, string> attrs)
        {
            base.Inflated(attrs);
            if (attrs.TryGetValue("maxLength", out var max)) MaxLength = int.Parse(max);
            if (attrs.TryGetValue("inputType", out var it))
                InputType = (InputTypes)it.Split('|').Aggregate(0, (acc, n) =>
                    acc | (inputTypeNames.TryGetValue(n.Trim(), out var v) ? v : throw new InflateException("inputType " + n)));
            if ((attrs.TryGetValue("singleLine", out var sl) && sl == "true") || (attrs.TryGetValue("maxLines", out var ml) && ml == "1")
                || (attrs.TryGetValue("lines", out var ln) && ln == "1"))
                InputType &= ~InputTypes.TextFlagMultiLine;
            if (attrs.TryGetValue("imeOptions", out var ime))
                foreach (var o in ime.Split('|').Select(o => o.Trim()).Where(o => o.StartsWith("action")))
                    ImeOptions = Enum.TryParse<ImeAction>(o.Substring(6), true, out var a) ? a : throw new InflateException("imeOptions " + o);
            if (attrs.TryGetValue("hint", out var hint)) Hint = ResourceTable.Resolve(hint);
            if (attrs.TryGetValue("text", out var t)) Text = ResourceTable.Resolve(t);
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { InputType = InputTypes.ClassText | InputTypes.TextFlagMultiLine; }

        public int SelectionStart { get; private set; }
        public void SetSelection(int index)
        {
            // An index out of range throws ArgumentOutOfRangeException here, where Android's
            // setSelection throws IndexOutOfBoundsException.
            if (index < 0 || index > Text.Length) throw new ArgumentOutOfRangeException(nameof(index));
            SelectionStart = index;
        }

        /// <summary>The device's keyboard: focuses the field and types each character at the end,
        /// as the field's input type and maximum length let it.</summary>
        public void TypeText(string s)
        {
            RequestFocus();
            foreach (var c in s)
                if (Text.Length < MaxLength && Accepts(c)) { Change(Text + c, Text.Length, 0, 1); SelectionStart = Text.Length; }
        }

        bool Accepts(char c)
        {
            int type = (int)InputType;
            bool digit = c >= '0' && c <= '9';
            switch (type & 0xF)
            {
                case 2: return digit || ((type & 0x2000) != 0 && (c == '.' || c == ',')) || ((type & 0x1000) != 0 && (c == '-' || c == '+'));
                case 3: return digit || "+*#(),-./ NPWnpw;".IndexOf(c) >= 0;
                case 4: return digit || "/-:. ".IndexOf(c) >= 0;
                default: return true;
            }
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                OnCheckedChanged();
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        internal virtual void OnCheckedChanged() { }
        public void Toggle() => Checked = !Checked;

        /// <summary>A tap toggles first, then raises Click, as on Android.</summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        protected internal override void Inflated(IDictionary<string, string> attrs)
        {
            base.Inflated(attrs);
            if (attrs.TryGetValue("checked", out var c)) Checked = c == "true";
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
    }

    public class ToggleButton : CompoundButton
    {
        string on = "ON", off = "OFF";
        public ToggleButton(Context context) : base(context) { Text = off; }
        internal override void OnCheckedChanged() => Text = Checked ? on : off;

        protected internal override void Inflated(IDictionary<string, string> attrs)
        {
            if (attrs.TryGetValue("textOn", out var t1)) on = ResourceTable.Resolve(t1);
            if (attrs.TryGetValue("textOff", out var t0)) off = ResourceTable.Resolve(t0);
            base.Inflated(attrs);
            OnCheckedChanged();
        }
    }

    public class ImageView : View
    {
        internal int ImageResource;
        internal Android.Graphics.Drawables.Drawable Drawable;
        public ImageView(Context context) : base(context) { }
        public void SetImageResource(int resId) { ImageResource = resId; Drawable = null; }
        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Drawable = drawable; ImageResource = 0; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public bool HorizontalScrollBarEnabled { get; set; } = true;
        /// <summary>
        /// Always returns true without scrolling, unlike Android, which scrolls to the start or the
        /// end.
        /// </summary>
        public bool FullScroll(FocusSearchDirection direction) => true;
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// The context and the duration are ignored in this stub, while Android shows the toast for
        /// the short or the long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Phone.Show("toast: " + text);
    }
}
