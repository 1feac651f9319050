using System.IO;

namespace daltebex.Helpers.Data
{
    /// <summary>
    /// A file dropped for upload, known by its full path.
    /// </summary>
    public interface IFile
    {
        string Path { get; }
        string FileName { get; }
        bool IsExist { get; }
    }

    public abstract class FileBase : IFile
    {
        protected FileBase(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public string FileName { get { return System.IO.Path.GetFileName(Path); } }

        public bool IsExist { get { return File.Exists(Path); } }
    }

    /// <summary>
    /// A zip archive, uploaded by itself.
    /// </summary>
    public class FileZip : FileBase
    {
        public FileZip(string path) : base(path)
        {
        }
    }

    /// <summary>
    /// A Mail.dat header file, uploaded with the same-name Mail.dat files beside it.
    /// </summary>
    public class FileHdr : FileBase
    {
        public FileHdr(string path) : base(path)
        {
        }
    }
}
