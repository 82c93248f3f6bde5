// Stand-in plumbing (not Android): where the camera and the file picker stand-ins wait for the
// answer that the device gives with `scan CODE` and `pick PATH`.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Android.Host
{
    /// <summary>
    /// One pending request of the app (camera or file picker) and the device's answers to it. An
    /// answer given before the app opens the request is kept for the next one it opens.
    /// </summary>
    public class PendingAnswer
    {
        readonly object gate = new object();
        readonly Queue<string> early = new Queue<string>();
        TaskCompletionSource<string> waiting;

        /// <summary>Called by the app's stand-in: completes with the device's answer (null = cancel).</summary>
        public Task<string> Open()
        {
            lock (gate)
            {
                if (early.Count > 0) return Task.FromResult(early.Dequeue());
                waiting = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
                return waiting.Task;
            }
        }

        public void Reset()
        {
            lock (gate) { early.Clear(); waiting = null; }
        }

        /// <summary>Called by the device: answers the open request, or keeps the answer for the next.</summary>
        public void Answer(string value)
        {
            TaskCompletionSource<string> w;
            lock (gate)
            {
                w = waiting;
                waiting = null;
                if (w == null) { early.Enqueue(value); return; }
            }
            w.SetResult(value);
        }
    }

    public static class Answers
    {
        public static readonly PendingAnswer Camera = new PendingAnswer();
        public static readonly PendingAnswer FilePicker = new PendingAnswer();
    }
}
