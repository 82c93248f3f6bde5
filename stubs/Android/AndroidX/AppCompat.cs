// Stand-in for AndroidX.AppCompat.App: AppCompatActivity with its support action bar and
// fragment manager, and AlertDialog, which the device shows and answers.
using System;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { SupportActionBar = new ActionBar(toolbar); }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly View toolbar;
        internal ActionBar(View toolbar) { this.toolbar = toolbar; }
        public string Title { get; set; }
        public bool IsShowing => toolbar == null || toolbar.Visibility == ViewStates.Visible;
        public void Show() { if (toolbar != null) toolbar.Visibility = ViewStates.Visible; }
        public void Hide() { if (toolbar != null) toolbar.Visibility = ViewStates.Gone; }
        // A toolbar action bar takes 0 as "no title".
        public void SetTitle(int resId) { Title = resId == 0 ? null : ResourceTable.String(resId); }
        /// <summary>
        /// In this stub the up button, home display and background settings do nothing, while
        /// AppCompat's ActionBar applies them to the bar.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool value) { }
        public void SetDisplayShowHomeEnabled(bool value) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
    }

    /// <summary>A dialog the device prints and answers with `dialog positive|negative` or `back`.</summary>
    public class AlertDialog : Java.Lang.Object, IDialogInterface
    {
        public string Title { get; private set; }
        public string Message { get; private set; }
        public View View { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public readonly string[] ButtonTexts = new string[2];
        readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[2];
        IDialogInterfaceOnDismissListener dismissListener;
        public bool IsShowing { get; private set; }

        public void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            Phone.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Phone.Dialogs.Remove(this);
            dismissListener?.OnDismiss(this);
        }

        public void Cancel() => Dismiss();

        /// <summary>The device taps a button: positive or negative. False when the dialog has no such button.</summary>
        public bool Answer(string which)
        {
            int i = which == "positive" ? 0 : which == "negative" ? 1 : -1;
            if (i < 0 || ButtonTexts[i] == null) return false;
            handlers[i]?.Invoke(this, new DialogClickEventArgs(-1 - i));
            Dismiss();
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog d = new AlertDialog();
            readonly Context context;
            public Builder(Context context) { this.context = context; }
            public Builder SetTitle(string title) { d.Title = title; return this; }
            public Builder SetTitle(int resId) { d.Title = ResourceTable.String(resId); return this; }
            public Builder SetMessage(string message) { d.Message = message; return this; }
            /// <summary>
            /// No icon is kept here, while AlertDialog shows the icon beside the title.
            /// </summary>
            public Builder SetIcon(int iconId) { if (iconId >= 0x7f000000) ResourceTable.Name(iconId); return this; }
            public Builder SetView(View view) { d.View = view; return this; }
            public Builder SetCancelable(bool cancelable) { d.Cancelable = cancelable; return this; }
            public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener l) { d.dismissListener = l; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> h) => Button(0, text, h);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> h) => Button(1, text, h);
            Builder Button(int i, string text, EventHandler<DialogClickEventArgs> h) { d.ButtonTexts[i] = text; d.handlers[i] = h; return this; }
            /// <summary>
            /// Create returns the one dialog this builder fills every time, while
            /// AlertDialog.Builder makes a new dialog on each call.
            /// </summary>
            public AlertDialog Create() => d;
            public AlertDialog Show() { d.Show(); return d; }
        }
    }
}
