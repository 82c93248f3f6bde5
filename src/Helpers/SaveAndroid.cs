using System.IO;

using Android.App;
using Android.Content;
using AUri = Android.Net.Uri;
using Java.IO;

using Environment = Android.OS.Environment;

using Xamarin.Essentials;

namespace DroidApp.Helpers
{
    /// <summary>
    /// Writes an exported stream to the app's external "Export" folder, replacing any file with the
    /// same name.
    /// </summary>
    public class SaveAndroid
    {

        public void Save(string fileName, string contentType, MemoryStream stream, Context context)
        {
            //Get the root path in android device.
            string root = context.GetExternalFilesDir("Export").AbsolutePath;

            //Create directory and file 
            Java.IO.File myDir = new Java.IO.File(root);

            // Mkdir creates one level only, so the parent folder must already exist.
            if (!myDir.Exists())
            {
                myDir.Mkdir();
            }

            var file = new Java.IO.File(myDir, "/" + fileName);
            if (file.Exists())
            {
                // The old file is deleted first, so the new content fully replaces it.
                file.Delete();
            }

            FileOutputStream outs = null;
            try
            {
                outs = new FileOutputStream(file);
                outs.Write(stream.ToArray());
                outs.Flush();
            }
            catch (System.Exception e)
            {
                // A failed write leaves no file behind, so a caller that looks for the file sees
                // that the save failed.
                e.ToString();
                file.Delete();
            }
            finally
            {
                // The stream is closed on the error path too.
                if (outs != null)
                {
                    outs.Close();
                }
            }
        }
    }
}
