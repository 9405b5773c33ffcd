using System.Runtime.CompilerServices;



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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return filename; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { filename = value; }
        }
        public string Dir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dir; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dir = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePath(string filename, string dir)
        {
        }
    }
}
