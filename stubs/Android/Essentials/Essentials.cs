// Stand-in for the Android members of Xamarin.Essentials the app calls: Platform.Init and the
// FilePicker, which returns the file the device gives with `pick PATH`.
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
    }

    /// <summary>Options of a pick; the app passes none.</summary>
    public class PickOptions { }

    public class FileResult
    {
        public FileResult(string fullPath) { FullPath = Path.GetFullPath(fullPath); }

        public string FullPath { get; }
        public string FileName => Path.GetFileName(FullPath);
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static class FilePicker
    {
        /// <summary>Waits for the device's answer; null when the user cancels.</summary>
        public static async Task<FileResult> PickAsync(PickOptions options = null)
        {
            var path = await Android.Host.Answers.FilePicker.Open();
            return string.IsNullOrEmpty(path) ? null : new FileResult(path);
        }
    }
}
