// Stand-in for Mono.Android's Android.Media.MediaPlayer (plays no sound, keeps its state) and
// Android.Content.Res.AssetFileDescriptor (an asset file handed out by AssetManager.OpenFd).
using System;

namespace Android.Content.Res
{
    public class AssetFileDescriptor : Java.Lang.Object
    {
        /// <summary>The whole file at path.</summary>
        public AssetFileDescriptor(string path)
        {
            FileDescriptor = new Java.IO.FileDescriptor(path);
            Length = new System.IO.FileInfo(path).Length;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }
        public long StartOffset => 0;
        public long Length { get; }

        /// <summary>Nothing is held open: the descriptor only names the file.</summary>
        public void Close() { }
    }
}

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        enum State { Idle, Initialized, Prepared, Started, End }
        State state = State.Idle;

        public event EventHandler Prepared;
        public event EventHandler Completion;

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
            if (state != State.Idle) throw new Java.Lang.IllegalStateException("setDataSource in state " + state);
            if (!System.IO.File.Exists(fd.FilePath)) throw new Java.IO.IOException("setDataSource failed");
            state = State.Initialized;
        }

        /// <summary>Prepares at once and raises Prepared, as the player does after a prepare().</summary>
        public void Prepare()
        {
            if (state != State.Initialized) throw new Java.Lang.IllegalStateException("prepare in state " + state);
            state = State.Prepared;
            Prepared?.Invoke(this, EventArgs.Empty);
        }

        public void Start()
        {
            if (state != State.Prepared && state != State.Started)
                throw new Java.Lang.IllegalStateException("start in state " + state);
            state = State.Started;
            // No sound is played, so playback is over at once; the player reports it on the UI loop.
            Android.Host.Phone.Loop.Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release() => state = State.End;
    }
}
