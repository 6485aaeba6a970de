using System.IO;

namespace Galralia.Internal
{
    /// <summary>
    /// A local file opened for reading (others may still read it), to be closed when the upload ends.
    /// </summary>
    class PClosableFileStream : PStreamWrapper
    {
        public PClosableFileStream(string path)
            : base(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            Name = "PClosableFileStream";
        }
    }
}
