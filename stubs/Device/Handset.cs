// The device: plays the phone for the app. It starts the activity marked MainLauncher, runs the
// UI loop on its own thread, takes the commands that README.md lists and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Com.Telerik.Widget.List;
using Google.Android.Material.Navigation;
using Host = Android.Host.Phone;

namespace Device
{
    public class Handset
    {
        public bool Closed => Host.Activities.Count == 0;
        public Activity Top => Host.Top;

        public Handset()
        {
            Host.App = typeof(DroidApp.Resource).Assembly;
            // The app's private folder: .NET gives SpecialFolder.Personal only once it exists.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify));
            // A new device: nothing of an earlier run is left on the screen.
            Host.Loop.Clear();
            Host.Activities.Clear();
            Host.Dialogs.Clear();
            Host.TakeShown();
            Host.OpenMenu = null;
            Android.Views.InputMethods.InputMethodManager.KeyboardShown = false;
            Answers.Camera.Reset();
            Answers.FilePicker.Reset();
        }

        /// <summary>Starts the launcher activity, as the home screen does, and returns the screen.</summary>
        public string Start()
        {
            // Only the first MainLauncher activity found is started. On Android, each such
            // activity gets its own launcher icon.
            var launcher = Host.App.GetTypes().First(t =>
                t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Host.Loop.Post(() => Host.Launch(new Intent(null, launcher)));
            Host.Loop.RunUntilIdle();
            return Screen();
        }

        /// <summary>Runs one command; returns the screen after the UI loop is idle, or the error.</summary>
        public string Run(string line)
        {
            var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string cmd = words[0], a = words.Length > 1 ? words[1] : null, b = words.Length > 2 ? words[2] : null;
            try
            {
                Host.Loop.Post(() => Do(cmd, a, b, line));
                Host.Loop.RunUntilIdle();
            }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException t ? t.InnerException : e;
                return "error: " + inner.GetType().Name + ": " + inner.Message + "\n" + Screen();
            }
            return Screen();
        }

        void Do(string cmd, string a, string b, string line)
        {
            // A window flagged NotTouchable takes no touches (keys such as back still arrive).
            if (Host.Dialogs.Count == 0 && Top != null && (Top.Window.Flags & WindowManagerFlags.NotTouchable) != 0
                && cmd is "tap" or "longtap" or "type" or "check" or "select" or "item" or "longitem" or "swipe" or "page" or "menu")
                throw new InvalidOperationException("the screen takes no touches");
            switch (cmd)
            {
                case "screen": break;
                case "tap": if (!View(a).PerformClick()) throw new InvalidOperationException(a + " takes no tap"); break;
                case "longtap": View(a).PerformLongClick(); break;
                case "type":
                    var v = View(a);
                    if (v is AndroidX.AppCompat.Widget.SearchView sv) sv.SetQuery(b ?? "", false);
                    else if (v is EditText et) { et.Text = ""; et.TypeText(b ?? ""); }
                    else ((TextView)v).Text = b ?? "";
                    break;
                case "key":
                    var tv = View(a);
                    if (b == "enter") tv.DispatchKey(Keycode.Enter);
                    else ((TextView)tv).OnEditorAction(Enum.Parse<Android.Views.InputMethods.ImeAction>(b, true));
                    break;
                case "check": ((CompoundButton)View(a)).Checked = b == "on"; break;
                case "select": ((Spinner)View(a)).SetSelection(int.Parse(b)); break;
                case "item":
                    if (View(a) is ListView lv) lv.PerformItemClick(int.Parse(b));
                    else List(a).ClickItem(int.Parse(b));
                    break;
                case "longitem": List(a).LongClickItem(int.Parse(b)); break;
                case "swipe":
                    var p = b.Split(' ');
                    List(a).Swipe(int.Parse(p[0]), p.Length > 1 && p[1] == "left");
                    break;
                case "page": ((AndroidX.ViewPager.Widget.ViewPager)View(a)).CurrentItem = int.Parse(b); break;
                case "menu": Menu(a); break;
                case "dialog":
                    var d = Host.Dialogs.LastOrDefault() as AlertDialog ?? throw new InvalidOperationException("no dialog");
                    if (!d.Answer(a)) throw new InvalidOperationException("the dialog has no " + a + " button");
                    break;
                case "back": Back(); break;
                case "scan": Answers.Camera.Answer(a); break;
                case "pick": Answers.FilePicker.Answer(line.Length > 5 ? line.Substring(5).Trim() : null); break;
                case "start":
                    var intent = new Intent(null, Host.FindActivityType(a) ?? throw new InvalidOperationException("no activity " + a));
                    foreach (var kv in (b ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    {
                        var i = kv.IndexOf('=');
                        intent.PutExtra(kv.Substring(0, i), kv.Substring(i + 1));
                    }
                    Host.Launch(intent, (rc, result, data) => Host.Show("result: " + result + (data == null ? "" : " " + data.Describe())), 0);
                    break;
                case "wait": System.Threading.Thread.Sleep(a == null ? 500 : int.Parse(a)); break;
                default: throw new InvalidOperationException("unknown command " + cmd);
            }
        }

        void Back()
        {
            if (Host.Dialogs.LastOrDefault() is AlertDialog d)
            {
                if (d.Cancelable) d.Cancel();
                return;
            }
            if (Host.OpenMenu != null)
            {
                if (Host.OpenMenu is NavigationView nav && nav.Parent is AndroidX.DrawerLayout.Widget.DrawerLayout dl) dl.CloseDrawers();
                else if (Host.OpenMenu is PopupMenu pm) pm.Dismiss();
                Host.OpenMenu = null;
                return;
            }
            Top.OnBackPressed();
        }

        void Menu(string name)
        {
            int id = name == "home" ? Android.Resource.Id.Home : ResourceTable.Id("Id", name);
            switch (Host.OpenMenu)
            {
                case NavigationView nav: nav.SelectItem(id); break;
                case PopupMenu pm: pm.Click(id); break;
                default: Top.OnOptionsItemSelected(new MenuItemImpl(id, name)); break;
            }
        }

        /// <summary>The roots the user can touch: the open dialog's view, else the top activity's window.</summary>
        IEnumerable<View> Roots()
        {
            if (Host.Dialogs.LastOrDefault() is AlertDialog d) { if (d.View != null) yield return d.View; yield break; }
            if (Top != null) yield return Top.Window.DecorView;
        }

        /// <summary>A shown view by its id's name; a view without an id (a swipe row's buttons) by its drawable's name.</summary>
        public View View(string idName)
        {
            var shown = Roots().SelectMany(r => r.Descendants()).Where(v => v.Shown);
            var view = IsIdName(idName) ? shown.FirstOrDefault(v => v.Id == ResourceTable.Id("Id", idName))
                : shown.FirstOrDefault(v => v.Id == Android.Views.View.NoId && Drawables(v).Contains(idName));
            return view ?? throw new InvalidOperationException("no view " + idName + " on the screen");
        }

        static bool IsIdName(string name)
        {
            try { ResourceTable.Id("Id", name); return true; }
            catch (Android.Content.Res.Resources.NotFoundException) { return false; }
        }

        static IEnumerable<string> Drawables(View v) => v is TextView t
            ? t.CompoundDrawables.Where(d => d != 0).Select(ResourceTable.NameOf) : Enumerable.Empty<string>();

        public T Find<T>(string idName) where T : View => (T)View(idName);

        RadListView List(string idName) => (RadListView)View(idName);

        /// <summary>The screen: the activity, each visible view with an id or text, dialog, menu, and what was shown since.</summary>
        public string Screen()
        {
            var sb = new StringBuilder();
            if (Top == null) sb.AppendLine("== (no activity)");
            else
            {
                sb.AppendLine("== " + Top.GetType().Name);
                Print(sb, Top.Window.DecorView, 0);
            }
            if (Host.OpenMenu is NavigationView nav)
                sb.AppendLine("menu: " + string.Join(" | ", ((MenuImpl)nav.Menu).Items.Where(i => i.IsVisible).Select(Item)));
            else if (Host.OpenMenu is PopupMenu pm)
                sb.AppendLine("menu: " + string.Join(" | ", ((MenuImpl)pm.Menu).Items.Where(i => i.IsVisible).Select(Item)));
            foreach (var d in Host.Dialogs.OfType<AlertDialog>())
            {
                sb.AppendLine("dialog: " + d.Title + (d.Message == null ? "" : " - " + d.Message)
                    + (d.ButtonTexts[0] != null ? " [positive: " + d.ButtonTexts[0] + "]" : "")
                    + (d.ButtonTexts[1] != null ? " [negative: " + d.ButtonTexts[1] + "]" : ""));
                if (d.View != null) Print(sb, d.View, 1);
            }
            if (Android.Views.InputMethods.InputMethodManager.KeyboardShown) sb.AppendLine("keyboard: open");
            foreach (var s in Host.TakeShown()) sb.AppendLine(s);
            return sb.ToString().TrimEnd();
        }

        static string Item(MenuItemImpl i) => ResourceTable.NameOf(i.ItemId) + " \"" + i.Title + "\"" + (i.IsChecked ? " (checked)" : "");

        static void Print(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            if (v is NavigationView && Host.OpenMenu != v) return;
            string name = v.Id != Android.Views.View.NoId ? ResourceTable.NameOf(v.Id) : null;
            string text = Describe(v);
            if (name != null || !string.IsNullOrEmpty(text))
            {
                sb.Append(new string(' ', depth * 2)).Append(v.GetType().Name);
                if (name != null) sb.Append(" #").Append(name);
                if (!string.IsNullOrEmpty(text)) sb.Append(' ').Append(text);
                sb.AppendLine();
                depth++;
            }
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++) Print(sb, g.GetChildAt(i), depth);
        }

        static string Describe(View v)
        {
            var parts = new List<string>();
            if (v is TextView t)
            {
                if (!string.IsNullOrEmpty(t.Text)) parts.Add("\"" + t.Text + "\"");
                else if (!string.IsNullOrEmpty(t.Hint)) parts.Add("hint \"" + t.Hint + "\"");
                if (Drawables(v).Any()) parts.Add("[" + string.Join(" ", Drawables(v)) + "]");
            }
            if (v is AndroidX.AppCompat.Widget.SearchView q && q.Query.Length > 0) parts.Add("\"" + q.Query + "\"");
            if (v is Google.Android.Material.TextField.TextInputLayout til && til.Error != null) parts.Add("error \"" + til.Error + "\"");
            if (v is CompoundButton c) parts.Add(c.Checked ? "(on)" : "(off)");
            if (v is Spinner s && s.SelectedItem != null) parts.Add("[" + s.SelectedItem + "]");
            if (v is Google.Android.Material.Tabs.TabLayout tl)
                parts.Add(string.Join(" | ", tl.Tabs.Select((t, i) => "\"" + t + "\"" + (i == tl.SelectedTabPosition ? " (selected)" : ""))));
            if (!v.Enabled) parts.Add("(disabled)");
            return string.Join(" ", parts);
        }
    }
}
