


/*
 * Holds a file name and a directory as two separate strings, each with its own get/set property;
 * nothing here joins them into one path.
 */
namespace EltaFen
{
    /// <summary>
    /// Store File
    /// </summary>
    public class FilePath
    {
        private string filename;
        private string dir;
        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }
        public string Dir
        {
            get { return dir; }
            set { dir = value; }
        }
        public FilePath(string filename, string dir)
        {
        }
    }
}
