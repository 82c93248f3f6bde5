// Stand-in for Mono.Android's Android.Views: View and ViewGroup holding their state and raising
// their events, LayoutInflater over src/Resources/layout, Window, menus, keys, the keyboard.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Start = 8388611, End = 8388613 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, NotTouchable = 16, DrawsSystemBarBackgrounds = int.MinValue, TranslucentStatus = 67108864 }

    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32 }

    public enum FocusSearchDirection { Left = 17, Right = 66 }
    public enum Keycode { Enter = 66, Back = 4 }
    public enum KeyEventActions { Down = 0, Up = 1 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public interface IViewParent : Android.Runtime.IJavaObject { }

    public class View : Java.Lang.Object, IViewParent
    {
        public const int NoId = -1;
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public virtual int Id { get; set; } = NoId;
        public IViewParent Parent => ParentGroup;
        internal ViewGroup ParentGroup;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        /// <summary>
        /// Every view starts focusable here; on Android a plain View is not focusable unless its
        /// class or attributes make it so.
        /// </summary>
        public bool Focusable { get; set; } = true;
        public bool Activated { get; set; }
        public virtual bool Selected { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsFocused { get; private set; }
        public bool HasFocus => IsFocused;
        public Android.OS.IBinder WindowToken => RootView is Window.DecorRoot ? new Android.OS.IBinder() : null;
        public View RootView { get { View v = this; while (v.ParentGroup != null) v = v.ParentGroup; return v; } }
        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public int BackgroundResource { get; private set; }

        /// <summary>Visible, with every parent visible.</summary>
        public bool Shown
        {
            get { for (View v = this; v != null; v = v.ParentGroup) if (v.Visibility != ViewStates.Visible) return false; return true; }
        }

        public bool IsShown => Shown;
        public bool IsAttachedToWindow => RootView is Window.DecorRoot;
        /// <summary>
        /// Animations are neither cleared nor run by this stub, while Android animates the view.
        /// </summary>
        public void ClearAnimation() { }
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public bool HasClick => Click != null;

        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public virtual bool PerformLongClick()
        {
            if (LongClick == null) return false;
            var e = new LongClickEventArgs(true);
            LongClick(this, e);
            return e.Handled;
        }

        /// <summary>A key typed into the view: KeyPress listeners first, as Android's OnKeyListener.</summary>
        public virtual bool DispatchKey(Keycode code)
        {
            bool handled = false;
            foreach (var action in new[] { KeyEventActions.Down, KeyEventActions.Up })
            {
                if (KeyPress == null) break;
                var e = new KeyEventArgs(true, code, new KeyEvent(action, code));
                KeyPress(this, e);
                handled |= e.Handled;
            }
            return handled;
        }

        public bool RequestFocus()
        {
            // Only Focusable is checked here, whereas Android also refuses focus to a view that is
            // not visible.
            if (!Focusable) return false;
            var root = RootView;
            foreach (var v in root.Descendants().Where(v => v.IsFocused && v != this)) v.SetFocus(false);
            if (!IsFocused) SetFocus(true);
            return true;
        }

        public void ClearFocus() { if (IsFocused) SetFocus(false); }

        void SetFocus(bool value)
        {
            IsFocused = value;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, value));
        }

        public IEnumerable<View> Descendants()
        {
            yield return this;
            if (this is ViewGroup g)
                foreach (var c in g.Children.ToList())
                    foreach (var d in c.Descendants()) yield return d;
        }

        public void SetBackgroundColor(Android.Graphics.Color color) { Background = new Android.Graphics.Drawables.ColorDrawable(color); }
        public void SetBackgroundResource(int resid) { BackgroundResource = resid; }
        public void StartAnimation(Android.Views.Animations.Animation animation) { }

        public View FindViewById(int id) => Descendants().FirstOrDefault(v => v.Id == id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>The attributes of the layout element that made this view.</summary>
        protected internal virtual void Inflated(IDictionary<string, string> attrs)
        {
            if (attrs.TryGetValue("id", out var id)) Id = ResourceTable.Ref(id);
            if (attrs.TryGetValue("visibility", out var vis))
                Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (attrs.TryGetValue("enabled", out var en)) Enabled = en == "true";
        }

        public interface IOnCreateContextMenuListener : Android.Runtime.IJavaObject
        {
            void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class LayoutChangeEventArgs : EventArgs { }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
        internal readonly List<View> Children = new List<View>();
        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);
        public void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child, -1); }
        public virtual void AddView(View child, int index)
        {
            if (child.ParentGroup != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            child.ParentGroup = this;
            // An index above the child count appends here, while Android throws
            // IndexOutOfBoundsException for it.
            if (index < 0 || index > Children.Count) Children.Add(child); else Children.Insert(index, child);
        }
        public virtual void RemoveView(View child) { if (Children.Remove(child)) child.ParentGroup = null; }
        public virtual void RemoveAllViews() { foreach (var c in Children) c.ParentGroup = null; Children.Clear(); }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin, TopMargin, RightMargin, BottomMargin;
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public SoftInput SoftInputMode { get; private set; }
        internal readonly DecorRoot Decor = new DecorRoot();
        public View DecorView => Decor;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { Flags = (Flags & ~mask) | (flags & mask); }
        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }
        public void ClearFlags(WindowManagerFlags flags) { Flags &= ~flags; }
        public void SetSoftInputMode(SoftInput mode) { SoftInputMode = mode; }
        public void SetStatusBarColor(Android.Graphics.Color color) { }

        internal class DecorRoot : ViewGroup
        {
            public DecorRoot() : base(null) { }
        }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// The size is fixed at 1080 by 1920 in this stub, unlike Android, which reports the
        /// display's actual size.
        /// </summary>
        public void GetSize(Android.Graphics.Point size) { size.X = 1080; size.Y = 1920; }
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsChecked { get; }
        bool IsVisible { get; }
        IMenuItem SetChecked(bool check);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(int iconRes);
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        bool PerformIdentifierAction(int id, int flags);
    }

    public interface IContextMenu : IMenu { }
    public interface IContextMenuContextMenuInfo : Android.Runtime.IJavaObject { }

    /// <summary>A menu read from src/Resources/menu; PerformIdentifierAction raises the owner's selection.</summary>
    public class MenuImpl : Java.Lang.Object, IContextMenu
    {
        public readonly List<MenuItemImpl> Items = new List<MenuItemImpl>();
        public Func<IMenuItem, bool> OnSelected;

        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(string title) => Add(0, 0, Items.Count, title);
        /// <summary>
        /// Group and order are ignored and items stay in insertion order, whereas Android places
        /// items by their order value.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(itemId, title);
            Items.Add(item);
            return item;
        }
        public bool PerformIdentifierAction(int id, int flags)
        {
            var item = FindItem(id);
            return item != null && OnSelected != null && OnSelected(item);
        }

        public void Inflate(int menuRes)
        {
            // Only id, title and checkable are read; attributes such as visible or enabled keep
            // their defaults, unlike Android's MenuInflater.
            foreach (var e in ResourceTable.File(menuRes, "menu").Descendants("item"))
            {
                var idAttr = (string)e.Attribute(ResourceTable.AndroidNs + "id");
                var item = new MenuItemImpl(idAttr == null ? 0 : ResourceTable.Ref(idAttr),
                    ResourceTable.Resolve((string)e.Attribute(ResourceTable.AndroidNs + "title")) ?? "");
                item.Checkable = (string)e.Attribute(ResourceTable.AndroidNs + "checkable") == "true";
                Items.Add(item);
            }
        }
    }

    public class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public MenuItemImpl(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        public string Title { get; }
        public bool Checkable;
        public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.String(Title);
        public bool IsChecked { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public IMenuItem SetChecked(bool check) { IsChecked = check; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        /// <summary>
        /// The icon resource is ignored here, while Android sets it on the item.
        /// </summary>
        public IMenuItem SetIcon(int iconRes) => this;
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu) => ((MenuImpl)menu).Inflate(menuRes);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Inflater.Build(context, ResourceTable.File(resource, "layout"));
            // When the view is not attached, root is not used at all, unlike Android, which still
            // takes layout parameters from root.
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }
    }

    public abstract class ActionMode : Java.Lang.Object
    {
        public abstract MenuInflater MenuInflater { get; }
        public abstract void Finish();
        public interface ICallback : Android.Runtime.IJavaObject
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            void OnDestroyActionMode(ActionMode mode);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    /// <summary>The soft keyboard: the device shows whether it is open.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public static bool KeyboardShown;
        /// <summary>
        /// Both flag arguments are ignored and the state just flips, while Android applies the show
        /// and hide flags.
        /// </summary>
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { KeyboardShown = !KeyboardShown; }
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            if (windowToken == null) return false;
            KeyboardShown = false;
            return true;
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        public void Reset() { }
    }

    public static class AnimationUtils
    {
        /// <summary>Reads the anim resource (it must exist); the device draws no animation.</summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            ResourceTable.File(id, "anim");
            return new Animation();
        }
    }
}

namespace Android.OS
{
    public class IBinder : Java.Lang.Object { }
}
