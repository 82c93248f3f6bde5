// Stand-in plumbing (not Android): the phone's state that the Android stand-ins share with the
// device: the UI loop, the activity stack, and what was shown (toasts, snackbars, dialogs,
// outside intents).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.Host
{
    public static partial class Phone
    {
        public static Assembly App;
        public static readonly UiLoop Loop = new UiLoop();
        public static readonly List<Android.App.Activity> Activities = new List<Android.App.Activity>();
        public static readonly List<string> Shown = new List<string>();
        public static readonly List<Android.Content.IDialogInterface> Dialogs = new List<Android.Content.IDialogInterface>();
        public static object OpenMenu;

        public static string BaseDir => AppContext.BaseDirectory;
        /// <summary>The phone's storage root; the app's private folder (SpecialFolder.Personal) is .NET's $HOME/Documents.</summary>
        public static string Home => Environment.GetEnvironmentVariable("HOME");
        public static string PackageName => Manifest.Package;

        public static Android.App.Activity Top => Activities.Count > 0 ? Activities[Activities.Count - 1] : null;

        public static void Show(string what) { lock (Shown) Shown.Add(what); }

        public static List<string> TakeShown()
        {
            lock (Shown) { var l = Shown.ToList(); Shown.Clear(); return l; }
        }

        public static Type FindActivityType(string name)
        {
            return App.GetTypes().FirstOrDefault(t => typeof(Android.App.Activity).IsAssignableFrom(t)
                && (t.Name == name || t.FullName == name));
        }
    }

    /// <summary>The UI thread's queue: the device's thread runs it; others post to it.</summary>
    public class UiLoop : SynchronizationContext
    {
        readonly object gate = new object();
        readonly List<(DateTime at, long seq, Action act)> queue = new List<(DateTime, long, Action)>();
        long seq;
        public Thread Thread;

        public void Post(Action a, long delayMs = 0)
        {
            lock (gate)
            {
                queue.Add((DateTime.UtcNow.AddMilliseconds(delayMs), seq++, a));
                Monitor.PulseAll(gate);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == this.Thread) d(state); else Post(() => d(state));
        }

        public bool IsUiThread => Thread.CurrentThread == this.Thread;

        public void Clear() { lock (gate) queue.Clear(); }

        /// <summary>Runs what is due; waits for posts until the queue has been quiet for quietMs
        /// (delayed posts due within maxMs count as pending). Exceptions of the app are rethrown.</summary>
        public void RunUntilIdle(int quietMs = 150, int maxMs = 30000)
        {
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            var end = DateTime.UtcNow.AddMilliseconds(maxMs);
            var quietSince = DateTime.UtcNow;
            while (DateTime.UtcNow < end)
            {
                Action next = null;
                lock (gate)
                {
                    var now = DateTime.UtcNow;
                    var due = queue.Where(q => q.at <= now).OrderBy(q => q.at).ThenBy(q => q.seq).FirstOrDefault();
                    if (due.act != null) { queue.Remove(due); next = due.act; }
                    else
                    {
                        bool pendingSoon = queue.Any(q => q.at <= end);
                        if (!pendingSoon && (now - quietSince).TotalMilliseconds >= quietMs) return;
                        Monitor.Wait(gate, 10);
                        continue;
                    }
                }
                next();
                quietSince = DateTime.UtcNow;
            }
        }
    }
}
