/*
 * A name and a path for one entry in a file list.
 */
namespace DroidApp.DataModel
{
    public class FileManagerListData
    {
        public string FileName { get; set; }
        public string FilePath { get; set; }
    }
}
