using System.IO;

namespace solvino.MultimodelContainer.Archives
{
    /// <summary>
    /// Key is the path inside the archive; CreateStream should open a new stream on each call.
    /// </summary>
    public interface IEntry
    {
        /// <summary>
        /// Path with file name
        /// </summary>
        string Key { get; }
        /// <summary>
        /// entry is an directory (not file)
        /// </summary>
        bool IsDirectory { get; }

        /// <summary>
        /// input stream of the entry
        /// </summary>
        Stream CreateStream();
    }
}
